/*
 * Declares the managed side of a set of COM automation objects for serial-port I/O, text-to-speech
 * and wave playback and recording, plus delegate types for their events. Nothing here has a body:
 * each interface is marked ComImport, so the runtime wraps an existing COM object and forwards
 * each call to it, either through the vtable slot fixed by declaration order or through IDispatch
 * by DispId. The ...Events interfaces describe callbacks that the COM object makes into a sink,
 * and each delegate repeats one callback's parameter list so a sink can forward the call to
 * managed handlers. Values cross the boundary as BSTR strings, VARIANTs, enums and 32-bit
 * integers.
 */
namespace DorroNo {
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    // TypeLib Event Delegates
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDPhoneEvents_OnConsultCallStateEventHandler([System.Runtime.InteropServices.In] DorroNo.TxConsultCallState CallState, [System.Runtime.InteropServices.In] int Param1, [System.Runtime.InteropServices.In] int ConsultCallHandle, [System.Runtime.InteropServices.In] int PrimaryCallHandle);

    /// <summary>
    /// ComVisible(false) hides these delegate types from COM, so they are only for managed
    /// subscribers. This handler receives the digit as a string alongside the int handle of the
    /// call it belongs to.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDPhoneEvents_OnDigitDetectedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Digit, [System.Runtime.InteropServices.In] int CallHandle);

    /// <summary>
    /// Takes no parameters, as does the next handler, so the notification tells a subscriber only
    /// that something changed, not what it changed to.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDPhoneEvents_OnExtDevAuxChangedEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDPhoneEvents_OnExtDevHandSetChangedEventHandler();

    /// <summary>
    /// The new state arrives as a TxExtPhoneState enum value, which crosses the boundary as its
    /// underlying integer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDPhoneEvents_OnExtPhoneChangedEventHandler([System.Runtime.InteropServices.In] DorroNo.TxExtPhoneState ExtPhoneState);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDPhoneEvents_OnFaxToneDetectedEventHandler([System.Runtime.InteropServices.In] int CallHandle);

    /// <summary>
    /// The whole payload is a single flag.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDPhoneEvents_OnHookStateEventHandler([System.Runtime.InteropServices.In] bool OnHook);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDPhoneEvents_OnLineStateEventHandler([System.Runtime.InteropServices.In] DorroNo.TxLineState LineState, [System.Runtime.InteropServices.In] int Param1);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDPhoneEvents_OnToneDetectedEventHandler([System.Runtime.InteropServices.In] int RefNum, [System.Runtime.InteropServices.In] int CallHandle);

    /// <summary>
    /// Repeats the parameter list of IKDSerialPortEvents.OnPortState, so a sink can pass the enum
    /// and Param1 straight through.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDSerialPortEvents_OnPortStateEventHandler([System.Runtime.InteropServices.In] DorroNo.TxPortState PortState, [System.Runtime.InteropServices.In] int Param1);

    /// <summary>
    /// Repeats IKDSerialPortEvents.OnReceiveData. DisplayHandle is by reference, so any value a
    /// handler assigns is visible to the caller after invocation. With several handlers attached,
    /// each one sees the value left by the one before it, and the last assignment is the one that
    /// remains.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDSerialPortEvents_OnReceiveDataEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.In] int DataSize, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int DisplayHandle);

    /// <summary>
    /// Repeats IKDSerialPortEvents.OnReceiveDataMem. Here the received bytes are described by an
    /// address and a length, both 32-bit ints, rather than by a VARIANT as in the handler above.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDSerialPortEvents_OnReceiveDataMemEventHandler([System.Runtime.InteropServices.In] int DataPointer, [System.Runtime.InteropServices.In] int DataSize);

    /// <summary>
    /// Repeats IKDSerialPortEvents.OnTimer, which carries no data.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDSerialPortEvents_OnTimerEventHandler();

    /// <summary>
    /// Repeats IKDSpeakEvents.OnSpeakState: a TxSpeakState value plus one string parameter
    /// marshaled as a BSTR.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IKDSpeakEvents_OnSpeakStateEventHandler([System.Runtime.InteropServices.In] DorroNo.TxSpeakState SpeakState, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StrParam1);

