using System;
using System.Runtime.InteropServices;

namespace TwainControlAxLib
{
	// Provides the public event for each of the source interface's methods.
	internal sealed partial class _ITwainControlEvents_EventProvider : _ITwainControlEvents_Event, IDisposable
	{
		private void Init()
		{
			const string _Guid = "1EAB132C-AC80-44BA-A1BD-61CF3BF803C3";
			System.Guid _uuid = new System.Guid(_Guid);

			m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out m_ConnectionPoint);

			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public void add_OnConnected(_ITwainControlEvents_OnConnectedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// Null on first use and after the last handler is removed.
				if (m_ConnectionPoint == null)
					Init();

				// Create and initialize a helper object to sink the event.
				_ITwainControlEvents_SinkHelper helper = new _ITwainControlEvents_SinkHelper();
				int cookie = 0;
				// Advise runs before the helper is stored, so if it throws nothing is added and
				// the finally block still releases the lock.
				m_ConnectionPoint.Advise(helper, out cookie);

				// Store the cookie and the delegate for later Unadvising, and when forwarding 
				// an event.
				helper.m_dwCookie = cookie;
				helper.m_OnConnectedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnConnected(_ITwainControlEvents_OnConnectedEventHandler handler)
		{
		int i = 0;
		int count;

		System.Threading.Monitor.Enter(this);
		try
		{
		// Null before any add and after the last removal, so there is nothing to unadvise.
		if (m_aEventSinkHelpers == null)
		{
			return;
		}

		// Find the helper that has stored the specified delegate, unadvise it from the connection
			// point and remove it from the list of helpers.
		count = m_aEventSinkHelpers.Count;
		for (i = 0 ; i < count ; i++)
		{
				_ITwainControlEvents_SinkHelper helper = (_ITwainControlEvents_SinkHelper) m_aEventSinkHelpers[i];
				if ((helper.m_OnConnectedDelegate != null) && helper.m_OnConnectedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// If the list is empty, release the connection point since it was lazily 
						// allocated by Init() and so that this event provider can be used again.
					if (count == 1)
					{
						// count was read before RemoveAt, so 1 means the list is now empty;
						// clearing both fields makes the next add call Init again.
						System.Runtime.InteropServices.Marshal.ReleaseComObject (m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}

					// Only the first helper holding an equal delegate is removed, and returning at
					// once keeps the loop from indexing past the shortened list.
					return;
				}
			}
			}
			finally
			{
			System.Threading.Monitor.Exit(this);
			}
		}

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private System.Collections.ArrayList m_aEventSinkHelpers;

		public _ITwainControlEvents_EventProvider(object pContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer;
		}

		public void Dispose()
		{
			Finalize();
			System.GC.SuppressFinalize(this);
		}
	}
}
