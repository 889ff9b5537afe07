using System;
using System.Runtime.InteropServices;

namespace TwainControlAxLib
{
	// The barcode list that ITwainControl.Barcodes returns. The control's type library holds the real IID.
	[ComImport]
	[Guid("CE73AB26-625B-4DCF-98AB-54F707E0095F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface BarcodeList
	{
	}
}