    /// <summary>
    /// The Guid is the IID the runtime passes to QueryInterface when a COM object is cast to this
    /// interface, so it must match the COM side exactly. TypeLibType 4160 is FDispatchable plus
    /// FDual, and with no InterfaceType attribute the interface is treated as dual. Early-bound
    /// calls use vtable slots in declaration order, so members must not be reordered, inserted or
    /// removed. Late-bound calls go by DispId and do not depend on order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("7FA3A630-8C43-48E4-B1B9-F207AA1190F8")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IKDSerialPort {
        /// <summary>
        /// KDPhoneControl is passed as a plain int, so whatever it identifies crosses as a 32-bit
        /// value rather than as an object reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        
int Open([System.Runtime.InteropServices.In] int KDPhoneControl, [System.Runtime.InteropServices.In] int RefNum) ;
        /// <summary>
        /// Declared void, so no status value comes back. Because the signature is not PreserveSig,
        /// a failing HRESULT from the COM side is raised as a COMException instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        
void Close() ;
        /// <summary>
        /// The runtime allocates a BSTR copy of Str for the call and frees it afterwards. Under COM
        /// convention the callee does not own an [in] BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        
int SendString([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str) ;
        /// <summary>
        /// Response, ResponseID and WaitResult are in/out, so the caller's current values are sent
        /// in and the variables are overwritten with whatever the COM side writes back. MaxWaitTime
        /// is input only. For Response the runtime passes the current string as a BSTR and builds a
        /// new managed string from the one returned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        
int WaitResponse([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Response, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int ResponseID, [System.Runtime.InteropServices.In] int MaxWaitTime, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref DorroNo.TxWaitResult WaitResult) ;
        /// <summary>
        /// Both flags travel as VARIANT_BOOL, the default for bool in COM interfaces, so true
        /// crosses as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        
int FlushBuffers([System.Runtime.InteropServices.In] bool InBuf, [System.Runtime.InteropServices.In] bool OutBuf) ;
        [System.Runtime.InteropServices.DispId(7)]
        
int OutFreeSpace() ;
        [System.Runtime.InteropServices.DispId(8)]
        
void TimerRestart() ;
        /// <summary>
        /// The returned BSTR is copied into a managed string, and the runtime then frees the native
        /// one. Callers never handle its lifetime.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string GetErrorMsg([System.Runtime.InteropServices.In] int MsgID) ;
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, whose type comes
        /// from the object's runtime type. For example, a byte[] becomes a SAFEARRAY of unsigned
        /// bytes. DataSize is sent separately from the VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(39)]
        
int SendData([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.In] int DataSize) ;
        /// <summary>
        /// Data is wrapped in a VARIANT the same way as in SendData, and StartPos and CaseSensitive
        /// travel as int and VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        
int BufferInFindData([System.Runtime.InteropServices.In] int StartPos, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.In] int DataSize, [System.Runtime.InteropServices.In] bool CaseSensitive) ;
        [System.Runtime.InteropServices.DispId(41)]
        
int BufferInFindString([System.Runtime.InteropServices.In] int StartPos, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str, [System.Runtime.InteropServices.In] bool CaseSensitive) ;
        [System.Runtime.InteropServices.DispId(42)]
        
void BufferInFlush() ;
        /// <summary>
        /// The slice is given by two int positions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(43)]
        
int BufferInRemoveSlice([System.Runtime.InteropServices.In] int PosBegin, [System.Runtime.InteropServices.In] int PosEnd) ;
        /// <summary>
        /// DispId 4 is declared after DispId 43 because DispIds need not follow declaration order.
        /// Moving this member would change its vtable slot but not its DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        
byte BufferInGetByte([System.Runtime.InteropServices.In] int Position) ;
        /// <summary>
        /// ResponseID is the key that EnableResponse, DisableResponse and DeleteResponse also take,
        /// and the same kind of value WaitResponse writes to its ResponseID output.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        
int AddResponse([System.Runtime.InteropServices.In] int ResponseID, [System.Runtime.InteropServices.In] int MaxSize, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Delimiter, [System.Runtime.InteropServices.In] bool CaseSensitive) ;
        [System.Runtime.InteropServices.DispId(18)]
        
void EnableResponse([System.Runtime.InteropServices.In] int ResponseID) ;
        [System.Runtime.InteropServices.DispId(19)]
        
void DisableResponse([System.Runtime.InteropServices.In] int ResponseID) ;
        [System.Runtime.InteropServices.DispId(20)]
        
void DeleteResponse([System.Runtime.InteropServices.In] int ResponseID) ;
        /// <summary>
        /// Has no parameters and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        
void AbortWaitResponse() ;
        /// <summary>
        /// Same parameter shape as BufferInFindString.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        
int BufferInFindUNICODEString([System.Runtime.InteropServices.In] int StartPos, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str, [System.Runtime.InteropServices.In] bool CaseSensitive) ;
        [System.Runtime.InteropServices.DispId(23)]
        
int SendUNICODEString([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str) ;
        [System.Runtime.InteropServices.DispId(24)]
        
void BufferInAppendData([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.In] int DataSize) ;
        /// <summary>
        /// Same search inputs as BufferInFindData, but the data is given as a 32-bit address and a
        /// size instead of a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        
int BufferInFindDataPointer([System.Runtime.InteropServices.In] int StartPos, [System.Runtime.InteropServices.In] int DataPointer, [System.Runtime.InteropServices.In] int DataSize, [System.Runtime.InteropServices.In] bool CaseSensitive) ;
        /// <summary>
        /// Appends from an address and a size, the pointer counterpart of BufferInAppendData.
        /// </summary>
        [System.Runtime.InteropServices.DispId(202)]
        
void BufferInAppendDataPointer([System.Runtime.InteropServices.In] int DataPointer, [System.Runtime.InteropServices.In] int DataSize) ;
        /// <summary>
        /// Get-only, so it has a propget slot but no propput.
        /// </summary>
        [System.Runtime.InteropServices.DispId(203)]
        int BufferInDataPointer { get; }
        
        /// <summary>
        /// A get/set property takes two vtable slots, getter then setter, in declaration order, and
        /// both share the one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(48)]
        bool BufferInEnabled { get; set; }
        
        [System.Runtime.InteropServices.DispId(44)]
        int BufferInSize { get; set; }
        
        [System.Runtime.InteropServices.DispId(47)]
        int BufferInUsed { get; }
        
        /// <summary>
        /// Read-only int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(57)]
        int ControlLink { get; }
        
        /// <summary>
        /// Enum-typed property, marshaled as the enum's underlying integer in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(56)]
        TxDataReceiveAs DataReceiveAs { get; set; }
        
        [System.Runtime.InteropServices.DispId(14)]
        bool IsOpened { get; }
        
        /// <summary>
        /// A string property with no MarshalAs attribute defaults to BSTR in a COM interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(37)]
        string LicenseKey { get; set; }
        
        [System.Runtime.InteropServices.DispId(38)]
        string LicenseName { get; set; }
        
        /// <summary>
        /// The seven Manual* properties each take a Tx* enum value, which crosses as its underlying
        /// integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        TxBaudRate ManualBaudRate { get; set; }
        
        [System.Runtime.InteropServices.DispId(51)]
        TxDataBits ManualDataBits { get; set; }
        
        [System.Runtime.InteropServices.DispId(54)]
        TxHwFlowControl ManualHardwareFlow { get; set; }
        
        [System.Runtime.InteropServices.DispId(53)]
        TxParity ManualParity { get; set; }
        
        [System.Runtime.InteropServices.DispId(49)]
        TxPortNumber ManualPort { get; set; }
        
        [System.Runtime.InteropServices.DispId(55)]
        TxSwFlowControl ManualSoftwareFlow { get; set; }
        
        [System.Runtime.InteropServices.DispId(52)]
        TxStopBits ManualStopBits { get; set; }
        
        /// <summary>
        /// Both size limits are plain ints with get and set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        int MaxReceiveSize { get; set; }
        
        [System.Runtime.InteropServices.DispId(10)]
        int MaxSendSize { get; set; }
        
        [System.Runtime.InteropServices.DispId(11)]
        bool MonitorReceiveData { get; set; }
        
        /// <summary>
        /// TimerEnabled and TimerInterval sit next to TimerRestart and the OnTimer callback in the
        /// events interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        bool TimerEnabled { get; set; }
        
        [System.Runtime.InteropServices.DispId(13)]
        int TimerInterval { get; set; }
        
        /// <summary>
        /// Unlike most version properties, this one declares a setter as well as a getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        string Version { get; set; }
    }

    /// <summary>
    /// Dual interface like IKDSerialPort: the Guid is its IID, and declaration order fixes vtable
    /// slots, so members must stay in this order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("96D05ABE-B89C-4119-9428-C0C3803F2F84")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IKDSpeak {
        /// <summary>
        /// DeviceID is an int and Text is marshaled as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        
int Speak([System.Runtime.InteropServices.In] int DeviceID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text) ;
        [System.Runtime.InteropServices.DispId(2)]
        
void SpeakStop() ;
        [System.Runtime.InteropServices.DispId(3)]
        
int SpeakPause() ;
        [System.Runtime.InteropServices.DispId(4)]
        
int SpeakContinue() ;
        /// <summary>
        /// Declared as a method, not a property, and returns TxSpeakingState, which is a different
        /// enum from the TxSpeakState that OnSpeakState delivers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        
DorroNo.TxSpeakingState SpeakState() ;
        /// <summary>
        /// Name is in/out, so the caller's string goes in and is replaced by the BSTR the COM side
        /// returns. The int return value is separate from it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        
int GetVoiceName([System.Runtime.InteropServices.In] int VoiceID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Name) ;
        [System.Runtime.InteropServices.DispId(11)]
        
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string GetErrorMsg([System.Runtime.InteropServices.In] int MsgID) ;
        /// <summary>
        /// Both the return value and Aborted are VARIANT_BOOL at the boundary. Aborted is in/out,
        /// so the caller's variable is overwritten.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        
bool SpeakWaitUntilDone([System.Runtime.InteropServices.In] int TimeOut, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Aborted) ;
        /// <summary>
        /// The answer comes back through the in/out Supported flag, separately from the int return
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        
int IsSpeakConfigDialogSupported([System.Runtime.InteropServices.In] DorroNo.TxTypeOfDlg TypeOfDlg, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Supported) ;
        /// <summary>
        /// OwnerWindow is a plain int, and TypeOfDlg is the same enum IsSpeakConfigDialogSupported
        /// takes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        
int SpeakConfigDialog([System.Runtime.InteropServices.In] int OwnerWindow, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [System.Runtime.InteropServices.In] DorroNo.TxTypeOfDlg TypeOfDlg) ;
        /// <summary>
        /// IKDVoice declares a method with the same name and parameters under DispId 8. DispIds are
        /// scoped to each interface, so the two do not collide.
        /// </summary>
        [System.Runtime.InteropServices.DispId(202)]
        
int PlayGetDevName([System.Runtime.InteropServices.In] int DevID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Name) ;
    }

