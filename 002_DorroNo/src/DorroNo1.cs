/*
 * Declares managed wrappers for two COM coclasses: a serial-port component and a text-to-speech
 * component. Neither class has a managed body; the registered COM server implements every member.
 * Creating either class with new makes the runtime instantiate the coclass by the GUID in its
 * attributes. Each method or property call is then forwarded to that object under its DispId.
 * Strings cross as BSTRs, object parameters as VARIANTs, and ref parameters marked In and Out are
 * copied to the server and copied back after the call. Adding an event handler connects it to the
 * source interface named on each class.
 */
namespace DorroNo
{
    /// <summary>
    /// ComImport means the class has no managed implementation: the runtime creates the COM object
    /// for the GUID below, and each extern member is bound to the interface member it implements.
    /// The TypeLibType flags mark the coclass as creatable, licensed and a control.
    /// ClassInterfaceType.None means no class interface is generated, so calls go only through the
    /// implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3458F071-404B-41C5-99EA-7040B86754F2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("DorroNo.IKDSerialPortEvents")]
    public class KDSerialPortClass : DorroNo.IKDSerialPort, DorroNo.KDSerialPort, DorroNo.IKDSerialPortEvents_Event
    {
        /// <summary>
        /// DispIds must match the type library, because late-bound callers reach members through
        /// IDispatch by these numbers. They are not in declaration order (BufferInGetByte, declared
        /// later, uses 4), so reordering members is harmless but renumbering is not. Open passes
        /// two ints by value and returns the server's int result unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int Open([System.Runtime.InteropServices.InAttribute()] int KDPhoneControl, [System.Runtime.InteropServices.InAttribute()] int RefNum);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Close();
        
        /// <summary>
        /// Str is marshalled as a BSTR, so the .NET string is copied into a length-prefixed COM
        /// string for the call. SendUNICODEString takes the same BSTR type, so any difference in
        /// what reaches the port is decided inside the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int SendString([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str);
        
        /// <summary>
        /// Response, ResponseID and WaitResult are ref with In and Out. C# therefore requires each
        /// to be assigned before the call, their current values are sent to the server, and
        /// whatever the server writes is copied back into the caller's variables on return.
        /// MaxWaitTime is the only input-only argument, and the calling thread stays in this call
        /// until the server returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern int WaitResponse([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Response, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int ResponseID, [System.Runtime.InteropServices.InAttribute()] int MaxWaitTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref DorroNo.TxWaitResult WaitResult);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern int FlushBuffers([System.Runtime.InteropServices.InAttribute()] bool InBuf, [System.Runtime.InteropServices.InAttribute()] bool OutBuf);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int OutFreeSpace();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void TimerRestart();
        
        /// <summary>
        /// The int MsgID is passed through unchanged, and the returned BSTR is converted into a new
        /// .NET string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetErrorMsg([System.Runtime.InteropServices.InAttribute()] int MsgID);
        
        /// <summary>
        /// Data is typed object but marshalled as a VARIANT (UnmanagedType.Struct), so a managed
        /// array or value is converted to a VARIANT before the call. DataSize travels separately as
        /// an int and is not checked against Data on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern int SendData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.InAttribute()] int DataSize);
        
        /// <summary>
        /// Takes the same VARIANT-plus-size pair as SendData, adding a StartPos and a CaseSensitive
        /// flag. BufferInFindString and BufferInFindUNICODEString take a BSTR in place of that
        /// pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern int BufferInFindData([System.Runtime.InteropServices.InAttribute()] int StartPos, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.InAttribute()] int DataSize, [System.Runtime.InteropServices.InAttribute()] bool CaseSensitive);
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern int BufferInFindString([System.Runtime.InteropServices.InAttribute()] int StartPos, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str, [System.Runtime.InteropServices.InAttribute()] bool CaseSensitive);
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        public virtual extern void BufferInFlush();
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        public virtual extern int BufferInRemoveSlice([System.Runtime.InteropServices.InAttribute()] int PosBegin, [System.Runtime.InteropServices.InAttribute()] int PosEnd);
        
        /// <summary>
        /// Returns one byte by value for the given Position; nothing on the managed side checks
        /// Position against BufferInUsed or BufferInSize.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern byte BufferInGetByte([System.Runtime.InteropServices.InAttribute()] int Position);
        
