namespace TwainControlAxLib
{
	// The PDF information entry that ITwainControl.SetPDFInformation sets.
	public enum EnPDFInfoKey
	{
	}
}
