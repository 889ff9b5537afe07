using System;
using System.Runtime.InteropServices;

namespace TwainControlAxLib
{
	// The control's event interface, the IID that _ITwainControlEvents_EventProvider.Init asks for.
	[ComImport]
	[Guid("1EAB132C-AC80-44BA-A1BD-61CF3BF803C3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _ITwainControlEvents
	{
		[DispId(1)]
		void OnConnected(int deviceId);
	}
}
