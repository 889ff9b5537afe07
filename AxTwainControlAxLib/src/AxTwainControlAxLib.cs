/*
 * Relays the COM control's OnConnected event into .NET. The multicaster implements the COM event
 * interface, wraps each incoming deviceId in an event-args object and passes it to the parent
 * AxTwainControl's RaiseOnOnConnected. Handlers matching the delegate receive a sender and that
 * args object.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Windows.Forms.Design;
namespace AxTwainControlAxLib {


    #region EventHandler Delegates

        public delegate void _ITwainControlEvents_OnConnectedEventHandler(System.Object sender, _ITwainControlEvents_OnConnectedEvent e);


    #endregion

    #region EventHandler EventArgs
    public class _ITwainControlEvents_OnConnectedEvent
    {
        

        #region Constructors

                public _ITwainControlEvents_OnConnectedEvent(System.Int32 deviceId) 
                        {
            this.deviceId = deviceId;
        }
        

        #endregion

        #region Event Arguments


        public System.Int32 deviceId;


        #endregion
    }

    #endregion


    #region Multicasters
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM sees
    /// only the implemented event interface.
    /// </summary>
    [
        ClassInterface(ClassInterfaceType.None)
    ]
    public class AxTwainControlEventMulticaster : TwainControlAxLib._ITwainControlEvents
        {
	    // Ref to our parent control
	    AxTwainControl parent;

	    /// <summary>
	    /// OnConnected dereferences parent, so a null parent makes each event throw.
	    /// </summary>
	    public AxTwainControlEventMulticaster(AxTwainControl parent)
		{
            this.parent = parent;
        }

        public virtual void OnConnected(System.Int32 deviceId)
        { 
            _ITwainControlEvents_OnConnectedEvent e = new _ITwainControlEvents_OnConnectedEvent(deviceId);
            // The sender passed is the parent control, not this multicaster.
            parent.RaiseOnOnConnected(parent, e);
            return;
        }



    }
    #endregion
}    
