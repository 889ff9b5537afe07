namespace TwainControlAxLib
{
	// The units that ITwainControl.Units and PDFMeasurementUnits take.
	public enum EnUnits
	{
	}
}