    /// <summary>
    /// InterfaceType 2 makes this a pure dispinterface, and TypeLibType 4096 is FDispatchable. The
    /// COM source calls the sink through IDispatch::Invoke by DispId, so here the DispIds, not the
    /// declaration order, must match the COM side.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((short)4096)]
    [System.Runtime.InteropServices.Guid("3F473812-BEDA-4130-8B56-BFFF67341489")]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    public interface IKDSerialPortEvents {
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.InteropServices.PreserveSig()]
        void OnTimer() ;
        /// <summary>
        /// Data arrives as a VARIANT converted to object, and DisplayHandle is in/out, so a sink
        /// can write a value back to the caller. The delegate
        /// IKDSerialPortEvents_OnReceiveDataEventHandler mirrors this signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.InteropServices.PreserveSig()]
        void OnReceiveData([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.In] int DataSize, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int DisplayHandle) ;
        /// <summary>
        /// Matched by IKDSerialPortEvents_OnPortStateEventHandler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        
void OnPortState([System.Runtime.InteropServices.In] DorroNo.TxPortState PortState, [System.Runtime.InteropServices.In] int Param1) ;
        /// <summary>
        /// The received bytes are described by a 32-bit address and a size, matching
        /// IKDSerialPortEvents_OnReceiveDataMemEventHandler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(202)]
        
void OnReceiveDataMem([System.Runtime.InteropServices.In] int DataPointer, [System.Runtime.InteropServices.In] int DataSize) ;
    }

    /// <summary>
    /// A pure dispinterface like IKDSerialPortEvents, so the sink is reached through IDispatch by
    /// DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((short)4096)]
    [System.Runtime.InteropServices.Guid("0267DCEB-14D3-4E63-AA68-41AF7CD5930A")]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    public interface IKDSpeakEvents {
        /// <summary>
        /// Matched by IKDSpeakEvents_OnSpeakStateEventHandler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.InteropServices.PreserveSig()]
        void OnSpeakState([System.Runtime.InteropServices.In] DorroNo.TxSpeakState SpeakState, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StrParam1) ;
    }

    /// <summary>
    /// Dual interface with its own IID. Declaration order fixes vtable slots, and DispIds run out
    /// of order here as well.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("59F6468D-1968-4CD1-B943-99C8205DDAC8")]
    public interface IKDVoice {
        /// <summary>
        /// StartPosition and EndPosition are plain ints passed with the file name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        
int Play([System.Runtime.InteropServices.In] int DeviceID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PlayFileName, [System.Runtime.InteropServices.In] int StartPosition, [System.Runtime.InteropServices.In] int EndPosition) ;
        [System.Runtime.InteropServices.DispId(3)]
        
int Rec([System.Runtime.InteropServices.In] int DeviceID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RecFileName) ;
        [System.Runtime.InteropServices.DispId(4)]
        
void PlayStop() ;
        [System.Runtime.InteropServices.DispId(5)]
        
void RecStop() ;
        [System.Runtime.InteropServices.DispId(6)]
        
int PlayPause() ;
        [System.Runtime.InteropServices.DispId(7)]
        
int PlayContinue() ;
        /// <summary>
        /// Name is in/out and comes back as a new string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        
int PlayGetDevName([System.Runtime.InteropServices.In] int DevID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Name) ;
        [System.Runtime.InteropServices.DispId(9)]
        
int RecPause() ;
        [System.Runtime.InteropServices.DispId(10)]
        
int RecContinue() ;
        [System.Runtime.InteropServices.DispId(11)]
        
int RecGetDevName([System.Runtime.InteropServices.In] int DevID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Name) ;
        /// <summary>
        /// All four format outputs are in/out, so the caller's initial values are sent too and then
        /// overwritten with what the COM side returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        
int ValidateFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int WaveDataSize, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int SamplesPerSec, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int BitsPerSample, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Channels) ;
        [System.Runtime.InteropServices.DispId(13)]
        
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string GetErrorMsg([System.Runtime.InteropServices.In] int MsgID) ;
        /// <summary>
        /// Takes the same sample rate, bits and channels that ValidateFile and MemoryGetInfo
        /// return, so their outputs can be passed straight in along with a byte position and an int
        /// Fmt.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string FmtByteToTime([System.Runtime.InteropServices.In] int SamplesPerSec, [System.Runtime.InteropServices.In] int BitsPerSample, [System.Runtime.InteropServices.In] int Channels, [System.Runtime.InteropServices.In] int BytePosition, [System.Runtime.InteropServices.In] int Fmt) ;
        /// <summary>
        /// Several file names travel in one BSTR, and TotalBytes is written back through the in/out
        /// reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        
