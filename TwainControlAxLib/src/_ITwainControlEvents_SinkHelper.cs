using System;
using System.Runtime.InteropServices;

namespace TwainControlAxLib
{
	// The sink that _ITwainControlEvents_EventProvider advises on the connection point: one a
	// handler, passing the control's event on to that handler.
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class _ITwainControlEvents_SinkHelper : _ITwainControlEvents
	{
		public int m_dwCookie;
		public _ITwainControlEvents_OnConnectedEventHandler m_OnConnectedDelegate;

		public void OnConnected(int deviceId)
		{
			if (m_OnConnectedDelegate != null)
				m_OnConnectedDelegate(deviceId);
		}
	}
}
