/*
 * Declares the managed wrapper for a telephony COM coclass and sets assembly-wide interop and
 * security attributes. ComVisible(false) hides the assembly's types from COM clients unless a type
 * opts back in, and SecurityTransparent makes all of its code security-transparent. The class
 * keeps no managed state: the runtime supplies every extern method and property accessor,
 * forwarding it by DispId to the COM object created from the class GUID. Most methods return an
 * int and hand further results back through ref parameters marked In and Out; the caller must
 * initialise these, and they are overwritten on return. Ints such as ConnectionRefNum, CallA,
 * CallB, CallIndex and CallHandle carry call identities from one call to the next. The events at
 * the end attach to the IKDPhoneEvents source interface.
 */
[assembly: System.Runtime.InteropServices.ComVisibleAttribute(false)]
[assembly: System.Security.SecurityTransparentAttribute()]
namespace DorroNo
{
    /// <summary>
    /// Same creation path as the two wrapper classes in DorroNo1.cs: new KDPhoneClass()
    /// instantiates the coclass with this GUID. The flags mark it as creatable, licensed and a
    /// control, and ClassInterfaceType.None routes calls through the implemented interfaces only.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8828DB86-DD38-4932-932D-B6A1B0B92F92")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("DorroNo.IKDPhoneEvents")]
    public class KDPhoneClass : DorroNo.IKDPhone, DorroNo.KDPhone, DorroNo.IKDPhoneEvents_Event
    {
        /// <summary>
        /// Number is a BSTR and ConnectionRefNum an int supplied by the caller. PickUp, Answer and
        /// CreateConferenceCall take a ConnectionRefNum of the same type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern int DialNumber([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number, [System.Runtime.InteropServices.InAttribute()] int ConnectionRefNum);
        
        /// <summary>
        /// Takes only the target number and no call identifier, unlike TransferAToB, which names
        /// two calls by the ints CallA and CallB.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int Transfer([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern int PickUp([System.Runtime.InteropServices.InAttribute()] int ConnectionRefNum);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern int Answer([System.Runtime.InteropServices.InAttribute()] int ConnectionRefNum);
        
        /// <summary>
        /// Takes no argument, so it works only on state the server already holds for this object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern int Hangup();
        
        /// <summary>
        /// bool parameters here carry no MarshalAs, so the COM interop default VARIANT_BOOL form
        /// applies: true crosses as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int Passthrough([System.Runtime.InteropServices.InAttribute()] bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetErrorMsg([System.Runtime.InteropServices.InAttribute()] int MsgID);
        
        /// <summary>
        /// Digits is a single BSTR, so the whole digit string reaches the server in one call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern int GenerateDTMFDigits([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Digits);
        
        /// <summary>
        /// LineID is input only. LineName is In and Out, so the caller's current string is sent and
        /// replaced on return. GetLineCaps and GetNumberOfAddresses follow the same int-in, ref-out
        /// pattern with an int result slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern int GetLineName([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string LineName);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern int LineConfigDialog([System.Runtime.InteropServices.InAttribute()] int OwnerWindow, [System.Runtime.InteropServices.InAttribute()] int LineID);
        
        /// <summary>
        /// The only result is the int written into CommHandle through the ref argument; the wrapper
        /// does nothing further with it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern int GetCommHandle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int CommHandle);
        
        /// <summary>
        /// Holds DispId 1 although it is declared after members numbered 2 to 13. The ids come from
        /// the type library and must stay as they are, whatever the order of declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int GetLineCaps([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int LineCaps);
        
        /// <summary>
        /// AuxDevGetState/AuxDevSetState and HandsetGetState/HandsetSetState each pair a ref read
        /// with a by-value write of the same TxMicSpeakerState type. A value read from a getter can
        /// therefore be passed straight to the matching setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern int AuxDevGetState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref DorroNo.TxMicSpeakerState Value);
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern int AuxDevSetState([System.Runtime.InteropServices.InAttribute()] DorroNo.TxMicSpeakerState Value);
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern int HandsetGetState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref DorroNo.TxMicSpeakerState Value);
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern int HandsetSetState([System.Runtime.InteropServices.InAttribute()] DorroNo.TxMicSpeakerState Value);
        