int PlayMultipleFiles([System.Runtime.InteropServices.In] int DeviceID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PlayFileNames, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int TotalBytes) ;
        [System.Runtime.InteropServices.DispId(202)]
        
int ListenStart([System.Runtime.InteropServices.In] int DeviceID) ;
        [System.Runtime.InteropServices.DispId(203)]
        
void ListenStop() ;
        /// <summary>
        /// The wave data is given by a 32-bit MemoryPointer and MemorySize, plus the same device
        /// and position arguments as Play.
        /// </summary>
        [System.Runtime.InteropServices.DispId(205)]
        
int MemoryPlay([System.Runtime.InteropServices.In] int MemoryPointer, [System.Runtime.InteropServices.In] int MemorySize, [System.Runtime.InteropServices.In] int DeviceID, [System.Runtime.InteropServices.In] int StartPosition, [System.Runtime.InteropServices.In] int EndPosition) ;
        /// <summary>
        /// The foreground list and the background list each have their own add and clear pair.
        /// </summary>
        [System.Runtime.InteropServices.DispId(206)]
        
void MemoryListAdd([System.Runtime.InteropServices.In] int MemoryPointer, [System.Runtime.InteropServices.In] int MemorySize) ;
        [System.Runtime.InteropServices.DispId(207)]
        
