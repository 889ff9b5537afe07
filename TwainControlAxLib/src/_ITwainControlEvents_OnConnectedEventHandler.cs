using System;

namespace TwainControlAxLib
{
	// The delegate of _ITwainControlEvents_Event.OnConnected.
	public delegate void _ITwainControlEvents_OnConnectedEventHandler(int deviceId);
}
