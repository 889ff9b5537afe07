/*
 * Wraps a COM control for scanning as a Windows Forms control, so a form can host it and call it
 * through typed .NET members. AxHost owns the native object's lifetime: it calls AttachInterfaces
 * to fill the ocx field, and it calls CreateSink and DetachSink to connect and release the event
 * sink. Every property and method except BackColor first checks that ocx is set and throws
 * InvalidActiveXStateException if it is not, and then passes the call straight through to the
 * interface. The one event, OnConnected, keeps its handlers in a private delegate field, and
 * RaiseOnOnConnected invokes that field.
 */
namespace AxTwainControlAxLib {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using stdole;
    using TwainControlAxLib;
    
    
    /// <summary>
    /// OnConnected is the default event, so double-clicking the control in the designer wires that
    /// event. The CLSID given here matches the one passed to the base constructor.
    /// </summary>
    [DefaultEvent("OnConnected")]
    [DesignTimeVisible(true)]
    [ClsidAttribute("{68d1fd53-ce16-4b76-b892-47791f8ac6c4}")]
    public class AxTwainControl : AxHost {
        
        /// <summary>
        /// This is the typed interface to the hosted control. It stays null until AttachInterfaces
        /// succeeds, and every guarded member throws until then. This means setting these
        /// properties in a constructor, before the handle exists, fails.
        /// </summary>
        private TwainControlAxLib.ITwainControl ocx;

        /// <summary>
        /// This sink object receives the control's COM events. CreateSink builds it and hands it
        /// this instance.
        /// </summary>
        private AxTwainControlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// This holds the connection-point advise made in CreateSink. DetachSink calls Disconnect
        /// on it to stop event delivery.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// This combined delegate holds all OnConnected subscribers. It is null when no handler is
        /// attached, and RaiseOnOnConnected checks for that.
        /// </summary>
        private _ITwainControlEvents_OnConnectedEventHandler onConnectedHandler;

        /// <summary>
        /// The base class creates the COM object from this CLSID string. The CLSID is not used
        /// elsewhere in the class.
        /// </summary>
        public AxTwainControl() : 
                base("68d1fd53-ce16-4b76-b892-47791f8ac6c4") {
            // This registers AboutBox as the handler for AxHost's About command. It still goes
            // through the ocx null check, so invoking it before the control is attached throws.
            this.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// The DispId must match the member's dispatch id on the COM interface. Hidden
        /// serialization keeps the designer from writing this value into InitializeComponent, so it
        /// has to be set in code at runtime.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowUserInterface {
            // Each getter reads live state from the control on every call. No value is cached in
            // the wrapper.
            get {
                if ((this.ocx == null)) {
                    // The exception carries the member name and whether it was a get, set or
                    // invoke. This lets a caller tell which access failed before attachment.
                    throw new AxHost.InvalidActiveXStateException("ShowUserInterface", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowUserInterface;
            }
            // A setter pushes the value into the control right away. Any validation or rejection
            // happens inside the COM object, not here.
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowUserInterface", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowUserInterface = value;
            }
        }
        
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowProgress {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowProgress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowProgress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowProgress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowProgress = value;
            }
        }
        