        /// <summary>
        /// Takes a LineID and a bool by value; the read-only IsActive property below reports a
        /// separate bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern int LineActive([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.InAttribute()] bool Active);
        
        /// <summary>
        /// LineConfigDialogSave and LineConfigLoad share the same TxRegistryKeys root, Key and Name
        /// (both BSTRs) and LineID. The save call also takes an int OwnerWindow, which the load
        /// call lacks.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern int LineConfigDialogSave([System.Runtime.InteropServices.InAttribute()] int OwnerWindow, [System.Runtime.InteropServices.InAttribute()] DorroNo.TxRegistryKeys Root, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int LineID);
        
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern int LineConfigLoad([System.Runtime.InteropServices.InAttribute()] DorroNo.TxRegistryKeys Root, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int LineID);
        
        /// <summary>
        /// Takes only the bool Silence and no line identifier, so it works on the line state the
        /// server already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        public virtual extern int LineReactivate([System.Runtime.InteropServices.InAttribute()] bool Silence);
        
        /// <summary>
        /// The mode comes from the TxConsultCallMode enum and the number is a BSTR.
        /// ConsultCallCancel and ConsultCallComplete take no arguments and work on server-held
        /// state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        public virtual extern int ConsultCallDialNumber([System.Runtime.InteropServices.InAttribute()] DorroNo.TxConsultCallMode ConsultCallMode, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number);
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual extern int ConsultCallCancel();
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern int ConsultCallComplete();
        
        /// <summary>
        /// Hold and Unhold take no call argument, unlike TransferAToB and CreateConferenceCall,
        /// which name their calls explicitly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        public virtual extern int Hold();
        
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        public virtual extern int Unhold();
        
        /// <summary>
        /// CallA and CallB are ints passed by value. CreateConferenceCall takes the same pair plus
        /// a ConnectionRefNum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(207)]
        public virtual extern int TransferAToB([System.Runtime.InteropServices.InAttribute()] int CallA, [System.Runtime.InteropServices.InAttribute()] int CallB);
        
        [System.Runtime.InteropServices.DispIdAttribute(208)]
        public virtual extern int CreateConferenceCall([System.Runtime.InteropServices.InAttribute()] int CallA, [System.Runtime.InteropServices.InAttribute()] int CallB, [System.Runtime.InteropServices.InAttribute()] int ConnectionRefNum);
        
        /// <summary>
        /// All five arguments are ints passed by value; the wrapper applies no range or unit
        /// checks, so the values reach the server as given. MonitorTonesCancel takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(209)]
        public virtual extern int MonitorTones([System.Runtime.InteropServices.InAttribute()] int RefNum, [System.Runtime.InteropServices.InAttribute()] int Duration, [System.Runtime.InteropServices.InAttribute()] int Frequency1, [System.Runtime.InteropServices.InAttribute()] int Frequency2, [System.Runtime.InteropServices.InAttribute()] int Frequency3);
        
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        public virtual extern int MonitorTonesCancel();
        
        /// <summary>
        /// CallIndex selects the call, and the state comes back through a ref TxCallState.
        /// GetCallHandle takes the same CallIndex and writes an int handle, the same type that
        /// GetAddressID and IsCallConnected accept as CallHandle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(211)]
        public virtual extern int GetCallState([System.Runtime.InteropServices.InAttribute()] int CallIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref DorroNo.TxCallState CallState);
        
        [System.Runtime.InteropServices.DispIdAttribute(212)]
        public virtual extern int GetCallHandle([System.Runtime.InteropServices.InAttribute()] int CallIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int CallHandle);
        
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        public virtual extern int GetAddressName([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.InAttribute()] int AddressID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string AddressName);
        