        /// <summary>
        /// Registers a response under a caller-chosen int ResponseID. EnableResponse,
        /// DisableResponse and DeleteResponse take that same id, and WaitResponse writes an id back
        /// through its ResponseID argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern int AddResponse([System.Runtime.InteropServices.InAttribute()] int ResponseID, [System.Runtime.InteropServices.InAttribute()] int MaxSize, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Delimiter, [System.Runtime.InteropServices.InAttribute()] bool CaseSensitive);
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void EnableResponse([System.Runtime.InteropServices.InAttribute()] int ResponseID);
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void DisableResponse([System.Runtime.InteropServices.InAttribute()] int ResponseID);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void DeleteResponse([System.Runtime.InteropServices.InAttribute()] int ResponseID);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void AbortWaitResponse();
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern int BufferInFindUNICODEString([System.Runtime.InteropServices.InAttribute()] int StartPos, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str, [System.Runtime.InteropServices.InAttribute()] bool CaseSensitive);
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern int SendUNICODEString([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str);
        
        /// <summary>
        /// Same VARIANT-plus-size shape as SendData, but with no return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void BufferInAppendData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.InAttribute()] int DataSize);
        
        /// <summary>
        /// The DataPointer variants of find and append take the data address as a plain int rather
        /// than a VARIANT, so no managed marshalling of the buffer happens. The caller must supply
        /// an address and DataSize the server can read for the whole call, for example from a
        /// pinned array.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        public virtual extern int BufferInFindDataPointer([System.Runtime.InteropServices.InAttribute()] int StartPos, [System.Runtime.InteropServices.InAttribute()] int DataPointer, [System.Runtime.InteropServices.InAttribute()] int DataSize, [System.Runtime.InteropServices.InAttribute()] bool CaseSensitive);
        
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        public virtual extern void BufferInAppendDataPointer([System.Runtime.InteropServices.InAttribute()] int DataPointer, [System.Runtime.InteropServices.InAttribute()] int DataSize);
        
        /// <summary>
        /// Only a getter is declared, so assigning this property does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        public virtual extern int BufferInDataPointer { get; }
        
        /// <summary>
        /// BufferInEnabled and BufferInSize can be set; BufferInUsed below has only a getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        public virtual extern bool BufferInEnabled { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual extern int BufferInSize { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern int BufferInUsed { get; }
        
        /// <summary>
        /// Read-only int supplied by the server; KDPhoneClass declares a ControlLink of the same
        /// type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        public virtual extern int ControlLink { get; }
        
        /// <summary>
        /// Typed with the TxDataReceiveAs enum, so C# accepts only that enum here, and the value
        /// crosses to the server as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern TxDataReceiveAs DataReceiveAs { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern bool IsOpened { get; }
        
        /// <summary>
        /// LicenseKey and LicenseName carry no MarshalAs attribute; for COM interface members the
        /// default string form is BSTR, the same form other members here request explicitly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern string LicenseKey { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern string LicenseName { get; set; }
        
        /// <summary>
        /// Each of the seven Manual properties has its own enum type: baud rate, data bits,
        /// hardware flow, parity, port, software flow and stop bits. A value of one kind therefore
        /// cannot be assigned to another without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        public virtual extern TxBaudRate ManualBaudRate { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        public virtual extern TxDataBits ManualDataBits { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern TxHwFlowControl ManualHardwareFlow { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern TxParity ManualParity { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        public virtual extern TxPortNumber ManualPort { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        public virtual extern TxSwFlowControl ManualSoftwareFlow { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        public virtual extern TxStopBits ManualStopBits { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern int MaxReceiveSize { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern int MaxSendSize { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern bool MonitorReceiveData { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern bool TimerEnabled { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern int TimerInterval { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern string Version { get; set; }

        // Events of the source interface, raised through IKDSerialPortEvents_EventProvider.
        public virtual extern event IKDSerialPortEvents_OnReceiveDataMemEventHandler OnReceiveDataMem;
        /// <summary>
        /// Adding the first handler to any of these events advises a sink on the
        /// IKDSerialPortEvents source interface, and removing the handlers unadvises it. Until a
        /// handler is attached, no event reaches managed code.
        /// </summary>
        public virtual extern event IKDSerialPortEvents_OnPortStateEventHandler OnPortState;
        public virtual extern event IKDSerialPortEvents_OnReceiveDataEventHandler OnReceiveData;
        public virtual extern event IKDSerialPortEvents_OnTimerEventHandler OnTimer;
    }
    /// <summary>
    /// Built the same way as KDSerialPortClass, but for the coclass with this GUID, whose events
    /// come from IKDSpeakEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F495696F-AA73-493E-8D45-D33A21AFAAAF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("DorroNo.IKDSpeakEvents")]
    public class KDSpeakClass : DorroNo.IKDSpeak, DorroNo.KDSpeak, DorroNo.IKDSpeakEvents_Event
    {
        /// <summary>
        /// DeviceID is passed by value as an int and Text as a BSTR; the int result comes back
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int Speak([System.Runtime.InteropServices.InAttribute()] int DeviceID, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SpeakStop();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int SpeakPause();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern int SpeakContinue();
        
        /// <summary>
        /// Returns a TxSpeakingState value directly instead of through a ref argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern DorroNo.TxSpeakingState SpeakState();
        
        /// <summary>
        /// Name is In and Out: the caller's string is sent and then replaced by the server's value
        /// on return, so the variable must be assigned before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern int GetVoiceName([System.Runtime.InteropServices.InAttribute()] int VoiceID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Name);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetErrorMsg([System.Runtime.InteropServices.InAttribute()] int MsgID);
        
        /// <summary>
        /// Gives two results from one call: the bool return value and Aborted, which is written
        /// back through a ref argument. TimeOut is input only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern bool SpeakWaitUntilDone([System.Runtime.InteropServices.InAttribute()] int TimeOut, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Aborted);
        
        /// <summary>
        /// The answer comes back in the ref bool Supported, separate from the int return.
        /// SpeakConfigDialog takes the same TxTypeOfDlg type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern int IsSpeakConfigDialogSupported([System.Runtime.InteropServices.InAttribute()] DorroNo.TxTypeOfDlg TypeOfDlg, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Supported);
        
        /// <summary>
        /// OwnerWindow is passed as a plain int by value; Title is a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern int SpeakConfigDialog([System.Runtime.InteropServices.InAttribute()] int OwnerWindow, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [System.Runtime.InteropServices.InAttribute()] DorroNo.TxTypeOfDlg TypeOfDlg);
        
        /// <summary>
        /// DispId 202 is used by no other member of this class; ids only need to be unique within
        /// the interface they belong to.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        public virtual extern int PlayGetDevName([System.Runtime.InteropServices.InAttribute()] int DevID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Name);

        // Events of the source interface, raised through IKDSpeakEvents_EventProvider.
        public virtual extern event IKDSpeakEvents_OnSpeakStateEventHandler OnSpeakState;
    }
}