        /// <summary>
        /// EnUnits comes from the interop library and is passed through unchanged.
        /// PDFMeasurementUnits uses the same enum type.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.EnUnits Units {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Units", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Units;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Units", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Units = value;
            }
        }
        
        /// <summary>
        /// Browsable(false) hides this from the property grid. The returned list object comes
        /// straight from the control, and the wrapper neither copies nor wraps it.
        /// </summary>
        [Browsable(false)]
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.DeviceList Devices {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Devices", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Devices;
            }
        }
        
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SaveAspectRatio {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SaveAspectRatio", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SaveAspectRatio;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SaveAspectRatio", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SaveAspectRatio = value;
            }
        }
        
        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool StretchImage {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("StretchImage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StretchImage;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("StretchImage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StretchImage = value;
            }
        }
        
        /// <summary>
        /// The int goes to the control as given. The wrapper applies no range check.
        /// </summary>
        [DispId(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int JPEGQuality {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("JPEGQuality", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.JPEGQuality;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("JPEGQuality", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.JPEGQuality = value;
            }
        }
        
        /// <summary>
        /// This is read-only here. Only a getter exists, so the width can be changed only through
        /// the control's own methods.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ImageWidth {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ImageWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ImageWidth;
            }
        }
        
        [DispId(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ImageHeight {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ImageHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ImageHeight;
            }
        }
        
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool FillBackground {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FillBackground", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FillBackground;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FillBackground", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FillBackground = value;
            }
        }
        
        /// <summary>
        /// IsConnected and IsOpened are read-only views of the control's state. They are separate
        /// flags, and each needs its own check.
        /// </summary>
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsConnected {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IsConnected", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsConnected;
            }
        }
        
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsOpened {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IsOpened", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsOpened;
            }
        }
        
        /// <summary>
        /// The resolution setters take a float. Use the matching XResolutionValues and
        /// YResolutionValues properties to see what the control reports as available.
        /// </summary>
        [Browsable(false)]
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float ResolutionX {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ResolutionX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ResolutionX;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ResolutionX", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ResolutionX = value;
            }
        }
        
        [Browsable(false)]
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float ResolutionY {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ResolutionY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ResolutionY;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ResolutionY", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ResolutionY = value;
            }
        }
        
        /// <summary>
        /// This is hidden from the property grid but can still be set in code. The value is passed
        /// through unchanged.
        /// </summary>
        [DispId(15)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.EnImageType ImageType {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ImageType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ImageType;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ImageType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ImageType = value;
            }
        }
        
        /// <summary>
        /// The PDF page size is a double, stored separately from PDFMeasurementUnits. Set both of
        /// them together so the values keep one meaning.
        /// </summary>
        [DispId(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double PDFPageWidth {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PDFPageWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PDFPageWidth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PDFPageWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PDFPageWidth = value;
            }
        }
        
        [DispId(17)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double PDFPageHeight {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PDFPageHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PDFPageHeight;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PDFPageHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PDFPageHeight = value;
            }
        }
        
        [DispId(18)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.EnUnits PDFMeasurementUnits {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PDFMeasurementUnits", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PDFMeasurementUnits;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PDFMeasurementUnits", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PDFMeasurementUnits = value;
            }
        }
        
        /// <summary>
        /// Bindable(true) lets data binding list this property, even though it is read-only and
        /// hidden from the grid.
        /// </summary>
        [DispId(19)]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.BarcodeList Barcodes {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Barcodes", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Barcodes;
            }
        }
        
        /// <summary>
        /// This is a plain int rather than an enum. The wrapper does not check which bits or values
        /// the control accepts.
        /// </summary>
        [DispId(20)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BarcodeTypes {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BarcodeTypes", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarcodeTypes;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BarcodeTypes", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarcodeTypes = value;
            }
        }
        
        /// <summary>
        /// MaxWidth and MaxHeight have only getters and are read on every access. Nothing stores
        /// them between calls.
        /// </summary>
        [DispId(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double MaxWidth {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MaxWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxWidth;
            }
        }
        
        [DispId(22)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double MaxHeight {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MaxHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxHeight;
            }
        }
        
        [Browsable(false)]
        [DispId(23)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double Brightness {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Brightness", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Brightness;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Brightness", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Brightness = value;
            }
        }
        
        /// <summary>
        /// Each of the Values properties returns a TwainValue object obtained from the control on
        /// every get. Holding one does not keep it in sync with later changes.
        /// </summary>
        [DispId(24)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.TwainValue BrightnessValues {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BrightnessValues", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BrightnessValues;
            }
        }
        
        [Browsable(false)]
        [DispId(25)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.TwainValue XResolutionValues {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("XResolutionValues", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XResolutionValues;
            }
        }
        
        [DispId(26)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.TwainValue YResolutionValues {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("YResolutionValues", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.YResolutionValues;
            }
        }
        
        [DispId(27)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.TwainValue UnitsValues {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UnitsValues", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UnitsValues;
            }
        }
        
        [DispId(28)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double Contrast {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Contrast", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Contrast;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Contrast", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Contrast = value;
            }
        }
        
        [Browsable(false)]
        [DispId(29)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TwainControlAxLib.TwainValue ContrastValues {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ContrastValues", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ContrastValues;
            }
        }
        
        /// <summary>
        /// The four Frame properties each forward one double on their own. Setting them one at a
        /// time means the control sees three partial updates before the fourth one arrives.
        /// </summary>
        [DispId(30)]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double FrameLeft {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FrameLeft", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameLeft;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FrameLeft", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameLeft = value;
            }
        }
        
        [Bindable(true)]
        [DispId(31)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double FrameTop {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FrameTop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameTop;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FrameTop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameTop = value;
            }
        }
        
        [DispId(32)]
        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double FrameRight {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FrameRight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameRight;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FrameRight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameRight = value;
            }
        }
        
        [Bindable(true)]
        [Browsable(false)]
        [DispId(33)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double FrameBottom {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FrameBottom", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameBottom;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FrameBottom", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameBottom = value;
            }
        }
        
        /// <summary>
        /// DispId -501 is the standard OLE BackColor dispatch id. The ComAliasName marks the COM
        /// side as an OLE color held in a UInt32 and not as a .NET Color.
        /// </summary>
        [DispId(-501)]
        [Browsable(true)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        public override System.Drawing.Color BackColor {
            // Unlike the other members, this getter does not throw when the control is missing. It
            // falls back to the base class colour when ocx is null or PropsValid is false.
            get {
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    // This converts the control's OLE colour to a System.Drawing.Color on each
                    // read.
                    return AxHost.GetColorFromOleColor(this.ocx.BackColor);
                }
                return base.BackColor;
            }
            // The setter updates the base class first, so the host keeps the colour even when no
            // control is attached yet. It forwards the value only once ocx exists.
            set {
                base.BackColor = value;
                if ((this.ocx != null)) {
                    // This converts the Color back to the OLE format the interface expects. It
                    // mirrors the conversion in the getter.
                    this.ocx.BackColor = AxHost.GetOleColorFromColor(value);
                }
            }
        }
        
        /// <summary>
        /// DispId -523 is the standard OLE Picture dispatch id. The value crosses the COM boundary
        /// as an IPictureDisp and is converted to and from System.Drawing.Image.
        /// </summary>
        [DispId(-523)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("stdole.IPictureDisp")]
        public virtual System.Drawing.Image Picture {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // This builds a .NET Image from the control's IPictureDisp each time the getter
                // runs. Repeated reads produce separate Image objects.
                return AxHost.GetPictureFromIPicture(this.ocx.Picture);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // This converts the Image to an OLE picture object and casts it to IPictureDisp
                // before handing it to the control.
                this.ocx.Picture = ((stdole.IPictureDisp)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        /// The custom add and remove accessors store subscribers in onConnectedHandler rather than
        /// in a compiler-made field. This is what lets RaiseOnOnConnected reach them.
        /// </summary>
        public event _ITwainControlEvents_OnConnectedEventHandler OnConnected {
            // Synchronized locks the instance for the duration of the accessor. Concurrent add and
            // remove calls therefore cannot lose each other's updates to the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.onConnectedHandler = ((_ITwainControlEvents_OnConnectedEventHandler)(System.Delegate.Combine(this.onConnectedHandler, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last matching entry. The field becomes null once no
                // handler remains.
                this.onConnectedHandler = ((_ITwainControlEvents_OnConnectedEventHandler)(System.Delegate.Remove(this.onConnectedHandler, value)));
            }
        }

        /// <summary>
        /// This passes the key and text straight to the control. The wrapper does nothing with the
        /// PDF metadata itself.
        /// </summary>
        public virtual void SetPDFInformation(TwainControlAxLib.EnPDFInfoKey key, string info) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetPDFInformation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPDFInformation(key, info);
        }
        
        public virtual void BarcodeScan() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("BarcodeScan", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BarcodeScan();
        }
        
        /// <summary>
        /// The property name and value go through untouched. The value is an object, so its COM
        /// marshalling type depends on the runtime type the caller passes.
        /// </summary>
        public virtual void BarcodeSetProperty(string propertyName, object propertyValue) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("BarcodeSetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BarcodeSetProperty(propertyName, propertyValue);
        }
        
        /// <summary>
        /// This returns whatever the control hands back, as an object. The caller has to cast it to
        /// the expected type.
        /// </summary>
        public virtual object BarcodeGetProperty(string propertyName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("BarcodeGetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BarcodeGetProperty(propertyName);
        }
        
        public virtual void SetImageLayout(double left, double top, double right, double bottom) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetImageLayout", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetImageLayout(left, top, right, bottom);
        }
        
        /// <summary>
        /// The capability id, value and valType are forwarded as given. The wrapper does not check
        /// that valType matches the value's runtime type.
        /// </summary>
        public virtual void SetCapabilityValue(int capability, object value, int valType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetCapabilityValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCapabilityValue(capability, value, valType);
        }
        
        public virtual void SetLicense(string license) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetLicense", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLicense(license);
        }
        
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Connect takes an int id. Read Devices to find out which ids the control currently
        /// offers.
        /// </summary>
        public virtual void Connect(int deviceId) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Connect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Connect(deviceId);
        }
        
        public virtual void Disconnect() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Disconnect();
        }
        
        /// <summary>
        /// This overload is the same as calling GetImage(0). Both overloads reach the same
        /// interface method and return its bool result.
        /// </summary>
        public virtual bool GetImage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImage(0);
        }
        
        public virtual bool GetImage(int timeOut) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImage(timeOut);
        }
        
        /// <summary>
        /// This overload forwards zeros for width, height and both resolutions. It reaches the same
        /// interface call as the five-argument overload.
        /// </summary>
        public virtual void SaveImage(string fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveImage(fileName, 0, 0, 0, 0);
        }
        
        public virtual void SaveImage(string fileName, int width, int height, float xRes, float yRes) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveImage(fileName, width, height, xRes, yRes);
        }
        
        /// <summary>
        /// This overload reaches SavePDF through reflection, passing the file name and an empty
        /// string as the second argument. Because the call goes through MethodInfo.Invoke, any
        /// exception from the control arrives wrapped in TargetInvocationException, not thrown
        /// directly as in the two-argument overload.
        /// </summary>
        public virtual void SavePDF(string fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SavePDF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] args = new object[2];
            args[0] = fileName;
            args[1] = "";
            // GetMethod looks up SavePDF by name alone. This works only while the interface has
            // exactly one method with that name; a second overload would make the lookup
            // ambiguous.
            typeof(TwainControlAxLib.ITwainControl).GetMethod("SavePDF").Invoke(this.ocx, args);
        }
        
        public virtual void SavePDF(string fileName, string filePassword) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SavePDF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This calls the interface directly, so any exception from the control reaches the
            // caller unwrapped.
            this.ocx.SavePDF(fileName, filePassword);
        }

        /// <summary>
        /// AxHost calls this to hook up events. It depends on ocx already being set, because the
        /// advise targets that object.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The sink is given this control, so it can reach back to the wrapper when the
                // native control fires an event.
                this.eventMulticaster = new AxTwainControlEventMulticaster(this);
                // This advises the control's connection point for the _ITwainControlEvents
                // interface. The returned cookie is kept for DetachSink.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TwainControlAxLib._ITwainControlEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// This releases the advise made in CreateSink. Any exception is caught, including when
        /// cookie was never assigned, so AxHost's teardown goes on.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the native object exists. It casts the object to ITwainControl.
        /// If that fails, ocx stays null and every guarded member throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((TwainControlAxLib.ITwainControl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// This forwards a connection event to the subscribed handlers, passing the sender and
        /// event arguments through unchanged. Nothing is raised when no handler is attached.
        /// </summary>
        internal void RaiseOnOnConnected(object sender, _ITwainControlEvents_OnConnectedEvent e) {
            if ((this.onConnectedHandler != null)) {
                this.onConnectedHandler(sender, e);
            }
        }
    }
}
