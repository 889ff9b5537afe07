using System;
using System.Runtime.InteropServices;

namespace TwainControlAxLib
{
	// The device list that ITwainControl.Devices returns. The control's type library holds the real IID.
	[ComImport]
	[Guid("C26F8EA6-446F-46E6-8523-6819CD7853E3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DeviceList
	{
	}
}
