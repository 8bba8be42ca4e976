namespace DorroNo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The class KDVoiceClass implements the interface IKDVoice, and represents
    /// COM component of class "Voice Ex 3.0 Control" from file "DorroNo.ocx",
    /// version 3.5.
    /// </summary>
    [GuidAttribute("A00FA075-D705-4C4D-A671-0329FFE5A8EC")]
    [ComSourceInterfacesAttribute(typeof(DorroNo.IKDVoiceEvents))]
    [TypeLibTypeAttribute(((short)(38)))]
    [ClassInterfaceAttribute(((short)(0)))]
    [ComImport()]
    public class KDVoiceClass : IKDVoice, KDVoice, IKDVoiceEvents_Event {
        
        // Summary:
        ///This function plays a sound, starting the playback from the Start Position and
        ///ending the playback at the specified end position.If EndPosition is -1 or greater than
        ///WaveDataSize, the function plays to the end of the file.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        public virtual extern int Play(int DeviceID, [MarshalAs(UnmanagedType.BStr)] string PlayFileName, int StartPosition, int EndPosition);
        
        /// <summary>
        /// Records from the given device into the named file. The int result is a status code,
        /// which can be passed to GetErrorMsg.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern int Rec(int DeviceID, [MarshalAs(UnmanagedType.BStr)] string RecFileName);
        
        /// <summary>
        /// Stops playback. There is no return value, so any failure is not reported here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern void PlayStop();
        
        /// <summary>
        /// Stops recording and returns no status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern void RecStop();
        
        /// <summary>
        /// Returns a status code. PlayContinue resumes from the paused point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        public virtual extern int PlayPause();
        
        /// <summary>
        /// Resumes playback paused by PlayPause.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern int PlayContinue();
        
        /// <summary>
        /// Name is passed by reference in both directions, so the string is replaced with the
        /// device name on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        public virtual extern int PlayGetDevName(int DevID, [MarshalAs(UnmanagedType.BStr), In(), Out()] ref string Name);
        
        /// <summary>
        /// Pauses recording. RecContinue resumes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        public virtual extern int RecPause();
        
        /// <summary>
        /// Resumes recording paused by RecPause.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(10)]
        public virtual extern int RecContinue();
        
        /// <summary>
        /// Name is filled in on return in the same way as PlayGetDevName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        public virtual extern int RecGetDevName(int DevID, [MarshalAs(UnmanagedType.BStr), In(), Out()] ref string Name);
        
        // Summary:
        ///This function is used to get the specifications of a sound file (*.wav).
        ///This function returns a 0 if the specified file is a valid sound file.Call
        ///GetErrorMsg() to get a detailed description of the error.
        ///You can also use this function to know that the sound file is not being used.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        public virtual extern int ValidateFile([MarshalAs(UnmanagedType.BStr)] string FileName, ref int WaveDataSize, ref int SamplesPerSec, ref int BitsPerSample, ref int Channels);
        
        // Summary:
        ///This function is used to get the error message from a specification MsgID.
        ///Note: You should call this function as shortly as possible after any of KD-Tele
        ///Voice methods returns a value indicating an error. Because the occurrence of any
        ///error causing other errors.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorMsg(int MsgID);
        
        // Summary:
        ///This function converts a number of bytes to a timestamp value.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FmtByteToTime(int SamplesPerSec, int BitsPerSample, int Channels, int BytePosition, int Fmt);
        
        // Summary:
        ///This function plays a wave file or more, you also can add
        ///a date and time stamp on a played file.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(33)]
        public virtual extern int PlayMultipleFiles(int DeviceID, [MarshalAs(UnmanagedType.BStr)] string PlayFileNames, ref int TotalBytes);
        
        /// <summary>
        /// Starts listening on the given device. ListenStop ends it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(202)]
        public virtual extern int ListenStart(int DeviceID);
        
        /// <summary>
        /// Ends the listening started by ListenStart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(203)]
        public virtual extern void ListenStop();
        
        // Summary:
        ///This function plays a sound from memory buffer, starting the playback from the Start
        ///Position and ending the playback at the specified end position. If EndPosition is -1 or
        ///greater than WaveDataSize, the function plays to the end of the buffer.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(205)]
        public virtual extern int MemoryPlay(int MemoryPointer, int MemorySize, int DeviceID, int StartPosition, int EndPosition);
        
        // Summary:
        ///This function used to add a memory buffer to play list, you should use this
        ///function in successive manner to play memory files.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(206)]
        public virtual extern void MemoryListAdd(int MemoryPointer, int MemorySize);
        
        /// <summary>
        /// Empties the list built by MemoryListAdd.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(207)]
        public virtual extern void MemoryListClear();
        
        // Summary:
        ///This function used to back up memory files, this function helps you can play memory
        ///files again. To back up memory files, please call this function before all functions
        ///of playing memory, and call function MemoryListClear after all playing.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(208)]
        public virtual extern void MemoryBackListAdd(int MemoryPointer, int MemorySize);
        
        /// <summary>
        /// Empties the list built by MemoryBackListAdd.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(209)]
        public virtual extern void MemoryBackListClear();
        
        // Summary:
        ///This function plays a group of memory buffers, starting the playback from Buffer1 and
        ///ending the playback at the Buffern. Memory buffers can be added by function MemoryListAdd.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(210)]
        public virtual extern int MemoryListPlay(int DeviceID, ref int TotalBytes);
        
        /// <summary>
        /// Reads the wave format of a memory buffer into the ref arguments, in the same way
        /// ValidateFile does for a file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(211)]
        public virtual extern int MemoryGetInfo(int MemoryPointer, int MemorySize, ref int WaveDataSize, ref int SamplesPerSec, ref int BitsPerSample, ref int Channels);
        
        /// <summary>
        /// Returns the address and size of the loaded data through MemoryPointer and MemorySize.
        /// That pointer is the one MemoryRelease takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(212)]
        public virtual extern int MemoryLoadFile([MarshalAs(UnmanagedType.BStr)] string FileName, ref int MemoryPointer, ref int MemorySize);
        
        /// <summary>
        /// Takes a pointer obtained from MemoryLoadFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(213)]
        public virtual extern void MemoryRelease(int MemoryPointer);
        
        [DispIdAttribute(214)]
        public virtual extern bool AutoRepeat { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(218)]
        public virtual extern bool BackgroundAutoRepeat { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(216)]
        public virtual extern bool BackgroundEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(215)]
        public virtual extern string BackgroundFiles { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(217)]
        public virtual extern int BackgroundVolume { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(201)]
        public virtual extern bool EnableVUMeter { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(27)]
        public virtual extern int FmtPlayBitsPerSample { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(28)]
        public virtual extern int FmtPlayChannels { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(29)]
        public virtual extern int FmtPlaySamplesPerSec { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(30)]
        public virtual extern int FmtRecBitsPerSample { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(31)]
        public virtual extern int FmtRecChannels { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(32)]
        public virtual extern int FmtRecSamplesPerSec { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(1)]
        public virtual extern string LicenseKey { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(18)]
        public virtual extern string LicenseName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(204)]
        public virtual extern TxListeningAudioState ListeningState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(15)]
        public virtual extern int PlayNumberOfDevs { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(17)]
        public virtual extern TxPlayingState PlayingState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(16)]
        public virtual extern int RecNumberOfDevs { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(19)]
        public virtual extern TxRecordingState RecordingState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(24)]
        public virtual extern bool SilenceDetectionEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(25)]
        public virtual extern int SilenceDetectionLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(26)]
        public virtual extern int SilenceDetectionSeconds { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(20)]
        public virtual extern bool TimerPlayEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(21)]
        public virtual extern int TimerPlayMilliseconds { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(22)]
        public virtual extern bool TimerRecEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(23)]
        public virtual extern int TimerRecMilliseconds { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(34)]
        public virtual extern string Version { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        // Events of the source interface, raised through IKDVoiceEvents_EventProvider.
        public virtual extern event IKDVoiceEvents_OnVUMeterEventHandler OnVUMeter;
        public virtual extern event IKDVoiceEvents_OnSilenceDetectedEventHandler OnSilenceDetected;
        public virtual extern event IKDVoiceEvents_OnTimerRecEventHandler OnTimerRec;
        public virtual extern event IKDVoiceEvents_OnTimerPlayEventHandler OnTimerPlay;
        public virtual extern event IKDVoiceEvents_OnSoundStateEventHandler OnSoundState;
    }
    
    /// <summary>
    /// The class KDWaveEditorClass implements the interface IKDWaveEditor, and represents
    /// COM component of class "WaveEditor Control" from file "DorroNo.ocx", version 3.5.
    /// </summary>
    [GuidAttribute("726BECAB-18CC-4401-9ED6-A7361637E5D7")]
    [ComSourceInterfacesAttribute(typeof(DorroNo.IKDWaveEditorEvents))]
    [TypeLibTypeAttribute(((short)(38)))]
    [ClassInterfaceAttribute(((short)(0)))]
    [ComImport()]
    public class KDWaveEditorClass : IKDWaveEditor, KDWaveEditor, IKDWaveEditorEvents_Event {
        
        // Summary:
        ///This method loads a new file into the wave editor control.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        public virtual extern int WaveLoad([MarshalAs(UnmanagedType.BStr)] string FileName, float Zoom);
        
        // Summary:
        ///This method inserts a file into the current file, in the insert position.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern int InsertFromFile([MarshalAs(UnmanagedType.BStr)] string FileName, int InsertPos);
        
        // Summary:
        ///This method copy all file data into a new file.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern int CopyToFile([MarshalAs(UnmanagedType.BStr)] string FileName);
        
        // Summary:
        ///This method pastes wave data in the clipboard, before the specified position.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern int EditPasteAt(int PastePos);
        
        // Summary:
        ///This method copies the user selection to the Windows-provided formats named "Wave"
        ///and "WaveData" in the clipboard.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        public virtual extern int EditCopy();
        
        // Summary:
        ///This method cuts out the user selection and copies it to the clipboard in the Windows-provided
        ///format named "Wave" and "WaveData".
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern int EditCut();
        
        // Summary:
        ///This method clears the selection area.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        public virtual extern int EditDelete();
        
        // Summary:
        ///This method returns if a wave data was selected beforehand.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        public virtual extern bool SelectionIsActive();
        
        /// <summary>
        /// SelStart and SelEnd are positions in the loaded wave data. SelectionIsActive reports
        /// whether a selection exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(10)]
        public virtual extern int SetSelection(int SelStart, int SelEnd);
        
        // Summary:
        ///This method clears all data from memory.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        public virtual extern void Clear();
        
        // Summary:
        ///This function is used to get the error message from a specification MsgID.
        ///Note: You should call this function as shortly as possible after any of KD-Tele
        ///Voice methods returns a value indicating an error. Because the occurrence of any
        ///error causing other errors.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(46)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorMsg(int MsgID);
        
        // Summary:
        ///This method mixes a file you selected with the current file.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        public virtual extern int MixWithFile([MarshalAs(UnmanagedType.BStr)] string FileName, int InsertedFileVol, bool Repeatedly);
        
        [DispIdAttribute(48)]
        public virtual extern bool CanCopy { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(45)]
        public virtual extern bool CanPaste { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(70)]
        public virtual extern int HorzScrollBarPos { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(71)]
        public virtual extern int HorzScrollBarSize { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(16)]
        public virtual extern uint InRangeBackColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(15)]
        public virtual extern uint InRangeWaveColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(30)]
        public virtual extern bool IsEmpty { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(68)]
        public virtual extern string LicenseKey { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(69)]
        public virtual extern string LicenseName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(35)]
        public virtual extern uint MarginColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(36)]
        public virtual extern int MarginSize { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(37)]
        public virtual extern bool MouseCanSetPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(38)]
        public virtual extern bool MouseCanSetPositionLimits { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(39)]
        public virtual extern bool MouseCanSetSelection { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(14)]
        public virtual extern uint OutOfRangeBackColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(13)]
        public virtual extern uint OutOfRangeWaveColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(20)]
        public virtual extern int Position { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(25)]
        public virtual extern string PositionAsTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(19)]
        public virtual extern uint PositionLineColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(22)]
        public virtual extern int PositionMax { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(27)]
        public virtual extern string PositionMaxAsTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(21)]
        public virtual extern int PositionMin { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(26)]
        public virtual extern string PositionMinAsTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(24)]
        public virtual extern int SelEnd { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(29)]
        public virtual extern string SelEndAsTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(23)]
        public virtual extern int SelStart { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(28)]
        public virtual extern string SelStartAsTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(18)]
        public virtual extern uint SelectionBackColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(17)]
        public virtual extern uint SelectionWaveColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(34)]
        public virtual extern TxTimeFormat TimeFormat { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(1)]
        public virtual extern string Version { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(44)]
        public virtual extern bool Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        [DispIdAttribute(42)]
        public virtual extern int WaveBitsPerSample { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(41)]
        public virtual extern int WaveChannels { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(32)]
        public virtual extern string WaveFileName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(40)]
        public virtual extern int WaveSamplesPerSec { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(31)]
        public virtual extern int WaveSize { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispIdAttribute(33)]
        public virtual extern float WaveZoom { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        // Events of the source interface, raised through IKDWaveEditorEvents_EventProvider.
        public virtual extern event IKDWaveEditorEvents_OnEditChangeEventHandler OnEditChange;
        public virtual extern event IKDWaveEditorEvents_OnSelectionChangeEventHandler OnSelectionChange;
        public virtual extern event IKDWaveEditorEvents_OnPositionMaxChangeEventHandler OnPositionMaxChange;
        public virtual extern event IKDWaveEditorEvents_OnPositionMinChangeEventHandler OnPositionMinChange;
        public virtual extern event IKDWaveEditorEvents_OnPositionChangeEventHandler OnPositionChange;
    }
}
