namespace TwainControlAxLib
{
	// The image type that ITwainControl.ImageType takes.
	public enum EnImageType
	{
	}
}
