/*
 * Tests the AxTwainControl wrapper with no running control. Before the ActiveX object exists, its
 * members throw while BackColor, kept by AxHost, still round-trips. Events pushed into
 * AxTwainControlEventMulticaster reach the wrapper's handlers. The short overloads are checked by
 * swapping the private ocx field for a proxy that records each call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using AxTwainControlAxLib;
using Xunit;

public class AxTwainControlTests
{
    [Fact]
    public void MembersThrowBeforeTheControlExistsWhileBackColorIsKept()
    {
        using (var control = new AxTwainControl())
        {
            // The wrapper is never sited, so no ActiveX object is created, and property gets, sets
            // and methods all throw.
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.ShowUserInterface);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.JPEGQuality = 80);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Connect(1));

            control.BackColor = Color.Red;
            Assert.Equal(Color.Red, control.BackColor);
        }
    }

    [Fact]
    public void OnConnectedReachesEachHandlerWithTheControlAsSender()
    {
        using (var control = new AxTwainControl())
        {
            var heard = new List<string>();
            // The delegate type here is the one in AxTwainControlAxLib, the only one of the two
            // namespaces imported, so handlers take a sender and args carrying deviceId rather
            // than a bare int.
            _ITwainControlEvents_OnConnectedEventHandler first = (s, e) => heard.Add("first " + (s == control) + " " + e.deviceId);
            _ITwainControlEvents_OnConnectedEventHandler second = (s, e) => heard.Add("second " + (s == control) + " " + e.deviceId);
            control.OnConnected += first;
            control.OnConnected += second;
            // Calling the multicaster through the event interface stands in for the control
            // raising OnConnected.
            TwainControlAxLib._ITwainControlEvents sink = new AxTwainControlEventMulticaster(control);

            sink.OnConnected(7);
            control.OnConnected -= first;
            sink.OnConnected(8);

            // 7 reaches both handlers in subscription order; once first is removed, 8 reaches only
            // second. s == control shows the wrapper is the sender.
            Assert.Equal(new[] { "first True 7", "second True 7", "second True 8" }, heard);
        }
    }

    [Fact]
    public void ShortOverloadsFillInTheirArguments()
    {
        var recorder = new Recorder();
        using (var control = new AxTwainControl())
        {
            // With ocx replaced by the recorder's proxy, the wrapper's calls land in
            // Recorder.Invoke.
            typeof(AxTwainControl).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(control, recorder.GetTransparentProxy());

            control.GetImage();
            control.SaveImage("scan.png");
            control.SavePDF("scan.pdf");
        }

        // string.Join prints a null or empty password as nothing, which gives
        // "SavePDF(scan.pdf,)".
        Assert.Equal(new[] { "GetImage(0)", "SaveImage(scan.png,0,0,0,0)", "SavePDF(scan.pdf,)" }, recorder.Calls);
    }

    // Stands in for the control's interface and records each call with its arguments.
    class Recorder : RealProxy
    {
        public readonly List<string> Calls = new List<string>();

        public Recorder() : base(typeof(TwainControlAxLib.ITwainControl)) { }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            Calls.Add(call.MethodName + "(" + string.Join(",", call.InArgs) + ")");
            Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
            // GetImage returns bool, which cannot be unboxed from null, so it gets false; void
            // calls such as SaveImage take null.
            object result = returnType == typeof(bool) ? (object)false : null;
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
