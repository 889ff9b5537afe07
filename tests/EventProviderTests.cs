/*
 * Drives the control's event provider against a managed fake of the control's connection point.
 * The provider type is read from the ComEventInterface attribute and built with the container.
 * Each handler added advises one sink, each removal unadvises it, and Dispose unadvises whatever
 * is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using TwainControlAxLib;
using Xunit;

public class EventProviderTests
{
    [Fact]
    public void SubscriptionsAreAdvisedAndUnadvisedOnTheEventConnectionPoint()
    {
        var container = new Container();
        // _ITwainControlEvents_EventProvider is internal, so its type comes from the attribute
        // instead of being named.
        var attribute = (ComEventInterfaceAttribute)typeof(_ITwainControlEvents_Event)
            .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false).Single();
        var events = (_ITwainControlEvents_Event)Activator.CreateInstance(attribute.EventProvider, container);
        var heard = new List<string>();
        _ITwainControlEvents_OnConnectedEventHandler first = id => heard.Add("first " + id);
        _ITwainControlEvents_OnConnectedEventHandler second = id => heard.Add("second " + id);

        // Removing a handler that was never added must not throw or unadvise anything.
        events.OnConnected -= first;   // nothing to unadvise yet
        events.OnConnected += first;
        events.OnConnected += second;
        Assert.Equal(typeof(_ITwainControlEvents).GUID, container.Asked);
        Assert.Equal(2, container.Sinks.Count);
        // Cookies 1 and 2 sort in advise order, so first hears 3 before second.
        container.Fire(3);

        events.OnConnected -= first;
        Assert.Single(container.Sinks);
        container.Fire(4);
        Assert.Equal(new[] { "first 3", "second 3", "second 4" }, heard);

        ((IDisposable)events).Dispose();
        // Dispose unadvises the remaining cookie 2 before it releases the connection point.
        Assert.Empty(container.Sinks);
    }

    // The control's side: one connection point, which keeps the sinks advised on it.
    class Container : IConnectionPointContainer, IConnectionPoint
    {
        public Guid Asked;
        /// <summary>
        /// Keyed by cookie and sorted, so Fire calls sinks in the order they were advised.
        /// </summary>
        public readonly SortedDictionary<int, _ITwainControlEvents> Sinks = new SortedDictionary<int, _ITwainControlEvents>();
        int lastCookie;

        public void Fire(int deviceId)
        {
            // ToList copies the sinks, so a handler that advises or unadvises during Fire doesn't
            // break the loop.
            foreach (var sink in Sinks.Values.ToList())
                sink.OnConnected(deviceId);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            Asked = riid;
            // Returns itself for any IID; the test checks Asked instead.
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            Sinks.Add(pdwCookie, (_ITwainControlEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            // An unknown cookie is ignored, since Remove just returns false.
            Sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
    }
}