        [System.Runtime.InteropServices.DispIdAttribute(214)]
        public virtual extern int GetNumberOfAddresses([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int NumberOfAddress);
        
        /// <summary>
        /// CallHandle is input only; the address id comes back through the ref int, which must be
        /// assigned before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(219)]
        public virtual extern int GetAddressID([System.Runtime.InteropServices.InAttribute()] int CallHandle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int AddressID);
        
        /// <summary>
        /// Returns a bool directly. With no MarshalAs on the return value, the default VARIANT_BOOL
        /// conversion applies.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(220)]
        public virtual extern bool IsCallConnected([System.Runtime.InteropServices.InAttribute()] int CallHandle);
        
        /// <summary>
        /// GetWaveRecIDFrom and GetWavePlayIDFrom both take a TxIdentifierType enum and an int
        /// number, and write the resulting id into a ref int. The WaveRecID and WavePlayID
        /// properties below are read-only ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        public virtual extern int GetWaveRecIDFrom([System.Runtime.InteropServices.InAttribute()] DorroNo.TxIdentifierType IdentifierType, [System.Runtime.InteropServices.InAttribute()] int IdentifierNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int WaveRecID);
        
        [System.Runtime.InteropServices.DispIdAttribute(221)]
        public virtual extern int GetWavePlayIDFrom([System.Runtime.InteropServices.InAttribute()] DorroNo.TxIdentifierType IdentifierType, [System.Runtime.InteropServices.InAttribute()] int IdentifierNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int WavePlayID);
        
        /// <summary>
        /// Each ExtPhone setter has a getter at DispIds 224 to 226: SetRing with GetRing, SetLamp
        /// with GetLamp, SetDisplay with GetDisplay. The read-only ExtPhoneNumOf properties take
        /// DispIds 227 to 230.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(218)]
        public virtual extern int ExtPhoneSetRing([System.Runtime.InteropServices.InAttribute()] int RingMode, [System.Runtime.InteropServices.InAttribute()] int Volume);
        
        [System.Runtime.InteropServices.DispIdAttribute(222)]
        public virtual extern int ExtPhoneSetLamp([System.Runtime.InteropServices.InAttribute()] int ButtonLampID, [System.Runtime.InteropServices.InAttribute()] int LampMode);
        
        /// <summary>
        /// Row, Column and DisplayText go to the server unchecked. ExtPhoneNumOfDisplayRows and
        /// ExtPhoneNumOfDisplayCols report ints, but this method does not compare its arguments
        /// with them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(223)]
        public virtual extern int ExtPhoneSetDisplay([System.Runtime.InteropServices.InAttribute()] int Row, [System.Runtime.InteropServices.InAttribute()] int Column, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DisplayText);
        
        /// <summary>
        /// RingMode and Volume are both In and Out, so two values come back from one call; both
        /// variables must be assigned before calling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(224)]
        public virtual extern int ExtPhoneGetRing([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int RingMode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Volume);
        
        /// <summary>
        /// ButtonLampID is input only; LampMode is sent and then overwritten with the server's
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(225)]
        public virtual extern int ExtPhoneGetLamp([System.Runtime.InteropServices.InAttribute()] int ButtonLampID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int LampMode);
        
        /// <summary>
        /// DisplayText is the only argument and is In and Out, so the text comes back in the
        /// caller's variable rather than as the return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(226)]
        public virtual extern int ExtPhoneGetDisplay([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string DisplayText);
        
        /// <summary>
        /// InternalCall on each accessor tells the runtime to supply the body itself; for this
        /// ComImport class, that body forwards the get or set to the COM object under DispId 217.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(217)]
        public virtual extern int AddressID { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern bool AutoDisconnect { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern int AuxDevMicGain { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern int AuxDevSpeakerVolume { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Readable and writable, unlike LineHandle and LineID below, which have only getters. The
        /// int stored here has the same type that GetCallHandle writes out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        public virtual extern int CallHandle { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Read-only int; KDSerialPortClass also declares a read-only ControlLink int, and its Open
        /// method takes int arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern int ControlLink { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// CurrentLinePrivilege and CurrentMediaMode are read-only and share their enum types with
        /// the settable LinePrivilege and MediaMode, so a current value can be compared directly
        /// with the configured one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        public virtual extern TxLinePrivilege CurrentLinePrivilege { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        public virtual extern TxMediaMode CurrentMediaMode { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// The four ExtPhoneNumOf properties are read-only ints with getters only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(230)]
        public virtual extern int ExtPhoneNumOfDisplayCols { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(229)]
        public virtual extern int ExtPhoneNumOfDisplayRows { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(228)]
        public virtual extern int ExtPhoneNumOfLamps { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(227)]
        public virtual extern int ExtPhoneNumOfRings { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// The gain and volume properties for the handset and auxiliary device are plain ints with
        /// no managed range check, so the server decides which values it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern int HandsetMicGain { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern int HandsetSpeakerVolume { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Readable and writable int with no managed validation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(216)]
        public virtual extern int InitialRingNumber { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern bool IsActive { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern bool IsConnected { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// No MarshalAs is given, so the COM default BSTR form applies, matching the strings marked
        /// BStr elsewhere in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern string LicenseKey { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern string LicenseName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern int LineHandle { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern int LineID { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Settable and typed by TxLinePrivilege; MediaMode below is settable and typed by
        /// TxMediaMode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern TxLinePrivilege LinePrivilege { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern TxMediaMode MediaMode { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// ModemSpeakerMode and ModemSpeakerVolume use different enum types, so a value of one
        /// cannot be assigned to the other without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern TxModemSpeakerMode ModemSpeakerMode { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern TxModemSpeakerVolume ModemSpeakerVolume { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Read-only int; GetCallState and GetCallHandle take a CallIndex of the same type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(215)]
        public virtual extern int NumberOfActiveCalls { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Read-only int; the LineID parameters of GetLineName, GetLineCaps, LineActive and the
        /// config methods are ints as well.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern int NumberOfLines { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern bool ShowModemIcon { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Readable and writable int passed to the server unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        public virtual extern int TimeOut { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual extern string Version { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Readable and writable bool, marshalled in the default VARIANT_BOOL form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern bool WaitForDialTone { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern int WavePlayID { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern int WaveRecID { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        // Events of the source interface, raised through IKDPhoneEvents_EventProvider.
        public virtual extern event IKDPhoneEvents_OnExtPhoneChangedEventHandler OnExtPhoneChanged;
        /// <summary>
        /// Adding the first handler to any event hooks a sink to IKDPhoneEvents through the event
        /// provider, and removing the handlers releases it. Until a handler is attached, no event
        /// reaches managed code.
        /// </summary>
        public virtual extern event IKDPhoneEvents_OnToneDetectedEventHandler OnToneDetected;
        public virtual extern event IKDPhoneEvents_OnCallInfoEventHandler OnCallInfo;
        /// <summary>
        /// Each event uses its own delegate type, so a handler written for one event cannot be
        /// attached to another.
        /// </summary>
        public virtual extern event IKDPhoneEvents_OnCallStateEventHandler OnCallState;
        public virtual extern event IKDPhoneEvents_OnCalledIDEventHandler OnCalledID;
        public virtual extern event IKDPhoneEvents_OnConsultCallStateEventHandler OnConsultCallState;
        public virtual extern event IKDPhoneEvents_OnExtDevHandSetChangedEventHandler OnExtDevHandSetChanged;
        public virtual extern event IKDPhoneEvents_OnExtDevAuxChangedEventHandler OnExtDevAuxChanged;
        public virtual extern event IKDPhoneEvents_OnHookStateEventHandler OnHookState;
        public virtual extern event IKDPhoneEvents_OnCallerIDEventHandler OnCallerID;
        public virtual extern event IKDPhoneEvents_OnFaxToneDetectedEventHandler OnFaxToneDetected;
        public virtual extern event IKDPhoneEvents_OnDigitDetectedEventHandler OnDigitDetected;
        public virtual extern event IKDPhoneEvents_OnBeforeDisconnectEventHandler OnBeforeDisconnect;
        public virtual extern event IKDPhoneEvents_OnLineStateEventHandler OnLineState;
    }
}
