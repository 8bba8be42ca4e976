/*
 * Wraps a COM phone-line ActiveX control so it can sit on a Windows Forms form. AxHost creates the
 * COM object from the class ID given in the constructor, and AttachInterfaces stores its IKDPhone
 * interface in ocx. Every public property and method then forwards to ocx, throwing
 * InvalidActiveXStateException first if ocx is still null, and returns the control's results and
 * ref out-values unchanged without checking them. Events run the other way: CreateSink registers
 * an AxKDPhoneEventMulticaster, built with this instance, on the control's IKDPhoneEvents
 * connection point, and the internal RaiseOn methods invoke whatever handlers were added through
 * the public events. DetachSink cuts that link, and all three lifecycle overrides swallow their
 * exceptions.
 */
namespace AxDorroNo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.CSharp;
    using System.ComponentModel;
    using DorroNo;
    
    
    /// <summary>
    /// DefaultEvent makes OnLineState the event the Forms designer wires up when the control is
    /// double-clicked. DesignTimeVisible lets the control appear on the design surface.
    /// ClsidAttribute carries the same class ID that the constructor passes to AxHost.
    /// </summary>
    [DefaultEventAttribute("OnLineState")]
    [DesignTimeVisibleAttribute(true)]
    [AxHost.ClsidAttribute("{8828db86-dd38-4932-932d-b6a1b0b92f92}")]
    public class AxKDPhone : AxHost {
        
        /// <summary>
        /// The control's typed interface. It is assigned only in AttachInterfaces and stays null
        /// until the COM object exists and the cast succeeds. Every public member tests it before
        /// forwarding, so a missing control surfaces as InvalidActiveXStateException rather than a
        /// NullReferenceException.
        /// </summary>
        private IKDPhone ocx;
        
        /// <summary>
        /// The sink object handed to the connection point. CreateSink constructs it with a
        /// reference to this wrapper.
        /// </summary>
        private AxKDPhoneEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle to the connection between the multicaster and the control's IKDPhoneEvents
        /// connection point. DetachSink disconnects through it. It stays null if CreateSink never
        /// got as far as assigning it.
        /// </summary>
        private ConnectionPointCookie cookie;
        
        /// <summary>
        /// Each delegate field from here on backs exactly one public event below. A field is null
        /// while it has no handlers, and the matching RaiseOn method checks for that null before
        /// invoking.
        /// </summary>
        private IKDPhoneEvents_OnExtPhoneChangedEventHandler IKDPhoneEvents_OnExtPhoneChangedEvent;
        
        private IKDPhoneEvents_OnToneDetectedEventHandler IKDPhoneEvents_OnToneDetectedEvent;
        
        private IKDPhoneEvents_OnCallInfoEventHandler IKDPhoneEvents_OnCallInfoEvent;
        
        private IKDPhoneEvents_OnCallStateEventHandler IKDPhoneEvents_OnCallStateEvent;
        
        private IKDPhoneEvents_OnCalledIDEventHandler IKDPhoneEvents_OnCalledIDEvent;
        
        private IKDPhoneEvents_OnConsultCallStateEventHandler IKDPhoneEvents_OnConsultCallStateEvent;
        
        /// <summary>
        /// This field and the next use plain System.EventHandler, so their handlers receive only
        /// sender and EventArgs with no event-specific data.
        /// </summary>
        private System.EventHandler IKDPhoneEvents_OnExtDevHandSetChangedEvent;
        
        private System.EventHandler IKDPhoneEvents_OnExtDevAuxChangedEvent;
        
        private IKDPhoneEvents_OnHookStateEventHandler IKDPhoneEvents_OnHookStateEvent;
        
        private IKDPhoneEvents_OnCallerIDEventHandler IKDPhoneEvents_OnCallerIDEvent;
        
        private IKDPhoneEvents_OnFaxToneDetectedEventHandler IKDPhoneEvents_OnFaxToneDetectedEvent;
        
        private IKDPhoneEvents_OnDigitDetectedEventHandler IKDPhoneEvents_OnDigitDetectedEvent;
        
        private IKDPhoneEvents_OnBeforeDisconnectEventHandler IKDPhoneEvents_OnBeforeDisconnectEvent;
        
        /// <summary>
        /// Backs OnLineState, the designer's default event.
        /// </summary>
        private IKDPhoneEvents_OnLineStateEventHandler IKDPhoneEvents_OnLineStateEvent;
        
        /// <summary>
        /// Passes the class ID to AxHost but does not create the COM object. Until AxHost creates
        /// it and AttachInterfaces runs, ocx is null and every member below throws.
        /// </summary>
        public AxKDPhone() : 
                base("8828db86-dd38-4932-932d-b6a1b0b92f92") {
        }

        /// <summary>
        /// DispId ties this property to the control's dispatch member ID. Hidden keeps the Forms
        /// designer from writing the value into generated code, so it must be assigned at run time
        /// once the control exists. The same two attributes appear on every property in this class.
        /// </summary>
        [DispId(15)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoDisconnect {
            get {
                // Guard repeated in every member. The exception names the member and says whether
                // it was a property get, a property set or a method call, which tells the caller
                // which access failed.
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoDisconnect", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoDisconnect;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoDisconnect", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is handed to the control as is; the wrapper enforces no rule of its
                // own.
                this.ocx.AutoDisconnect = value;
            }
        }
        
        /// <summary>
        /// Read-only: there is no setter, so assigning it does not compile. Each read goes to the
        /// control, and nothing is cached here.
        /// </summary>
        [DispId(18)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int LineHandle {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LineHandle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LineHandle;
            }
        }
        
        /// <summary>
        /// Read-only. GetLineName, GetLineCaps, GetNumberOfAddresses, GetAddressName, LineActive,
        /// LineConfigDialog, LineConfigLoad and LineConfigDialogSave take a line ID as an explicit
        /// argument rather than reading this property.
        /// </summary>
        [DispId(20)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int LineID {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LineID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LineID;
            }
        }
        
        /// <summary>
        /// Settable mode, distinct from the read-only CurrentMediaMode further down. The wrapper
        /// keeps no copy of either, so whether they differ is up to the control.
        /// </summary>
        [DispId(21)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TxMediaMode MediaMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MediaMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MediaMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MediaMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The enum value is forwarded without checking that it is a defined member. An
                // integer cast to TxMediaMode reaches the control unchanged.
                this.ocx.MediaMode = value;
            }
        }

        /// <summary>
        /// Settable counterpart of the read-only CurrentLinePrivilege. Each is read from the
        /// control separately on every access.
        /// </summary>
        [DispId(22)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TxLinePrivilege LinePrivilege {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LinePrivilege", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LinePrivilege;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LinePrivilege", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LinePrivilege = value;
            }
        }
        
        /// <summary>
        /// Read-only. GetWaveRecIDFrom returns a recording ID for a given identifier type and
        /// number instead of this single value.
        /// </summary>
        [DispId(23)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int WaveRecID {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WaveRecID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WaveRecID;
            }
        }
        
        /// <summary>
        /// Read-only. GetWavePlayIDFrom is the per-identifier variant.
        /// </summary>
        [DispId(24)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int WavePlayID {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WavePlayID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WavePlayID;
            }
        }
        
        /// <summary>
        /// The gain is an int passed through with no clamping here. Valid values are whatever the
        /// control accepts.
        /// </summary>
        [DispId(30)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int AuxDevMicGain {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AuxDevMicGain", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AuxDevMicGain;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AuxDevMicGain", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AuxDevMicGain = value;
            }
        }
        
        /// <summary>
        /// Same pass-through as AuxDevMicGain. AuxDevSetState and AuxDevGetState handle the
        /// auxiliary device's state, while this property and the gain property carry its levels.
        /// </summary>
        [DispId(31)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int AuxDevSpeakerVolume {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AuxDevSpeakerVolume", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AuxDevSpeakerVolume;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AuxDevSpeakerVolume", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AuxDevSpeakerVolume = value;
            }
        }

        /// <summary>
        /// Handset counterpart of AuxDevMicGain. The value is forwarded without range checks.
        /// </summary>
        [DispId(33)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int HandsetMicGain {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HandsetMicGain", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HandsetMicGain;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HandsetMicGain", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HandsetMicGain = value;
            }
        }
        
        /// <summary>
        /// Handset counterpart of AuxDevSpeakerVolume.
        /// </summary>
        [DispId(34)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int HandsetSpeakerVolume {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HandsetSpeakerVolume", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HandsetSpeakerVolume;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HandsetSpeakerVolume", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HandsetSpeakerVolume = value;
            }
        }

        /// <summary>
        /// The string is forwarded with no null check or trimming. Because of Hidden it is never
        /// persisted by the designer, so code must assign it at run time.
        /// </summary>
        [DispId(36)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LicenseName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LicenseName = value;
            }
        }
        
        /// <summary>
        /// Handled like LicenseName: forwarded unchanged and never written into designer code.
        /// </summary>
        [DispId(37)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseKey {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LicenseKey;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LicenseKey = value;
            }
        }
        
        /// <summary>
        /// Read-only state of the control as a whole. IsCallConnected asks the same kind of
        /// question about one call handle.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsConnected {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IsConnected", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsConnected;
            }
        }
        
        /// <summary>
        /// Read-only int returned straight from the control.
        /// </summary>
        [DispId(16)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int ControlLink {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ControlLink", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ControlLink;
            }
        }
        
        /// <summary>
        /// Boolean forwarded both ways.
        /// </summary>
        [DispId(32)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowModemIcon {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowModemIcon", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowModemIcon;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowModemIcon", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowModemIcon = value;
            }
        }

        /// <summary>
        /// Enum forwarded both ways. An out-of-range value cast to TxModemSpeakerVolume is not
        /// rejected here.
        /// </summary>
        [DispId(35)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TxModemSpeakerVolume ModemSpeakerVolume {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ModemSpeakerVolume", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ModemSpeakerVolume;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ModemSpeakerVolume", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ModemSpeakerVolume = value;
            }
        }
        
        /// <summary>
        /// Companion enum to ModemSpeakerVolume, forwarded the same way.
        /// </summary>
        [DispId(38)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TxModemSpeakerMode ModemSpeakerMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ModemSpeakerMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ModemSpeakerMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ModemSpeakerMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ModemSpeakerMode = value;
            }
        }

        /// <summary>
        /// Read-only count from the control. Methods that take a lineID do not check the ID against
        /// this count before forwarding.
        /// </summary>
        [DispId(19)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int NumberOfLines {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("NumberOfLines", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumberOfLines;
            }
        }
        
        /// <summary>
        /// The unit and range are not visible here. The int goes to the control unchanged.
        /// </summary>
        [DispId(42)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int TimeOut {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TimeOut", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeOut;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TimeOut", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeOut = value;
            }
        }
        
        /// <summary>
        /// Boolean forwarded both ways.
        /// </summary>
        [DispId(41)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool WaitForDialTone {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WaitForDialTone", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WaitForDialTone;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WaitForDialTone", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WaitForDialTone = value;
            }
        }
        
        /// <summary>
        /// Read-only. LineActive(lineID, active) and LineReactivate are the members here that take
        /// activation-related arguments.
        /// </summary>
        [DispId(29)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsActive {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IsActive", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsActive;
            }
        }

        /// <summary>
        /// Has both a getter and a setter; each forwards directly to the control.
        /// </summary>
        [DispId(44)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string Version {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Version;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Version = value;
            }
        }
        
        /// <summary>
        /// Read-only and may differ from MediaMode; both are read fresh from the control on each
        /// access.
        /// </summary>
        [DispId(201)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TxMediaMode CurrentMediaMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CurrentMediaMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentMediaMode;
            }
        }
        
        /// <summary>
        /// Read-only counterpart of LinePrivilege.
        /// </summary>
        [DispId(202)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TxLinePrivilege CurrentLinePrivilege {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CurrentLinePrivilege", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentLinePrivilege;
            }
        }
        
        /// <summary>
        /// Settable call handle. GetCallHandle looks handles up by index, and IsCallConnected and
        /// GetAddressID take a handle as their argument.
        /// </summary>
        [DispId(203)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int CallHandle {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CallHandle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CallHandle;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CallHandle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CallHandle = value;
            }
        }

        /// <summary>
        /// Read-only count. GetCallHandle and GetCallState take a call index, and the wrapper does
        /// no bounds check on that index against this count.
        /// </summary>
        [DispId(215)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int NumberOfActiveCalls {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("NumberOfActiveCalls", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumberOfActiveCalls;
            }
        }
        
        /// <summary>
        /// Settable int forwarded without validation.
        /// </summary>
        [DispId(216)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int InitialRingNumber {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InitialRingNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InitialRingNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InitialRingNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InitialRingNumber = value;
            }
        }
        
        /// <summary>
        /// Settable. GetAddressID instead reports the address ID of a specific call handle.
        /// </summary>
        [DispId(217)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int AddressID {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AddressID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AddressID;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AddressID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AddressID = value;
            }
        }

        /// <summary>
        /// This and the next three read-only counts describe the external phone. The ExtPhone
        /// methods below do not check their arguments against these counts.
        /// </summary>
        [DispId(227)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int ExtPhoneNumOfRings {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ExtPhoneNumOfRings", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExtPhoneNumOfRings;
            }
        }
        
        [DispId(228)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int ExtPhoneNumOfLamps {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ExtPhoneNumOfLamps", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExtPhoneNumOfLamps;
            }
        }
        
        /// <summary>
        /// ExtPhoneSetDisplay takes a row and a column without comparing them to this row count or
        /// to ExtPhoneNumOfDisplayCols.
        /// </summary>
        [DispId(229)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int ExtPhoneNumOfDisplayRows {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ExtPhoneNumOfDisplayRows", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExtPhoneNumOfDisplayRows;
            }
        }
        
        [DispId(230)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int ExtPhoneNumOfDisplayCols {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ExtPhoneNumOfDisplayCols", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExtPhoneNumOfDisplayCols;
            }
        }
        
        /// <summary>
        /// Custom accessors keep handlers in the private field. Synchronized makes each accessor
        /// lock this instance, so a concurrent add and remove cannot interleave their read, combine
        /// and write and lose a registration.
        /// </summary>
        public event IKDPhoneEvents_OnExtPhoneChangedEventHandler OnExtPhoneChanged {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                // Combine with a null field yields just the new handler. Adding the same handler
                // twice registers it twice, and it then runs twice per event.
                this.IKDPhoneEvents_OnExtPhoneChangedEvent = ((IKDPhoneEvents_OnExtPhoneChangedEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnExtPhoneChangedEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                // Remove drops the last matching registration. Removing an unregistered handler
                // leaves the list as it was, and removing the only handler sets the field back to
                // null.
                this.IKDPhoneEvents_OnExtPhoneChangedEvent = ((IKDPhoneEvents_OnExtPhoneChangedEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnExtPhoneChangedEvent, value)));
            }
        }
        
        /// <summary>
        /// Same accessor pattern. Handlers get the argument object that RaiseOnOnToneDetected is
        /// given.
        /// </summary>
        public event IKDPhoneEvents_OnToneDetectedEventHandler OnToneDetected {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnToneDetectedEvent = ((IKDPhoneEvents_OnToneDetectedEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnToneDetectedEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnToneDetectedEvent = ((IKDPhoneEvents_OnToneDetectedEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnToneDetectedEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by IKDPhoneEvents_OnCallInfoEvent.
        /// </summary>
        public event IKDPhoneEvents_OnCallInfoEventHandler OnCallInfo {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnCallInfoEvent = ((IKDPhoneEvents_OnCallInfoEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnCallInfoEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnCallInfoEvent = ((IKDPhoneEvents_OnCallInfoEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnCallInfoEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by IKDPhoneEvents_OnCallStateEvent. It is separate from
        /// OnConsultCallState below.
        /// </summary>
        public event IKDPhoneEvents_OnCallStateEventHandler OnCallState {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnCallStateEvent = ((IKDPhoneEvents_OnCallStateEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnCallStateEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnCallStateEvent = ((IKDPhoneEvents_OnCallStateEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnCallStateEvent, value)));
            }
        }
        
        public event IKDPhoneEvents_OnCalledIDEventHandler OnCalledID {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnCalledIDEvent = ((IKDPhoneEvents_OnCalledIDEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnCalledIDEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnCalledIDEvent = ((IKDPhoneEvents_OnCalledIDEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnCalledIDEvent, value)));
            }
        }
        
        /// <summary>
        /// Consultation-call counterpart of OnCallState, stored in its own field.
        /// </summary>
        public event IKDPhoneEvents_OnConsultCallStateEventHandler OnConsultCallState {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnConsultCallStateEvent = ((IKDPhoneEvents_OnConsultCallStateEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnConsultCallStateEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnConsultCallStateEvent = ((IKDPhoneEvents_OnConsultCallStateEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnConsultCallStateEvent, value)));
            }
        }

        /// <summary>
        /// EventHandler-typed event with no data; the handler reads whatever state it needs from
        /// the properties.
        /// </summary>
        public event System.EventHandler OnExtDevHandSetChanged {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnExtDevHandSetChangedEvent = ((System.EventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnExtDevHandSetChangedEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnExtDevHandSetChangedEvent = ((System.EventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnExtDevHandSetChangedEvent, value)));
            }
        }

        /// <summary>
        /// Auxiliary-device counterpart of OnExtDevHandSetChanged, also with plain EventArgs.
        /// </summary>
        public event System.EventHandler OnExtDevAuxChanged {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnExtDevAuxChangedEvent = ((System.EventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnExtDevAuxChangedEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnExtDevAuxChangedEvent = ((System.EventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnExtDevAuxChangedEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by IKDPhoneEvents_OnHookStateEvent.
        /// </summary>
        public event IKDPhoneEvents_OnHookStateEventHandler OnHookState {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnHookStateEvent = ((IKDPhoneEvents_OnHookStateEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnHookStateEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnHookStateEvent = ((IKDPhoneEvents_OnHookStateEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnHookStateEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by IKDPhoneEvents_OnCallerIDEvent. It is distinct from OnCalledID
        /// above.
        /// </summary>
        public event IKDPhoneEvents_OnCallerIDEventHandler OnCallerID {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnCallerIDEvent = ((IKDPhoneEvents_OnCallerIDEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnCallerIDEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnCallerIDEvent = ((IKDPhoneEvents_OnCallerIDEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnCallerIDEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by IKDPhoneEvents_OnFaxToneDetectedEvent. It is kept apart from the
        /// general OnToneDetected.
        /// </summary>
        public event IKDPhoneEvents_OnFaxToneDetectedEventHandler OnFaxToneDetected {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnFaxToneDetectedEvent = ((IKDPhoneEvents_OnFaxToneDetectedEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnFaxToneDetectedEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnFaxToneDetectedEvent = ((IKDPhoneEvents_OnFaxToneDetectedEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnFaxToneDetectedEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by IKDPhoneEvents_OnDigitDetectedEvent.
        /// </summary>
        public event IKDPhoneEvents_OnDigitDetectedEventHandler OnDigitDetected {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnDigitDetectedEvent = ((IKDPhoneEvents_OnDigitDetectedEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnDigitDetectedEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnDigitDetectedEvent = ((IKDPhoneEvents_OnDigitDetectedEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnDigitDetectedEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by IKDPhoneEvents_OnBeforeDisconnectEvent.
        /// </summary>
        public event IKDPhoneEvents_OnBeforeDisconnectEventHandler OnBeforeDisconnect {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnBeforeDisconnectEvent = ((IKDPhoneEvents_OnBeforeDisconnectEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnBeforeDisconnectEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnBeforeDisconnectEvent = ((IKDPhoneEvents_OnBeforeDisconnectEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnBeforeDisconnectEvent, value)));
            }
        }
        
        /// <summary>
        /// The default event named in DefaultEventAttribute; its accessors follow the same
        /// synchronized pattern.
        /// </summary>
        public event IKDPhoneEvents_OnLineStateEventHandler OnLineState {
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                this.IKDPhoneEvents_OnLineStateEvent = ((IKDPhoneEvents_OnLineStateEventHandler)(System.Delegate.Combine(this.IKDPhoneEvents_OnLineStateEvent, value)));
            }
            [
            MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                this.IKDPhoneEvents_OnLineStateEvent = ((IKDPhoneEvents_OnLineStateEventHandler)(System.Delegate.Remove(this.IKDPhoneEvents_OnLineStateEvent, value)));
            }
        }
        
        /// <summary>
        /// The string goes in by reference and holds the control's output afterwards. The int
        /// result is the control's own return value, passed back uninterpreted, like every
        /// int-returning method here.
        /// </summary>
        public virtual int ExtPhoneGetDisplay(ref string displayText) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExtPhoneGetDisplay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExtPhoneGetDisplay(ref displayText);
        }
        
        /// <summary>
        /// buttonLampID goes in, and lampMode is written back by the control through the ref
        /// parameter.
        /// </summary>
        public virtual int ExtPhoneGetLamp(int buttonLampID, ref int lampMode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExtPhoneGetLamp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExtPhoneGetLamp(buttonLampID, ref lampMode);
        }
        
        /// <summary>
        /// Both arguments are outputs written back through ref; whatever they held before the call
        /// is passed to the control too.
        /// </summary>
        public virtual int ExtPhoneGetRing(ref int ringMode, ref int volume) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExtPhoneGetRing", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExtPhoneGetRing(ref ringMode, ref volume);
        }
        
        /// <summary>
        /// Row, column and text go straight to the control. Nothing here checks them against
        /// ExtPhoneNumOfDisplayRows or ExtPhoneNumOfDisplayCols, or checks the text length.
        /// </summary>
        public virtual int ExtPhoneSetDisplay(int row, int column, string displayText) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExtPhoneSetDisplay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExtPhoneSetDisplay(row, column, displayText);
        }
        
        public virtual int ExtPhoneSetLamp(int buttonLampID, int lampMode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExtPhoneSetLamp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExtPhoneSetLamp(buttonLampID, lampMode);
        }
        
        /// <summary>
        /// Setter pair of ExtPhoneGetRing, taking the same two values by value.
        /// </summary>
        public virtual int ExtPhoneSetRing(int ringMode, int volume) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExtPhoneSetRing", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExtPhoneSetRing(ringMode, volume);
        }
        
        /// <summary>
        /// identifierType and identifierNumber are passed together, and the resulting ID comes back
        /// in wavePlayID. The wrapper does not read WavePlayID or otherwise combine the two.
        /// </summary>
        public virtual int GetWavePlayIDFrom(TxIdentifierType identifierType, int identifierNumber, ref int wavePlayID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetWavePlayIDFrom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetWavePlayIDFrom(identifierType, identifierNumber, ref wavePlayID);
        }
        
        /// <summary>
        /// Recording-side twin of GetWavePlayIDFrom, writing into waveRecID.
        /// </summary>
        public virtual int GetWaveRecIDFrom(TxIdentifierType identifierType, int identifierNumber, ref int waveRecID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetWaveRecIDFrom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetWaveRecIDFrom(identifierType, identifierNumber, ref waveRecID);
        }
        
        /// <summary>
        /// Unlike most methods here, the bool answer is the return value itself and there is no
        /// separate result code.
        /// </summary>
        public virtual bool IsCallConnected(int callHandle) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsCallConnected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsCallConnected(callHandle);
        }
        
        /// <summary>
        /// Looks up the address for one call handle and writes it into addressID. The AddressID
        /// property is left untouched by the wrapper.
        /// </summary>
        public virtual int GetAddressID(int callHandle, ref int addressID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetAddressID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAddressID(callHandle, ref addressID);
        }
        
        /// <summary>
        /// The count is written into numberOfAddress. The lineID is not validated against
        /// NumberOfLines.
        /// </summary>
        public virtual int GetNumberOfAddresses(int lineID, ref int numberOfAddress) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNumberOfAddresses", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNumberOfAddresses(lineID, ref numberOfAddress);
        }
        
        /// <summary>
        /// Combines a line ID and an address ID and writes the name back by ref.
        /// </summary>
        public virtual int GetAddressName(int lineID, int addressID, ref string addressName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetAddressName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAddressName(lineID, addressID, ref addressName);
        }
        
        /// <summary>
        /// Maps an index to a handle. Pair it with NumberOfActiveCalls to iterate, since no bounds
        /// check happens here.
        /// </summary>
        public virtual int GetCallHandle(int callIndex, ref int callHandle) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetCallHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCallHandle(callIndex, ref callHandle);
        }
        
        /// <summary>
        /// Index-based like GetCallHandle; the state comes back as a TxCallState through ref.
        /// </summary>
        public virtual int GetCallState(int callIndex, ref TxCallState callState) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetCallState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCallState(callIndex, ref callState);
        }
        
        /// <summary>
        /// Takes no arguments and forwards to the control, which decides what monitoring it
        /// cancels.
        /// </summary>
        public virtual int MonitorTonesCancel() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("MonitorTonesCancel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MonitorTonesCancel();
        }
        
        /// <summary>
        /// All five ints are forwarded in order. refNum is the caller's number and is not kept by
        /// the wrapper.
        /// </summary>
        public virtual int MonitorTones(int refNum, int duration, int frequency1, int frequency2, int frequency3) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("MonitorTones", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MonitorTones(refNum, duration, frequency1, frequency2, frequency3);
        }
        
        /// <summary>
        /// Two call handles plus a caller-supplied connection reference number, the same kind of
        /// argument that DialNumber, Answer and PickUp take.
        /// </summary>
        public virtual int CreateConferenceCall(int callA, int callB, int connectionRefNum) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreateConferenceCall", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateConferenceCall(callA, callB, connectionRefNum);
        }

        /// <summary>
        /// Takes two call handles. The Transfer(string) method further down takes a number instead.
        /// </summary>
        public virtual int TransferAToB(int callA, int callB) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("TransferAToB", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TransferAToB(callA, callB);
        }
        
        /// <summary>
        /// Neither this nor Hold takes a call argument; which call they act on is decided by the
        /// control.
        /// </summary>
        public virtual int Unhold() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Unhold", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Unhold();
        }
        
        public virtual int Hold() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Hold", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Hold();
        }
        
        /// <summary>
        /// This, ConsultCallCancel and ConsultCallDialNumber take no consultation handle; the
        /// control tracks the consultation call itself.
        /// </summary>
        public virtual int ConsultCallComplete() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ConsultCallComplete", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConsultCallComplete();
        }
        
        public virtual int ConsultCallCancel() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ConsultCallCancel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConsultCallCancel();
        }
        
        /// <summary>
        /// The mode enum and the number string are forwarded unchanged, with no formatting or digit
        /// check.
        /// </summary>
        public virtual int ConsultCallDialNumber(TxConsultCallMode consultCallMode, string number) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ConsultCallDialNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConsultCallDialNumber(consultCallMode, number);
        }
        
        /// <summary>
        /// The bool is passed straight through.
        /// </summary>
        public virtual int LineReactivate(bool silence) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LineReactivate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LineReactivate(silence);
        }
        
        /// <summary>
        /// root selects the registry hive through TxRegistryKeys, and key and name are passed as
        /// given. The load itself happens in the control for the given lineID.
        /// </summary>
        public virtual int LineConfigLoad(TxRegistryKeys root, string key, string name, int lineID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LineConfigLoad", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LineConfigLoad(root, key, name, lineID);
        }
        
        /// <summary>
        /// ownerWindow is a 32-bit int, so a caller holding an IntPtr window handle must convert it
        /// before the call.
        /// </summary>
        public virtual int LineConfigDialogSave(int ownerWindow, TxRegistryKeys root, string key, string name, int lineID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LineConfigDialogSave", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LineConfigDialogSave(ownerWindow, root, key, name, lineID);
        }
        
        /// <summary>
        /// Takes the line explicitly. The read-only IsActive property has no line argument.
        /// </summary>
        public virtual int LineActive(int lineID, bool active) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LineActive", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LineActive(lineID, active);
        }
        
        /// <summary>
        /// Sets the handset state from a TxMicSpeakerState. HandsetGetState reads it back through
        /// ref.
        /// </summary>
        public virtual int HandsetSetState(TxMicSpeakerState value) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HandsetSetState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HandsetSetState(value);
        }
        
        public virtual int HandsetGetState(ref TxMicSpeakerState value) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HandsetGetState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HandsetGetState(ref value);
        }
        
        /// <summary>
        /// Auxiliary-device twin of HandsetSetState.
        /// </summary>
        public virtual int AuxDevSetState(TxMicSpeakerState value) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AuxDevSetState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AuxDevSetState(value);
        }
        
        public virtual int AuxDevGetState(ref TxMicSpeakerState value) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AuxDevGetState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AuxDevGetState(ref value);
        }
        
        /// <summary>
        /// Capabilities come back as a raw int through ref; the wrapper does not decode them.
        /// </summary>
        public virtual int GetLineCaps(int lineID, ref int lineCaps) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetLineCaps", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLineCaps(lineID, ref lineCaps);
        }
        
        /// <summary>
        /// The handle arrives as an int through ref and is not wrapped or owned by this class.
        /// </summary>
        public virtual int GetCommHandle(ref int commHandle) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetCommHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCommHandle(ref commHandle);
        }
        
        /// <summary>
        /// Shows the control's configuration dialog with an int owner handle, like
        /// LineConfigDialogSave but without the registry arguments.
        /// </summary>
        public virtual int LineConfigDialog(int ownerWindow, int lineID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LineConfigDialog", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LineConfigDialog(ownerWindow, lineID);
        }
        
        public virtual int GetLineName(int lineID, ref string lineName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetLineName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLineName(lineID, ref lineName);
        }
        
        /// <summary>
        /// The digit string is forwarded unchanged; no characters are filtered here.
        /// </summary>
        public virtual int GenerateDTMFDigits(string digits) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GenerateDTMFDigits", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GenerateDTMFDigits(digits);
        }
        
        /// <summary>
        /// Returns the control's string for msgID directly rather than an int code.
        /// </summary>
        public virtual string GetErrorMsg(int msgID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetErrorMsg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetErrorMsg(msgID);
        }
        
        /// <summary>
        /// The enabled flag is forwarded unchanged.
        /// </summary>
        public virtual int Passthrough(bool enabled) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Passthrough", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Passthrough(enabled);
        }
        
        /// <summary>
        /// Takes no call handle, so the control decides what it hangs up.
        /// </summary>
        public virtual int Hangup() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Hangup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Hangup();
        }
        
        /// <summary>
        /// connectionRefNum is forwarded; PickUp and DialNumber take the same kind of argument.
        /// </summary>
        public virtual int Answer(int connectionRefNum) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Answer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Answer(connectionRefNum);
        }
        
        public virtual int PickUp(int connectionRefNum) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PickUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PickUp(connectionRefNum);
        }
        
        /// <summary>
        /// Transfers to a number string, unlike TransferAToB, which takes two call handles.
        /// </summary>
        public virtual int Transfer(string number) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Transfer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Transfer(number);
        }
        
        /// <summary>
        /// The number and the reference number are forwarded as given; the wrapper neither dials
        /// nor formats anything itself.
        /// </summary>
        public virtual int DialNumber(string number, int connectionRefNum) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DialNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DialNumber(number, connectionRefNum);
        }

        /// <summary>
        /// AxHost calls this to hook up events. It reads ocx, so it depends on AttachInterfaces
        /// having set it first.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The multicaster is given this wrapper so that the internal RaiseOn methods are
                // reachable from the sink.
                this.eventMulticaster = new AxKDPhoneEventMulticaster(this);
                // Registers the multicaster on the control's IKDPhoneEvents connection point. If
                // ocx is null or the registration throws, the catch below discards the error. The
                // properties and methods still work, but no events arrive.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(IKDPhoneEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink() {
            try {
                // If CreateSink never assigned cookie, this throws and the catch discards it. The
                // field is not cleared after Disconnect.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        protected override void AttachInterfaces() {
            try {
                // GetOcx returns the underlying COM object. If the cast to IKDPhone fails, the
                // exception is discarded and ocx stays null, so every later member call throws
                // InvalidActiveXStateException.
                this.ocx = ((IKDPhone)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Invokes the handlers with the given sender and data, and does nothing when none are
        /// registered. Handlers run in registration order on the calling thread; an exception from
        /// one skips the rest and propagates to the caller.
        /// </summary>
        internal void RaiseOnOnExtPhoneChanged(object sender, IKDPhoneEvents_OnExtPhoneChangedEvent e) {
            if ((this.IKDPhoneEvents_OnExtPhoneChangedEvent != null)) {
                this.IKDPhoneEvents_OnExtPhoneChangedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-check-then-invoke pattern as RaiseOnOnExtPhoneChanged.
        /// </summary>
        internal void RaiseOnOnToneDetected(object sender, IKDPhoneEvents_OnToneDetectedEvent e) {
            if ((this.IKDPhoneEvents_OnToneDetectedEvent != null)) {
                this.IKDPhoneEvents_OnToneDetectedEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnCallInfo(object sender, IKDPhoneEvents_OnCallInfoEvent e) {
            if ((this.IKDPhoneEvents_OnCallInfoEvent != null)) {
                this.IKDPhoneEvents_OnCallInfoEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Feeds OnCallState only; consultation-call states go through RaiseOnOnConsultCallState.
        /// </summary>
        internal void RaiseOnOnCallState(object sender, IKDPhoneEvents_OnCallStateEvent e) {
            if ((this.IKDPhoneEvents_OnCallStateEvent != null)) {
                this.IKDPhoneEvents_OnCallStateEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnCalledID(object sender, IKDPhoneEvents_OnCalledIDEvent e) {
            if ((this.IKDPhoneEvents_OnCalledIDEvent != null)) {
                this.IKDPhoneEvents_OnCalledIDEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnConsultCallState(object sender, IKDPhoneEvents_OnConsultCallStateEvent e) {
            if ((this.IKDPhoneEvents_OnConsultCallStateEvent != null)) {
                this.IKDPhoneEvents_OnConsultCallStateEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the given EventArgs through; no event-specific data exists for this event.
        /// </summary>
        internal void RaiseOnOnExtDevHandSetChanged(object sender, System.EventArgs e) {
            if ((this.IKDPhoneEvents_OnExtDevHandSetChangedEvent != null)) {
                this.IKDPhoneEvents_OnExtDevHandSetChangedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same as RaiseOnOnExtDevHandSetChanged, for the auxiliary-device event.
        /// </summary>
        internal void RaiseOnOnExtDevAuxChanged(object sender, System.EventArgs e) {
            if ((this.IKDPhoneEvents_OnExtDevAuxChangedEvent != null)) {
                this.IKDPhoneEvents_OnExtDevAuxChangedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern, feeding OnHookState.
        /// </summary>
        internal void RaiseOnOnHookState(object sender, IKDPhoneEvents_OnHookStateEvent e) {
            if ((this.IKDPhoneEvents_OnHookStateEvent != null)) {
                this.IKDPhoneEvents_OnHookStateEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnCallerID(object sender, IKDPhoneEvents_OnCallerIDEvent e) {
            if ((this.IKDPhoneEvents_OnCallerIDEvent != null)) {
                this.IKDPhoneEvents_OnCallerIDEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern, feeding OnFaxToneDetected, which is separate from RaiseOnOnToneDetected.
        /// </summary>
        internal void RaiseOnOnFaxToneDetected(object sender, IKDPhoneEvents_OnFaxToneDetectedEvent e) {
            if ((this.IKDPhoneEvents_OnFaxToneDetectedEvent != null)) {
                this.IKDPhoneEvents_OnFaxToneDetectedEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnDigitDetected(object sender, IKDPhoneEvents_OnDigitDetectedEvent e) {
            if ((this.IKDPhoneEvents_OnDigitDetectedEvent != null)) {
                this.IKDPhoneEvents_OnDigitDetectedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern. Handlers run before this call returns to its caller.
        /// </summary>
        internal void RaiseOnOnBeforeDisconnect(object sender, IKDPhoneEvents_OnBeforeDisconnectEvent e) {
            if ((this.IKDPhoneEvents_OnBeforeDisconnectEvent != null)) {
                this.IKDPhoneEvents_OnBeforeDisconnectEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern, feeding OnLineState, the designer's default event.
        /// </summary>
        internal void RaiseOnOnLineState(object sender, IKDPhoneEvents_OnLineStateEvent e) {
            if ((this.IKDPhoneEvents_OnLineStateEvent != null)) {
                this.IKDPhoneEvents_OnLineStateEvent(sender, e);
            }
        }
    }
}