void MemoryListClear() ;
        [System.Runtime.InteropServices.DispId(208)]
        
void MemoryBackListAdd([System.Runtime.InteropServices.In] int MemoryPointer, [System.Runtime.InteropServices.In] int MemorySize) ;
        [System.Runtime.InteropServices.DispId(209)]
        
void MemoryBackListClear() ;
        /// <summary>
        /// TotalBytes comes back through the in/out reference, as in PlayMultipleFiles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(210)]
        
int MemoryListPlay([System.Runtime.InteropServices.In] int DeviceID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int TotalBytes) ;
        [System.Runtime.InteropServices.DispId(211)]
        
int MemoryGetInfo([System.Runtime.InteropServices.In] int MemoryPointer, [System.Runtime.InteropServices.In] int MemorySize, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int WaveDataSize, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int SamplesPerSec, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int BitsPerSample, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Channels) ;
        /// <summary>
        /// MemoryPointer and MemorySize are outputs here. MemoryRelease takes the same
        /// MemoryPointer value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(212)]
        
int MemoryLoadFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MemoryPointer, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MemorySize) ;
        [System.Runtime.InteropServices.DispId(213)]
        
void MemoryRelease([System.Runtime.InteropServices.In] int MemoryPointer) ;
        
        /// <summary>
        /// Each property takes a getter slot and a setter slot in declaration order, so the layout
        /// rules for methods apply here too.
        /// </summary>
        [System.Runtime.InteropServices.DispId(214)]
        bool AutoRepeat { get; set; }
        
        [System.Runtime.InteropServices.DispId(218)]
        bool BackgroundAutoRepeat { get; set; }
        
        [System.Runtime.InteropServices.DispId(216)]
        bool BackgroundEnabled { get; set; }
        
        /// <summary>
        /// A string property with no MarshalAs attribute, so it crosses as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(215)]
        string BackgroundFiles { get; set; }
        
        [System.Runtime.InteropServices.DispId(217)]
        int BackgroundVolume { get; set; }
        
        [System.Runtime.InteropServices.DispId(201)]
        bool EnableVUMeter { get; set; }
        
        /// <summary>
        /// The FmtPlay* properties are get-only, while the FmtRec* group below has setters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        int FmtPlayBitsPerSample { get; }
        
        [System.Runtime.InteropServices.DispId(28)]
        int FmtPlayChannels { get; }
        
        [System.Runtime.InteropServices.DispId(29)]
        int FmtPlaySamplesPerSec { get; }
        
        /// <summary>
        /// Writable counterparts of the FmtPlay* values, with the same int units as ValidateFile's
        /// outputs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        int FmtRecBitsPerSample { get; set; }
        
        [System.Runtime.InteropServices.DispId(31)]
        int FmtRecChannels { get; set; }
        
        [System.Runtime.InteropServices.DispId(32)]
        int FmtRecSamplesPerSec { get; set; }
        
        [System.Runtime.InteropServices.DispId(1)]
        string LicenseKey { get; set; }
        
        [System.Runtime.InteropServices.DispId(18)]
        string LicenseName { get; set; }
        
        /// <summary>
        /// Get-only enum property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(204)]
        TxListeningAudioState ListeningState { get; }
        
        /// <summary>
        /// The playback and recording device counts are both get-only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        int PlayNumberOfDevs { get; }
        
        [System.Runtime.InteropServices.DispId(17)]
        TxPlayingState PlayingState { get; }
        
        [System.Runtime.InteropServices.DispId(16)]
        int RecNumberOfDevs { get; }
        
        [System.Runtime.InteropServices.DispId(19)]
        TxRecordingState RecordingState { get; }
        
        /// <summary>
        /// The three silence-detection settings are a flag and two ints, all writable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        bool SilenceDetectionEnabled { get; set; }
        
        [System.Runtime.InteropServices.DispId(25)]
        int SilenceDetectionLevel { get; set; }
        
        [System.Runtime.InteropServices.DispId(26)]
        int SilenceDetectionSeconds { get; set; }
        
        /// <summary>
        /// Playback and recording each have an enable flag and an int millisecond setting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        bool TimerPlayEnabled { get; set; }
        
        [System.Runtime.InteropServices.DispId(21)]
        int TimerPlayMilliseconds { get; set; }
        
        [System.Runtime.InteropServices.DispId(22)]
        bool TimerRecEnabled { get; set; }
        
        [System.Runtime.InteropServices.DispId(23)]
        int TimerRecMilliseconds { get; set; }
        
        /// <summary>
        /// Readable and writable string, marshaled as a BSTR like LicenseKey.
        /// </summary>
        [System.Runtime.InteropServices.DispId(34)]
        string Version { get; set; }
    }
}
