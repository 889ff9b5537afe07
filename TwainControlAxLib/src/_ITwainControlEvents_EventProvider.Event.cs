using System;
using System.Runtime.InteropServices;

namespace TwainControlAxLib
{
	internal sealed partial class _ITwainControlEvents_EventProvider
	{
		event _ITwainControlEvents_OnConnectedEventHandler _ITwainControlEvents_Event.OnConnected
		{
			add { add_OnConnected(value); }
			remove { remove_OnConnected(value); }
		}

		// Called by Dispose: unadvises every helper still in the list and releases the connection
		// point. Teardown goes on when the connection is already gone.
		public void Finalize()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (_ITwainControlEvents_SinkHelper helper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
