/*
 * Declares the managed view of these COM components. Dispatch-only source interfaces list the
 * callbacks a component makes to report events, and one delegate per callback copies its
 * parameters as the handler shape. IKDFax and IKDWaveEditor are the dual interfaces code calls on
 * the components. Each _Event interface turns a source interface into .NET events and names the
 * event provider that connects handlers. The KD coclass interfaces join a call interface with its
 * _Event interface, so one reference offers both. Dispatch-only interfaces are matched by DispId;
 * dual ones are called through their vtable, so their member order matters.
 */
namespace DorroNo
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport with this Guid binds the interface to an existing COM interface instead of
	/// defining a new one. InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch, so the
	/// component reaches these methods through IDispatch.Invoke by DispId, not by declared order;
	/// TypeLibType 4096 is TypeLibTypeFlags.FDispatchable.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("5E7E56E5-D818-4D90-8084-8A65E230877E")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4096)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(2)))]
	public interface IKDVoiceEvents
	{
		/// <summary>
		/// DispIds 1 to 5 are how each incoming call finds its method; giving a method another
		/// number sends that callback to a different method or to none.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnVUMeter([System.Runtime.InteropServices.InAttribute()] int level);
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnSilenceDetected();
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnTimerRec([System.Runtime.InteropServices.InAttribute()] int time);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnTimerPlay([System.Runtime.InteropServices.InAttribute()] int time);
		
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnSoundState([System.Runtime.InteropServices.InAttribute()] TxSoundState state, [System.Runtime.InteropServices.InAttribute()] int param1, [System.Runtime.InteropServices.InAttribute()] int param2);
	}
	
	/// <summary>
	/// ComVisible(false) keeps the delegate out of any type library exported from this assembly.
	/// Its single int mirrors IKDVoiceEvents.OnVUMeter, and every handler attached to the OnVUMeter
	/// event of IKDVoiceEvents_Event must take that shape.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDVoiceEvents_OnVUMeterEventHandler([System.Runtime.InteropServices.In] int level);
	
	/// <summary>
	/// No parameters, like OnSilenceDetected, so a handler learns only that the callback happened.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDVoiceEvents_OnSilenceDetectedEventHandler();
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDVoiceEvents_OnTimerRecEventHandler([System.Runtime.InteropServices.In] int time);
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDVoiceEvents_OnTimerPlayEventHandler([System.Runtime.InteropServices.In] int time);
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDVoiceEvents_OnSoundStateEventHandler([System.Runtime.InteropServices.In] TxSoundState state, [System.Runtime.InteropServices.In] int param1, [System.Runtime.InteropServices.In] int param2);
	
	/// <summary>
	/// Dispatch-only like IKDVoiceEvents; the component tells its two methods apart by DispIds 1
	/// and 2 alone.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("24DE431B-D692-40A4-8401-18BCA6E94492")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4096)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(2)))]
	public interface IKDFaxEvents
	{
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnPageProgress([System.Runtime.InteropServices.InAttribute()] TxFaxOperation operation, [System.Runtime.InteropServices.InAttribute()] int param1, [System.Runtime.InteropServices.InAttribute()] int param2, [System.Runtime.InteropServices.InAttribute()] int param3);
		
		/// <summary>
		/// text comes in as a BSTR and is converted to a managed string; a null BSTR becomes null,
		/// so a handler may receive text as null.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnFaxState([System.Runtime.InteropServices.InAttribute()] TxFaxState state, [System.Runtime.InteropServices.InAttribute()] int param, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string text);
	}
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDFaxEvents_OnPageProgressEventHandler([System.Runtime.InteropServices.In] TxFaxOperation operation, [System.Runtime.InteropServices.In] int param1, [System.Runtime.InteropServices.In] int param2, [System.Runtime.InteropServices.In] int param3);
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDFaxEvents_OnFaxStateEventHandler([System.Runtime.InteropServices.In] TxFaxState state, [System.Runtime.InteropServices.In] int param, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string text);
	
	/// <summary>
	/// Dispatch-only source interface with four callbacks: three of them carry strings, and one
	/// passes values back by reference.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("1EEAE770-DBC1-41D5-9B86-5F6B33A969A1")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4096)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(2)))]
	public interface IKDFileEvents
	{
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnFileCompProgress([System.Runtime.InteropServices.InAttribute()] TxFileCompOperation Op, [System.Runtime.InteropServices.InAttribute()] int Progress);
		
		/// <summary>
		/// All seven values arrive in one call: FileName as a BSTR converted to a string, and the
		/// sizes, file count and file number as 32-bit ints.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnTransferProgress([System.Runtime.InteropServices.InAttribute()] TxTransferOperation Op, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] int TotalBytes, [System.Runtime.InteropServices.InAttribute()] int TransferedSize, [System.Runtime.InteropServices.InAttribute()] int TotalFile, [System.Runtime.InteropServices.InAttribute()] int CurrentFileNo, [System.Runtime.InteropServices.InAttribute()] int FileProgress);
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnTransferStateEvent([System.Runtime.InteropServices.InAttribute()] TxTransferState State, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ErrorMsg, [System.Runtime.InteropServices.InAttribute()] int FileSize);
		
		/// <summary>
		/// Its three ref parameters are In and Out: the component's current values come in, and
		/// whatever a handler assigns to strFilePath, dtFileTime or boolReceiveFile is marshaled
		/// back when the call returns. lFileSize is in-only, so a change to it stays inside the
		/// handler. In an IDispatch call, DateTime travels as an OLE Automation DATE and bool as
		/// VARIANT_BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnTransferValidateReceivedFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strFilePath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.DateTime dtFileTime, [System.Runtime.InteropServices.InAttribute()] int lFileSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool boolReceiveFile);
	}
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDFileEvents_OnFileCompProgressEventHandler([System.Runtime.InteropServices.In] TxFileCompOperation Op, [System.Runtime.InteropServices.In] int Progress);
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDFileEvents_OnTransferProgressEventHandler([System.Runtime.InteropServices.In] TxTransferOperation Op, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In] int TotalBytes, [System.Runtime.InteropServices.In] int TransferedSize, [System.Runtime.InteropServices.In] int TotalFile, [System.Runtime.InteropServices.In] int CurrentFileNo, [System.Runtime.InteropServices.In] int FileProgress);
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDFileEvents_OnTransferStateEventEventHandler([System.Runtime.InteropServices.In] TxTransferState State, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ErrorMsg, [System.Runtime.InteropServices.In] int FileSize);
	
	/// <summary>
	/// The ref shape here must match the interface method exactly; a handler gives its answers by
	/// assigning to these parameters, since the delegate returns nothing.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDFileEvents_OnTransferValidateReceivedFileEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strFilePath, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref System.DateTime dtFileTime, [System.Runtime.InteropServices.In] int lFileSize, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref bool boolReceiveFile);
	
	/// <summary>
	/// Its five callbacks carry no arguments, so a handler that needs the new state has to read it
	/// back from the editor, e.g. through Position or SelStart on IKDWaveEditor.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("C185F278-F344-4E18-A72D-9282622CB126")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4096)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(2)))]
	public interface IKDWaveEditorEvents
	{
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnEditChange();
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnSelectionChange();
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnPositionMaxChange();
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnPositionMinChange();
		
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnPositionChange();
	}
	
	/// <summary>
	/// Parameterless, matching OnEditChange; the four delegates after it are parameterless for the
	/// same reason.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDWaveEditorEvents_OnEditChangeEventHandler();
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDWaveEditorEvents_OnSelectionChangeEventHandler();
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDWaveEditorEvents_OnPositionMaxChangeEventHandler();
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDWaveEditorEvents_OnPositionMinChangeEventHandler();
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void IKDWaveEditorEvents_OnPositionChangeEventHandler();
	
	/// <summary>
	/// With no InterfaceType attribute, the runtime treats IKDFax as dual and calls it through its
	/// vtable; TypeLibType 4160 is FDispatchable plus FDual (4096 + 64). Each member's slot follows
	/// its place in the declarations, with a get before its set, so adding, removing or reordering
	/// members changes which method a call reaches.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("C586DB02-C875-4995-9727-33D0F3FF17F5")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
	public interface IKDFax
	{
		
		/// <summary>
		/// A DispId here matters only to late-bound callers going through IDispatch; vtable calls
		/// ignore it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(21)]
		bool CoverPageEnabled { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(20)]
		string CoverPageFile { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		string FaxID { get; set; }
		
		/// <summary>
		/// Without PreserveSig, the int is the method's [out, retval] value, and a failing HRESULT
		/// is thrown, for example as a COMException, instead of being returned; the same holds for
		/// every method of both call interfaces. KDPhoneControl is passed as a plain 32-bit int.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FaxReceive([System.Runtime.InteropServices.InAttribute()] int KDPhoneControl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FaxFileName);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FaxSend([System.Runtime.InteropServices.InAttribute()] int KDPhoneControl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FaxFileName, [System.Runtime.InteropServices.InAttribute()] int PageBegin, [System.Runtime.InteropServices.InAttribute()] int PageEnd);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FaxSendFromMemory([System.Runtime.InteropServices.InAttribute()] int KDPhoneControl, [System.Runtime.InteropServices.InAttribute()] int MemoryPointer, [System.Runtime.InteropServices.InAttribute()] int MemorySize, [System.Runtime.InteropServices.InAttribute()] int PageBegin, [System.Runtime.InteropServices.InAttribute()] int PageEnd);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FaxSendWriteText([System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
		
		/// <summary>
		/// With no result value, a failure of FaxStop shows up only as the exception for its
		/// HRESULT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FaxStop();
		
		/// <summary>
		/// -512 is the standard OLE dispatch id of the stock Font property. The interface exposes
		/// only its getter; setting the font goes through let_Font, the property's by-value put,
		/// which is declared as a method at the end.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-512)]
		stdole.IFontDisp Font { get; }
		
		/// <summary>
		/// The return MarshalAs makes the runtime read the result as a BSTR, turn it into a managed
		/// string and free the BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetErrorMsg([System.Runtime.InteropServices.InAttribute()] int MsgID);
		
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		string InitString { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(28)]
		string LicenseKey { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(29)]
		string LicenseName { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		TxMaxSpeedLimit MaxSpeedLimit { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		TxFaxTIFFCompression TIFFCompression { get; set; }
		
		/// <summary>
		/// Total is passed by reference, In and Out: the caller's value goes in and the component's
		/// value replaces it; the int result comes back separately.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int TIFFCountFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Total);
		
		/// <summary>
		/// TagValue is a ref BSTR: the runtime sends the caller's string in and replaces it with
		/// the one the component hands back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int TIFFReadTag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] int PageNumber, [System.Runtime.InteropServices.InAttribute()] int TagID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string TagValue);
		
		[System.Runtime.InteropServices.DispIdAttribute(17)]
		string TIFFTagArtist { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		string TIFFTagDocName { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(18)]
		string TIFFTagImageDesc { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(15)]
		string TIFFTagPageName { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		string TIFFTagSoftware { get; set; }
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int TIFFValidateFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] int PageBegin, [System.Runtime.InteropServices.InAttribute()] int PageEnd);
		
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		string Version { get; set; }
		
		/// <summary>
		/// Declared last, so its vtable slot follows Version's get and set; it shares DispId -512
		/// with the Font getter as the put half of that property.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-512)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void let_Font([System.Runtime.InteropServices.InAttribute()] stdole.IFontDisp pfont);
	}
	
	/// <summary>
	/// Dual like IKDFax, with TypeLibType 4160 and no InterfaceType attribute, so vtable slots
	/// follow declaration order; each member also carries a DispId for late-bound callers.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("9C4E4233-B2AA-436F-A8A2-479882238A53")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
	public interface IKDWaveEditor
	{
		
		/// <summary>
		/// String arguments are marked BStr, which is also the default for strings in COM interface
		/// calls; the int result follows the same HRESULT rule as in IKDFax.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		int WaveLoad([MarshalAs(UnmanagedType.BStr)] string FileName, float Zoom);
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		int InsertFromFile([MarshalAs(UnmanagedType.BStr)] string FileName, int InsertPos);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		int CopyToFile([MarshalAs(UnmanagedType.BStr)] string FileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		int EditPasteAt(int PastePos);
		
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		int EditCopy();
		
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		int EditCut();
		
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		int EditDelete();
		
		/// <summary>
		/// In COM interop, bool results and properties marshal as VARIANT_BOOL by default, so any
		/// nonzero value from the component reads as true.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		bool SelectionIsActive();
		
		/// <summary>
		/// SelStart and SelEnd further down have getters only, so within this interface
		/// SetSelection is how a caller sets both ends of a selection.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		int SetSelection(int SelStart, int SelEnd);
		
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		void Clear();
		
		[System.Runtime.InteropServices.DispIdAttribute(46)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetErrorMsg(int MsgID);
		
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		int MixWithFile([MarshalAs(UnmanagedType.BStr)] string FileName, int InsertedFileVol, bool Repeatedly);
		
		[System.Runtime.InteropServices.DispIdAttribute(48)]
		bool CanCopy { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(45)]
		bool CanPaste { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(70)]
		int HorzScrollBarPos { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(71)]
		int HorzScrollBarSize { get; set; }
		
		/// <summary>
		/// Color properties are declared uint, so a value with the top bit set passes without a
		/// cast; how the bits map to a color is left to the component.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		uint InRangeBackColor { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(15)]
		uint InRangeWaveColor { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(30)]
		bool IsEmpty { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(68)]
		string LicenseKey { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(69)]
		string LicenseName { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(35)]
		uint MarginColor { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(36)]
		int MarginSize { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(37)]
		bool MouseCanSetPosition { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(38)]
		bool MouseCanSetPositionLimits { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(39)]
		bool MouseCanSetSelection { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		uint OutOfRangeBackColor { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		uint OutOfRangeWaveColor { get; set; }
		
		/// <summary>
		/// Position, PositionMin and PositionMax are settable ints; their AsTime companions are
		/// get-only strings, so a time value can be read but not assigned.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(20)]
		int Position { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(25)]
		string PositionAsTime { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(19)]
		uint PositionLineColor { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(22)]
		int PositionMax { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(27)]
		string PositionMaxAsTime { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(21)]
		int PositionMin { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(26)]
		string PositionMinAsTime { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(24)]
		int SelEnd { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(29)]
		string SelEndAsTime { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(23)]
		int SelStart { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(28)]
		string SelStartAsTime { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(18)]
		uint SelectionBackColor { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(17)]
		uint SelectionWaveColor { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(34)]
		TxTimeFormat TimeFormat { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		string Version { get; set; }
		
		[System.Runtime.InteropServices.DispIdAttribute(44)]
		bool Visible { get; set; }
		
		/// <summary>
		/// Like every other Wave property here, get-only, so these values can be read but not
		/// assigned through this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(42)]
		int WaveBitsPerSample { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(41)]
		int WaveChannels { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(32)]
		string WaveFileName { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(40)]
		int WaveSamplesPerSec { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(31)]
		int WaveSize { get; }
		
		[System.Runtime.InteropServices.DispIdAttribute(33)]
		float WaveZoom { get; }
	}
	
	/// <summary>
	/// ComEventInterface pairs the source interface IKDPhoneEvents with
	/// IKDPhoneEvents_EventProvider: when code adds a handler to one of these events on a COM
	/// object, the runtime creates that provider for the object and hands it the add. TypeLibType
	/// 16 is TypeLibTypeFlags.FHidden, and ComVisible(false) keeps this managed-only interface out
	/// of exported type libraries.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IKDPhoneEvents), typeof(IKDPhoneEvents_EventProvider))]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(16)]
	public interface IKDPhoneEvents_Event
	{
		/// <summary>
		/// Each of the fourteen events has an explicit implementation of the same name in
		/// IKDPhoneEvents_EventProvider, so adding or renaming an event here needs a matching
		/// change there.
		/// </summary>
		event IKDPhoneEvents_OnExtPhoneChangedEventHandler OnExtPhoneChanged;
		event IKDPhoneEvents_OnToneDetectedEventHandler OnToneDetected;
		event IKDPhoneEvents_OnCallInfoEventHandler OnCallInfo;
		event IKDPhoneEvents_OnCallStateEventHandler OnCallState;
		event IKDPhoneEvents_OnCalledIDEventHandler OnCalledID;
		event IKDPhoneEvents_OnConsultCallStateEventHandler OnConsultCallState;
		event IKDPhoneEvents_OnExtDevHandSetChangedEventHandler OnExtDevHandSetChanged;
		event IKDPhoneEvents_OnExtDevAuxChangedEventHandler OnExtDevAuxChanged;
		event IKDPhoneEvents_OnHookStateEventHandler OnHookState;
		event IKDPhoneEvents_OnCallerIDEventHandler OnCallerID;
		event IKDPhoneEvents_OnFaxToneDetectedEventHandler OnFaxToneDetected;
		event IKDPhoneEvents_OnDigitDetectedEventHandler OnDigitDetected;
		event IKDPhoneEvents_OnBeforeDisconnectEventHandler OnBeforeDisconnect;
		event IKDPhoneEvents_OnLineStateEventHandler OnLineState;
	}
	
	/// <summary>
	/// Same pattern for IKDVoiceEvents: its five events pair one for one with the five dispatch
	/// methods declared above and use their delegates.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IKDVoiceEvents), typeof(IKDVoiceEvents_EventProvider))]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(16)]
	public interface IKDVoiceEvents_Event
	{
		event IKDVoiceEvents_OnVUMeterEventHandler OnVUMeter;
		event IKDVoiceEvents_OnSilenceDetectedEventHandler OnSilenceDetected;
		event IKDVoiceEvents_OnTimerRecEventHandler OnTimerRec;
		event IKDVoiceEvents_OnTimerPlayEventHandler OnTimerPlay;
		event IKDVoiceEvents_OnSoundStateEventHandler OnSoundState;
	}
	
	/// <summary>
	/// Single event, paired with IKDSpeakEvents_EventProvider the same way.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IKDSpeakEvents), typeof(IKDSpeakEvents_EventProvider))]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(16)]
	public interface IKDSpeakEvents_Event
	{
		event IKDSpeakEvents_OnSpeakStateEventHandler OnSpeakState;
	}
	
	/// <summary>
	/// Three events; the listen and voice sources both have an OnVUMeter, kept apart by their
	/// different delegate and interface types.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IKDListenEvents), typeof(IKDListenEvents_EventProvider))]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(16)]
	public interface IKDListenEvents_Event
	{
		event IKDListenEvents_OnVUMeterEventHandler OnVUMeter;
		event IKDListenEvents_OnListenStateEventHandler OnListenState;
		event IKDListenEvents_OnRecognitionEventHandler OnRecognition;
	}
	
	/// <summary>
	/// Two events, one for each method of IKDFaxEvents.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IKDFaxEvents), typeof(IKDFaxEvents_EventProvider))]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(16)]
	public interface IKDFaxEvents_Event
	{
		event IKDFaxEvents_OnPageProgressEventHandler OnPageProgress;
		event IKDFaxEvents_OnFaxStateEventHandler OnFaxState;
	}
	
	/// <summary>
	/// Four events, provided by IKDSerialPortEvents_EventProvider.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IKDSerialPortEvents), typeof(IKDSerialPortEvents_EventProvider))]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(16)]
	public interface IKDSerialPortEvents_Event
	{
		event IKDSerialPortEvents_OnReceiveDataMemEventHandler OnReceiveDataMem;
		event IKDSerialPortEvents_OnPortStateEventHandler OnPortState;
		event IKDSerialPortEvents_OnReceiveDataEventHandler OnReceiveData;
		event IKDSerialPortEvents_OnTimerEventHandler OnTimer;
	}
	
	/// <summary>
	/// Four events, one for each IKDFileEvents method, including the ref-parameter
	/// OnTransferValidateReceivedFile.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IKDFileEvents), typeof(IKDFileEvents_EventProvider))]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(16)]
	public interface IKDFileEvents_Event
	{
		event IKDFileEvents_OnFileCompProgressEventHandler OnFileCompProgress;
		event IKDFileEvents_OnTransferProgressEventHandler OnTransferProgress;
		event IKDFileEvents_OnTransferStateEventEventHandler OnTransferStateEvent;
		event IKDFileEvents_OnTransferValidateReceivedFileEventHandler OnTransferValidateReceivedFile;
	}
	
	/// <summary>
	/// Five parameterless events, one per IKDWaveEditorEvents method.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IKDWaveEditorEvents), typeof(IKDWaveEditorEvents_EventProvider))]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(16)]
	public interface IKDWaveEditorEvents_Event
	{
		event IKDWaveEditorEvents_OnEditChangeEventHandler OnEditChange;
		event IKDWaveEditorEvents_OnSelectionChangeEventHandler OnSelectionChange;
		event IKDWaveEditorEvents_OnPositionMaxChangeEventHandler OnPositionMaxChange;
		event IKDWaveEditorEvents_OnPositionMinChangeEventHandler OnPositionMinChange;
		event IKDWaveEditorEvents_OnPositionChangeEventHandler OnPositionChange;
	}
	
	/// <summary>
	/// CoClass lets C# code write new KDPhone(), which creates a KDPhoneClass instance and returns
	/// it as KDPhone. The interface adds no members; it joins IKDPhone's calls with
	/// IKDPhoneEvents_Event's events, so one reference offers both.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("26F8DD9C-351A-40B0-8ABF-C0647EA86054")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(KDPhoneClass))]
	public interface KDPhone : IKDPhone, IKDPhoneEvents_Event
	{
	}
	
	/// <summary>
	/// Same coclass pattern: new KDVoice() creates a KDVoiceClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("59F6468D-1968-4CD1-B943-99C8205DDAC8")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(KDVoiceClass))]
	public interface KDVoice : IKDVoice, IKDVoiceEvents_Event
	{
	}
	
	/// <summary>
	/// new KDSerialPort() creates a KDSerialPortClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("7FA3A630-8C43-48E4-B1B9-F207AA1190F8")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(KDSerialPortClass))]
	public interface KDSerialPort : IKDSerialPort, IKDSerialPortEvents_Event
	{
	}
	
	/// <summary>
	/// new KDSpeak() creates a KDSpeakClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("96D05ABE-B89C-4119-9428-C0C3803F2F84")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(KDSpeakClass))]
	public interface KDSpeak : IKDSpeak, IKDSpeakEvents_Event
	{
	}
	
	/// <summary>
	/// new KDWaveEditor() creates a KDWaveEditorClass; its members are those of IKDWaveEditor plus
	/// the five wave editor events.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("9C4E4233-B2AA-436F-A8A2-479882238A53")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(KDWaveEditorClass))]
	public interface KDWaveEditor : IKDWaveEditor, IKDWaveEditorEvents_Event
	{
	}
}
