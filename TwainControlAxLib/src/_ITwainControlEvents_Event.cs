using System;
using System.Runtime.InteropServices;

namespace TwainControlAxLib
{
	// The events of _ITwainControlEvents as .NET events; the runtime hands a subscription on a
	// control object to _ITwainControlEvents_EventProvider.
	[ComEventInterface(typeof(_ITwainControlEvents), typeof(_ITwainControlEvents_EventProvider))]
	public interface _ITwainControlEvents_Event
	{
		event _ITwainControlEvents_OnConnectedEventHandler OnConnected;
	}
}
