/*
 * Declares the managed views of two COM components: one that starts and stops recognition and
 * reports results, and one that drives phone lines, calls and an attached phone device. Each
 * component also has a dispatch interface it calls back to report events, plus delegate types
 * whose signatures copy some of those callbacks. Managed code calls IKDListen or IKDPhone on a COM
 * object. On those methods a failing HRESULT becomes a COMException, and the int results are the
 * methods' return values. Events flow the other way and are matched by DispId. No state lives
 * here, so GUIDs, DispIds, parameter types and, for the dual interfaces, member order form the
 * whole contract.
 */
namespace DorroNo
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport with this Guid binds the interface to the existing COM interface with that IID
	/// instead of defining a new one. TypeLibType 4160 is 0x1040, meaning dispatchable and dual.
	/// With no InterfaceType attribute the runtime treats the interface as dual, so early-bound
	/// calls go through vtable slots assigned in declaration order.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("BF8672F2-B2E2-4596-BC83-7D77BDA3D8A1")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
	public interface IKDListen
	{
		
		/// <summary>
		/// Supported is passed by ref with In and Out, so the caller's value goes in and the
		/// component's answer overwrites it. On a COM interface a bool with no MarshalAs marshals
		/// as VARIANT_BOOL. PreserveSig is not set, so the int is the method's return value rather
		/// than an HRESULT, and a failing HRESULT throws instead of returning.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int IsListenConfigDialogSupported([System.Runtime.InteropServices.InAttribute()] TxTypeOfDlg TypeOfDlg, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref bool Supported);
		
		/// <summary>
		/// Takes the same TxTypeOfDlg values as IsListenConfigDialogSupported. Title crosses as a
		/// BSTR, and a managed null reaches the component as a null BSTR rather than an empty one.
		/// OwnerWindow is a plain 32-bit int.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ListenConfigDialog([System.Runtime.InteropServices.InAttribute()] int OwnerWindow, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [System.Runtime.InteropServices.InAttribute()] TxTypeOfDlg TypeOfDlg);
		
		/// <summary>
		/// The managed side never checks DeviceID; whatever int is passed reaches the component
		/// unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int DictationStart([System.Runtime.InteropServices.InAttribute()] int DeviceID);
		
		/// <summary>
		/// Takes the same int device id form as DictationStart, plus a TxVoiceCmdSource value that
		/// selects the command source.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int VoiceCommandStart([System.Runtime.InteropServices.InAttribute()] int DeviceID, [System.Runtime.InteropServices.InAttribute()] TxVoiceCmdSource VoiceCmdSource);
		
		/// <summary>
		/// Declared void, so there is no result to check. A failing HRESULT still surfaces as a
		/// COMException because PreserveSig is not set.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ListenStop();
		
		/// <summary>
		/// The returned BSTR is converted to a managed string. IKDPhone also declares a
		/// GetErrorMsg, but under DispId 8, so a late-bound caller must use the number that belongs
		/// to the interface it holds.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetErrorMsg([System.Runtime.InteropServices.InAttribute()] int MsgID);
		
		/// <summary>
		/// Name is an in/out BSTR, so whatever string the caller passes is replaced by the one the
		/// component writes back.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetRecognizerName([System.Runtime.InteropServices.InAttribute()] int RecognizerID, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] ref string Name);
		
		/// <summary>
		/// Digits crosses as a BSTR. Its format is not constrained on the managed side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(17)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int RecoDigitsStart([System.Runtime.InteropServices.InAttribute()] int DeviceID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Digits);
		
		/// <summary>
		/// DispIds are not contiguous: this interface jumps from 17 to 202. Late-bound callers and
		/// type-library lookups rely on these exact numbers, so renumbering breaks them even if the
		/// names stay the same.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(202)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int RecGetDevName([System.Runtime.InteropServices.InAttribute()] int DevID, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] ref string Name);
	}
	
	/// <summary>
	/// InterfaceType 2 is InterfaceIsIDispatch and TypeLibType 4096 is dispatchable only. The
	/// component therefore delivers these events through IDispatch::Invoke keyed by DispId, and
	/// declaration order does not matter here.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("F5C18E74-95EF-4328-BD50-B7779DC31A0D")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4096)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(2)))]
	public interface IKDListenEvents
	{
		
		/// <summary>
		/// Result arrives as a BSTR and reaches the sink as a managed string. PreserveSig keeps the
		/// void signature as declared, with no HRESULT translation on this member.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnRecognition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Result);
		
		/// <summary>
		/// Param1 arrives alongside the state value, and this interface gives it no fixed meaning.
		/// A handler has to interpret it according to ListenState.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnListenState([System.Runtime.InteropServices.InAttribute()] TxListenState ListenState, [System.Runtime.InteropServices.InAttribute()] int Param1);
		
		/// <summary>
		/// Level is a plain int. No range is enforced on the managed side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnVUMeter([System.Runtime.InteropServices.InAttribute()] int Level);
	}
	
	/// <summary>
	/// ComVisible false keeps this delegate out of anything exported to COM. Its parameters match
	/// OnListenState one for one, so a method of this type can be used as the handler for that
	/// callback.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDListenEvents_OnListenStateEventHandler([System.Runtime.InteropServices.In] TxListenState ListenState, [System.Runtime.InteropServices.In] int Param1);
	
	/// <summary>
	/// Matches OnRecognition, including the BSTR marshaling on Result.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDListenEvents_OnRecognitionEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Result);
	
	/// <summary>
	/// Matches OnVUMeter: one int level per call.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDListenEvents_OnVUMeterEventHandler([System.Runtime.InteropServices.In] int Level);

	/// <summary>
	/// IKDPhone has the same dual flags as IKDListen, so vtable slots follow declaration order and
	/// not DispId order. Members are not sorted: GetLineCaps (DispId 1) comes after GetCommHandle
	/// (13), and LineActive (11) after HandsetSetState (28). Moving a member would change which
	/// native method an early-bound call reaches even though its DispId stays correct.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("26F8DD9C-351A-40B0-8ABF-C0647EA86054")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
	public interface IKDPhone
	{
		
		/// <summary>
		/// Number crosses as a BSTR. ConnectionRefNum is the same int parameter that PickUp, Answer
		/// and CreateConferenceCall take.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int DialNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number, [System.Runtime.InteropServices.InAttribute()] int ConnectionRefNum);
		
		/// <summary>
		/// Takes only a number string; no call handle or index is passed, unlike TransferAToB.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Transfer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number);
		
		/// <summary>
		/// Takes only the int ConnectionRefNum.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int PickUp([System.Runtime.InteropServices.InAttribute()] int ConnectionRefNum);
		
		/// <summary>
		/// Has the same single-int shape as PickUp but a separate DispId.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Answer([System.Runtime.InteropServices.InAttribute()] int ConnectionRefNum);
		
		/// <summary>
		/// Takes no argument, so nothing in this call selects which call is affected.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Hangup();
		
		/// <summary>
		/// Enabled marshals as VARIANT_BOOL, as every bool on this interface does.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Passthrough([System.Runtime.InteropServices.InAttribute()] bool Enabled);
		
		/// <summary>
		/// Shares its name and shape with IKDListen.GetErrorMsg but uses DispId 8 instead of 9.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetErrorMsg([System.Runtime.InteropServices.InAttribute()] int MsgID);
		
		/// <summary>
		/// Digits crosses as one BSTR rather than one call per digit.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GenerateDTMFDigits([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Digits);
		
		/// <summary>
		/// LineName is an in/out BSTR, replaced by the component's value on return. LineID is not
		/// range-checked here.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetLineName([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] ref string LineName);
		
		/// <summary>
		/// Shows a configuration dialog for one LineID. The owner window is passed as an int, as in
		/// IKDListen.ListenConfigDialog.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int LineConfigDialog([System.Runtime.InteropServices.InAttribute()] int OwnerWindow, [System.Runtime.InteropServices.InAttribute()] int LineID);
		
		/// <summary>
		/// CommHandle is in/out, so the caller's initial value is overwritten by the one returned.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetCommHandle([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int CommHandle);
		
		/// <summary>
		/// Has the lowest DispId on the interface yet sits here in declaration order. Since the
		/// vtable follows declaration order, this position is fixed for early binding.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetLineCaps([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int LineCaps);
		
		/// <summary>
		/// Reads the state into an in/out TxMicSpeakerState. AuxDevSetState takes the same enum by
		/// value, so a value read here can be written back unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(25)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int AuxDevGetState([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref TxMicSpeakerState Value);
		
		/// <summary>
		/// Writes the same TxMicSpeakerState that AuxDevGetState reads.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(26)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int AuxDevSetState([System.Runtime.InteropServices.InAttribute()] TxMicSpeakerState Value);
		
		/// <summary>
		/// Mirrors AuxDevGetState for the handset, with the same in/out enum pattern.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(27)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int HandsetGetState([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref TxMicSpeakerState Value);
		
		/// <summary>
		/// Mirrors AuxDevSetState for the handset.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(28)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int HandsetSetState([System.Runtime.InteropServices.InAttribute()] TxMicSpeakerState Value);
		
		/// <summary>
		/// Combines a LineID with a VARIANT_BOOL flag in one call.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int LineActive([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.InAttribute()] bool Active);
		
		/// <summary>
		/// Takes the same Root, Key, Name and LineID as LineConfigLoad, plus an OwnerWindow for the
		/// dialog. Root is a TxRegistryKeys value, and Key and Name cross as BSTRs.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(39)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int LineConfigDialogSave([System.Runtime.InteropServices.InAttribute()] int OwnerWindow, [System.Runtime.InteropServices.InAttribute()] TxRegistryKeys Root, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int LineID);
		
		/// <summary>
		/// Has no window parameter, unlike LineConfigDialogSave, and returns an int result.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(40)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int LineConfigLoad([System.Runtime.InteropServices.InAttribute()] TxRegistryKeys Root, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int LineID);
		
		/// <summary>
		/// Silence is a VARIANT_BOOL flag, and the method is not tied to any LineID.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(43)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int LineReactivate([System.Runtime.InteropServices.InAttribute()] bool Silence);
		
		/// <summary>
		/// ConsultCallDialNumber, ConsultCallCancel and ConsultCallComplete use DispIds 45 to 47.
		/// IKDPhoneEvents has an OnConsultCallState member that carries separate consult and
		/// primary call handles.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(45)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ConsultCallDialNumber([System.Runtime.InteropServices.InAttribute()] TxConsultCallMode ConsultCallMode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number);
		
		/// <summary>
		/// Takes no arguments, so it gives no handle for the consult call.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(46)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ConsultCallCancel();
		
		/// <summary>
		/// Also takes no arguments, like ConsultCallCancel.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(47)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ConsultCallComplete();
		
		/// <summary>
		/// Hold and Unhold take no call argument and use DispIds 205 and 206.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(205)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Hold();
		
		/// <summary>
		/// Pairs with Hold by DispId and shape.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(206)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Unhold();
		
		/// <summary>
		/// CallA and CallB are plain ints. Nothing here says whether they are indexes or handles.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(207)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int TransferAToB([System.Runtime.InteropServices.InAttribute()] int CallA, [System.Runtime.InteropServices.InAttribute()] int CallB);
		
		/// <summary>
		/// Takes the same two call ints as TransferAToB, plus a ConnectionRefNum.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(208)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int CreateConferenceCall([System.Runtime.InteropServices.InAttribute()] int CallA, [System.Runtime.InteropServices.InAttribute()] int CallB, [System.Runtime.InteropServices.InAttribute()] int ConnectionRefNum);
		
		/// <summary>
		/// RefNum is the caller's number for this request, and IKDPhoneEvents.OnToneDetected also
		/// reports a RefNum with a CallHandle. Duration and the three frequencies are plain ints
		/// with no unit stated in this code.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(209)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int MonitorTones([System.Runtime.InteropServices.InAttribute()] int RefNum, [System.Runtime.InteropServices.InAttribute()] int Duration, [System.Runtime.InteropServices.InAttribute()] int Frequency1, [System.Runtime.InteropServices.InAttribute()] int Frequency2, [System.Runtime.InteropServices.InAttribute()] int Frequency3);
		
		/// <summary>
		/// Takes no RefNum, so nothing here selects which monitor request is affected.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(210)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int MonitorTonesCancel();
		
		/// <summary>
		/// Takes a CallIndex, like GetCallHandle. GetAddressID and IsCallConnected take a
		/// CallHandle instead, so a caller may need GetCallHandle to go from index to handle.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(211)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetCallState([System.Runtime.InteropServices.InAttribute()] int CallIndex, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref TxCallState CallState);
		
		/// <summary>
		/// CallHandle is in/out and receives the handle for the given CallIndex.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(212)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetCallHandle([System.Runtime.InteropServices.InAttribute()] int CallIndex, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int CallHandle);
		
		/// <summary>
		/// Takes both a LineID and an AddressID. AddressName is an in/out BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(213)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetAddressName([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.InAttribute()] int AddressID, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] ref string AddressName);
		
		/// <summary>
		/// NumberOfAddress is in/out and receives the count for the given LineID.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(214)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetNumberOfAddresses([System.Runtime.InteropServices.InAttribute()] int LineID, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int NumberOfAddress);
		
		/// <summary>
		/// Takes a CallHandle, not an index. Its DispId (219) is separate from the AddressID
		/// property's (217).
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(219)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetAddressID([System.Runtime.InteropServices.InAttribute()] int CallHandle, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int AddressID);
		
		/// <summary>
		/// Returns the bool directly as the method's return value, marshaled as VARIANT_BOOL,
		/// instead of through a ref parameter.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(220)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool IsCallConnected([System.Runtime.InteropServices.InAttribute()] int CallHandle);
		
		/// <summary>
		/// Its DispId is 204 while the matching play method uses 221, but they sit next to each
		/// other in declaration order, which is what fixes their vtable slots.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(204)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetWaveRecIDFrom([System.Runtime.InteropServices.InAttribute()] TxIdentifierType IdentifierType, [System.Runtime.InteropServices.InAttribute()] int IdentifierNumber, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int WaveRecID);
		
		/// <summary>
		/// Has the same shape as GetWaveRecIDFrom, with the id written into the in/out WavePlayID.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(221)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetWavePlayIDFrom([System.Runtime.InteropServices.InAttribute()] TxIdentifierType IdentifierType, [System.Runtime.InteropServices.InAttribute()] int IdentifierNumber, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int WavePlayID);
		
		/// <summary>
		/// Takes RingMode and Volume as plain ints. ExtPhoneGetRing returns both through in/out
		/// refs.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(218)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ExtPhoneSetRing([System.Runtime.InteropServices.InAttribute()] int RingMode, [System.Runtime.InteropServices.InAttribute()] int Volume);
		
		/// <summary>
		/// ButtonLampID is not range-checked here. The ExtPhoneNumOfLamps property reports a lamp
		/// count.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(222)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ExtPhoneSetLamp([System.Runtime.InteropServices.InAttribute()] int ButtonLampID, [System.Runtime.InteropServices.InAttribute()] int LampMode);
		
		/// <summary>
		/// Row and Column are plain ints. The ExtPhoneNumOfDisplayRows and ExtPhoneNumOfDisplayCols
		/// properties report the display size.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(223)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ExtPhoneSetDisplay([System.Runtime.InteropServices.InAttribute()] int Row, [System.Runtime.InteropServices.InAttribute()] int Column, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DisplayText);
		
		/// <summary>
		/// Both arguments are in/out ints, overwritten by the component's values.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(224)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ExtPhoneGetRing([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int RingMode, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int Volume);
		
		/// <summary>
		/// Reads one lamp's mode into an in/out int, mirroring ExtPhoneSetLamp.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(225)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ExtPhoneGetLamp([System.Runtime.InteropServices.InAttribute()] int ButtonLampID, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int LampMode);
		
		/// <summary>
		/// DisplayText is an in/out BSTR, so the caller's string is replaced by the component's
		/// text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(226)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ExtPhoneGetDisplay([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string DisplayText);
		
		/// <summary>
		/// In a dual interface each property takes a get slot and, where declared, a set slot, in
		/// declaration order after the methods above. Adding or removing an accessor shifts every
		/// later slot.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(217)]
		int AddressID { get; set; }
		
		/// <summary>
		/// A bool property, marshaled as VARIANT_BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(15)]
		bool AutoDisconnect { get; set; }
		
		/// <summary>
		/// A plain int gain with no range enforced on the managed side, paired with
		/// AuxDevSpeakerVolume below.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(30)]
		int AuxDevMicGain { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(31)]
		int AuxDevSpeakerVolume { get; set; }
		
		/// <summary>
		/// This is settable, unlike LineHandle and LineID, which are read-only.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(203)]
		int CallHandle { get; set; }
		
		/// <summary>
		/// Only a getter is declared, so assigning it does not compile and no set slot exists in
		/// the vtable.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		int ControlLink { get; }
		
		/// <summary>
		/// Read-only and separate from the settable LinePrivilege (DispId 22), so reading one is
		/// not the same call as reading the other.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(202)]
		TxLinePrivilege CurrentLinePrivilege { get; }
		
		/// <summary>
		/// Read-only and separate from the settable MediaMode (DispId 21).
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(201)]
		TxMediaMode CurrentMediaMode { get; }
		
		/// <summary>
		/// Reads the display width used with ExtPhoneSetDisplay columns, together with the rows
		/// count below.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(230)]
		int ExtPhoneNumOfDisplayCols { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(229)]
		int ExtPhoneNumOfDisplayRows { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(228)]
		int ExtPhoneNumOfLamps { get; }
		
		/// <summary>
		/// Read-only ring count, with no setter.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(227)]
		int ExtPhoneNumOfRings { get; }
		
		/// <summary>
		/// Gain and volume come as separate settable ints for the handset, as they do for the aux
		/// device.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(33)]
		int HandsetMicGain { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(34)]
		int HandsetSpeakerVolume { get; set; }
		
		/// <summary>
		/// A settable int that no method here takes as a parameter.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(216)]
		int InitialRingNumber { get; set; }
		
		/// <summary>
		/// Read-only. LineActive is the method that takes an active flag.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(29)]
		bool IsActive { get; }
		
		/// <summary>
		/// Read-only, and distinct from IsCallConnected, which takes a CallHandle.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		bool IsConnected { get; }
		
		/// <summary>
		/// A string property without MarshalAs crosses as a BSTR on a COM interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(37)]
		string LicenseKey { get; set; }
		
		/// <summary>
		/// Settable like LicenseKey.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(36)]
		string LicenseName { get; set; }
		
		/// <summary>
		/// Read-only int handle, not settable.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(18)]
		int LineHandle { get; }
		
		/// <summary>
		/// Read-only, although many methods take a LineID argument explicitly.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(20)]
		int LineID { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(22)]
		TxLinePrivilege LinePrivilege { get; set; }
		
		/// <summary>
		/// Settable, separate from the read-only CurrentMediaMode.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(21)]
		TxMediaMode MediaMode { get; set; }
		
		/// <summary>
		/// Both modem speaker properties use their own enum types rather than ints.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(38)]
		TxModemSpeakerMode ModemSpeakerMode { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(35)]
		TxModemSpeakerVolume ModemSpeakerVolume { get; set; }
		
		/// <summary>
		/// Read-only count. GetCallState and GetCallHandle take a CallIndex.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(215)]
		int NumberOfActiveCalls { get; }
		
		/// <summary>
		/// Read-only count of lines.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(19)]
		int NumberOfLines { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(32)]
		bool ShowModemIcon { get; set; }
		
		/// <summary>
		/// Plain int with no unit stated in this code.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(42)]
		int TimeOut { get; set; }
		
		/// <summary>
		/// Declared with a setter even though it is a string version value.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(44)]
		string Version { get; set; }
		
		/// <summary>
		/// A VARIANT_BOOL flag.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(41)]
		bool WaitForDialTone { get; set; }
		
		/// <summary>
		/// Read-only current value. GetWavePlayIDFrom looks one up by identifier instead.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(24)]
		int WavePlayID { get; }
		
		/// <summary>
		/// Read-only counterpart to WavePlayID for recording.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(23)]
		int WaveRecID { get; }
	}
	
	/// <summary>
	/// Like IKDListenEvents, this is a pure dispinterface. The component invokes members by DispId,
	/// so a sink has to keep these numbers and parameter types.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("9EBE9A78-790F-473E-9D1A-8A9AA494F0F5")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4096)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(2)))]
	public interface IKDPhoneEvents
	{
		
		/// <summary>
		/// Param1 comes with the TxLineState value and is not interpreted here.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnLineState([System.Runtime.InteropServices.InAttribute()] TxLineState LineState, [System.Runtime.InteropServices.InAttribute()] int Param1);
		
		/// <summary>
		/// Carries only the CallHandle.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnBeforeDisconnect([System.Runtime.InteropServices.InAttribute()] int CallHandle);
		
		/// <summary>
		/// Digit arrives as a BSTR string rather than a char, together with the CallHandle it
		/// belongs to.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnDigitDetected([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Digit, [System.Runtime.InteropServices.InAttribute()] int CallHandle);
		
		/// <summary>
		/// Carries only the CallHandle.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnFaxToneDetected([System.Runtime.InteropServices.InAttribute()] int CallHandle);
		
		/// <summary>
		/// Error comes before Number and Name. OnCalledID has exactly the same parameter layout
		/// under DispId 201.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnCallerID([System.Runtime.InteropServices.InAttribute()] int Error, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int CallHandle);
		
		/// <summary>
		/// A single VARIANT_BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnHookState([System.Runtime.InteropServices.InAttribute()] bool OnHook);
		
		/// <summary>
		/// Carries no arguments. AuxDevGetState on IKDPhone reads the aux device state.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnExtDevAuxChanged();
		
		/// <summary>
		/// Carries no arguments, like OnExtDevAuxChanged.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void OnExtDevHandSetChanged();
		
		/// <summary>
		/// DispId 6 is declared after 9. Order is irrelevant for a dispinterface, but the DispId
		/// value is not.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnConsultCallState([System.Runtime.InteropServices.InAttribute()] TxConsultCallState CallState, [System.Runtime.InteropServices.InAttribute()] int Param1, [System.Runtime.InteropServices.InAttribute()] int ConsultCallHandle, [System.Runtime.InteropServices.InAttribute()] int PrimaryCallHandle);

		/// <summary>
		/// Has the same shape as OnCallerID with a different DispId.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(201)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnCalledID([System.Runtime.InteropServices.InAttribute()] int Error, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int CallHandle);
		
		/// <summary>
		/// Param1 and Param2 come with the TxCallState value. CallHandle is last.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(202)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnCallState([System.Runtime.InteropServices.InAttribute()] TxCallState CallState, [System.Runtime.InteropServices.InAttribute()] int Param1, [System.Runtime.InteropServices.InAttribute()] int Param2, [System.Runtime.InteropServices.InAttribute()] int CallHandle);
		
		/// <summary>
		/// StrInfo and NumInfo arrive together. TypeOfInfo is the value a handler has to read to
		/// know which of them to use.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(203)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnCallInfo([System.Runtime.InteropServices.InAttribute()] TxTypeOfInfo TypeOfInfo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StrInfo, [System.Runtime.InteropServices.InAttribute()] int NumInfo, [System.Runtime.InteropServices.InAttribute()] int CallHandle);
		
		/// <summary>
		/// RefNum matches the value passed to IKDPhone.MonitorTones.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(204)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnToneDetected([System.Runtime.InteropServices.InAttribute()] int RefNum, [System.Runtime.InteropServices.InAttribute()] int CallHandle);
		
		/// <summary>
		/// Carries only a TxExtPhoneState value.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(205)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnExtPhoneChanged([System.Runtime.InteropServices.InAttribute()] TxExtPhoneState ExtPhoneState);
	}
	
	/// <summary>
	/// The delegate parameters match OnBeforeDisconnect.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDPhoneEvents_OnBeforeDisconnectEventHandler([System.Runtime.InteropServices.In] int CallHandle);
	
	/// <summary>
	/// Matches OnCallInfo, including the BSTR marshaling on StrInfo.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDPhoneEvents_OnCallInfoEventHandler([System.Runtime.InteropServices.In] TxTypeOfInfo TypeOfInfo, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StrInfo, [System.Runtime.InteropServices.In] int NumInfo, [System.Runtime.InteropServices.In] int CallHandle);
	
	/// <summary>
	/// Matches OnCallState's four parameters in the same order.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDPhoneEvents_OnCallStateEventHandler([System.Runtime.InteropServices.In] TxCallState CallState, [System.Runtime.InteropServices.In] int Param1, [System.Runtime.InteropServices.In] int Param2, [System.Runtime.InteropServices.In] int CallHandle);
	
	/// <summary>
	/// Matches OnCalledID.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDPhoneEvents_OnCalledIDEventHandler([System.Runtime.InteropServices.In] int Error, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In] int CallHandle);
	
	/// <summary>
	/// Matches OnCallerID. It has the same parameters as the OnCalledID delegate but is a distinct
	/// type.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDPhoneEvents_OnCallerIDEventHandler([System.Runtime.InteropServices.In] int Error, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In] int CallHandle);
}
