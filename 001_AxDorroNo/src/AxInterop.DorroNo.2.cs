/*
 * Hosts a COM ActiveX control inside a Windows Forms control and forwards property reads and
 * writes and method calls to it, adding no logic of its own. Each member first checks the ocx
 * field and throws InvalidActiveXStateException if the control's interface isn't attached yet,
 * then passes arguments and results through unchanged. AttachInterfaces fills ocx from GetOcx.
 * CreateSink then connects an event multicaster to the control's event interface through a
 * connection point cookie, and DetachSink disconnects it. The internal Raise methods pass events
 * on to this wrapper's public events when anyone has subscribed.
 */
using System;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AxDorroNo
{
    /// <summary>
    /// Helper class that exposes the KDVoice ActiveX control supporting design-time configuration
    /// </summary>
    [ClsidAttribute("{a00fa075-d705-4c4d-a671-0329ffe5a8ec}")]
    [DesignTimeVisibleAttribute(true)]
    [DefaultEvent("OnSoundState")]
	public  class AxKDVoice : AxHost
	{
        /// <summary>
        /// Typed interface of the hosted control, assigned only in AttachInterfaces. It stays null
        /// until then, or for good if the cast there fails, which is why every member below checks
        /// it before touching it.
        /// </summary>
        private DorroNo.IKDVoice ocx;

        /// <summary>
        /// Sink object created in CreateSink and handed to the connection point. It is constructed
        /// with a reference to this wrapper, which gives it access to the internal Raise methods at
        /// the end of the class.
        /// </summary>
        private AxKDVoiceEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection to the control's IKDVoiceEvents source interface, kept so DetachSink can
        /// disconnect it later. If CreateSink failed, it remains null.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>Initializes a new instance of the <see cref="AxKDVoice" /> class.</summary>
        public AxKDVoice()
            : base("a00fa075-d705-4c4d-a671-0329ffe5a8ec")
        {
        }

        /// <summary>
        /// Only a getter is defined, so the device count can't be assigned through the wrapper.
        /// Hidden stops the designer from writing the value into generated initialization code,
        /// which would fail anyway while ocx is null at design time.
        /// </summary>
        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PlayNumberOfDevs { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("PlayNumberOfDevs", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.PlayNumberOfDevs; } }
        /// <summary>
        /// Read-only recording device count, forwarded as-is from the control, with the same null
        /// guard and designer hiding as the playback count.
        /// </summary>
        [DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int RecNumberOfDevs { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("RecNumberOfDevs", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.RecNumberOfDevs; } }
        /// <summary>LicenseKey 은닉 키</summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseKey { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.LicenseKey; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertySet); ocx.LicenseKey = value; } }
        /// <summary>LicenseName 제품명</summary>
        [DispId(18), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseName { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.LicenseName; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertySet); ocx.LicenseName = value; } }
        /// <summary>TimerPlayEnabled 실시간 타이머(재생중 인지)</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(20)]
        public virtual bool TimerPlayEnabled { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("TimerPlayEnabled", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TimerPlayEnabled; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("TimerPlayEnabled", AxHost.ActiveXInvokeKind.PropertySet); ocx.TimerPlayEnabled = value; } }
        /// <summary>TimerPlayMilliseconds 실시간 타이머 밀리세컨드</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(21)]
        public virtual int TimerPlayMilliseconds { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("TimerPlayMilliseconds", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TimerPlayMilliseconds; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("TimerPlayMilliseconds", AxHost.ActiveXInvokeKind.PropertySet); ocx.TimerPlayMilliseconds = value; } }
        /// <summary>TimerRecEnabled 실시간 타이머(녹음중 인지)</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(22)]
        public virtual bool TimerRecEnabled { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("TimerRecEnabled", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TimerRecEnabled; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("TimerRecEnabled", AxHost.ActiveXInvokeKind.PropertySet); ocx.TimerRecEnabled = value; } }
        /// <summary>TimerRecMilliseconds 실시간 타이머 밀리세컨드</summary>
        [DispId(23), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TimerRecMilliseconds { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("TimerRecMilliseconds", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TimerRecMilliseconds; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("TimerRecMilliseconds", AxHost.ActiveXInvokeKind.PropertySet); ocx.TimerRecMilliseconds = value; } }
        /// <summary> SilenceDetectionEnabled 무음 감지</summary>
        [DispId(24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SilenceDetectionEnabled { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("SilenceDetectionEnabled", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SilenceDetectionEnabled; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("SilenceDetectionEnabled", AxHost.ActiveXInvokeKind.PropertySet); ocx.SilenceDetectionEnabled = value; } }
        /// <summary>SilenceDetectionLevel 무음 레벨(20~100)</summary>
        [DispId(25), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SilenceDetectionLevel { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("SilenceDetectionLevel", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SilenceDetectionLevel; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("SilenceDetectionLevel", AxHost.ActiveXInvokeKind.PropertySet); ocx.SilenceDetectionLevel = value; } }
        /// <summary>SilenceDetectionSeconds 무음 시간(초)</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(26)]
        public virtual int SilenceDetectionSeconds { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("SilenceDetectionSeconds", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SilenceDetectionSeconds; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("SilenceDetectionSeconds", AxHost.ActiveXInvokeKind.PropertySet); ocx.SilenceDetectionSeconds = value; } }
        /// <summary>
        /// The explicit enum cast doesn't validate, so a value with no named TxPlayingState member
        /// still comes back as that raw number rather than throwing.
        /// </summary>
        [DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DorroNo.TxPlayingState PlayingState { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("PlayingState", AxHost.ActiveXInvokeKind.PropertyGet); return (DorroNo.TxPlayingState)ocx.PlayingState; } }
        /// <summary>
        /// Same unchecked enum cast as PlayingState, here to TxRecordingState. Compare against
        /// named members with care if the control can report other values.
        /// </summary>
        [DispId(19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DorroNo.TxRecordingState RecordingState { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("RecordingState", AxHost.ActiveXInvokeKind.PropertyGet); return (DorroNo.TxRecordingState)ocx.RecordingState; } }
        /// <summary>FmtPlayBitsPerSample 출력 녹음 포맷</summary>
        [DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FmtPlayBitsPerSample { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("FmtPlayBitsPerSample", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.FmtPlayBitsPerSample; } }
        /// <summary>
        /// The output format values are get-only, unlike the recording format properties further
        /// down, which also have setters.
        /// </summary>
        [DispId(28), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FmtPlayChannels { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("FmtPlayChannels", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.FmtPlayChannels; } }
        /// <summary>
        /// Together with the two properties above, describes the output format exactly as the
        /// control reports it; the wrapper applies no conversion or caching.
        /// </summary>
        [DispId(29), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FmtPlaySamplesPerSec { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("FmtPlaySamplesPerSec", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.FmtPlaySamplesPerSec; } }
        /// <summary>FmtRecBitsPerSample 입력 녹음 포맷</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(30)]
        public virtual int FmtRecBitsPerSample { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("FmtRecBitsPerSample", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.FmtRecBitsPerSample; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("FmtRecBitsPerSample", AxHost.ActiveXInvokeKind.PropertySet); ocx.FmtRecBitsPerSample = value; } }
        /// <summary>
        /// Settable recording channel count. The value goes to the control unchecked, so any range
        /// limit is the control's to enforce, and a rejected value surfaces as whatever the COM
        /// call raises.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(31)]
        public virtual int FmtRecChannels { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("FmtRecChannels", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.FmtRecChannels; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("FmtRecChannels", AxHost.ActiveXInvokeKind.PropertySet); ocx.FmtRecChannels = value; } }
        /// <summary>
        /// Settable recording sample rate, forwarded unchecked like the channel count; the wrapper
        /// keeps no copy, so a read always asks the control again.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(32)]
        public virtual int FmtRecSamplesPerSec { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("FmtRecSamplesPerSec", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.FmtRecSamplesPerSec; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("FmtRecSamplesPerSec", AxHost.ActiveXInvokeKind.PropertySet); ocx.FmtRecSamplesPerSec = value; } }
        /// <summary>
        /// Version has a setter as well as a getter, and both forward straight to the control.
        /// </summary>
        [DispId(34), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Version { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Version; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertySet); ocx.Version = value; } }
        /// <summary>
        /// Forwarded both ways with the same null guard as the other properties. The wrapper stores
        /// nothing, so reading returns whatever the control currently holds, not necessarily the
        /// last value set here.
        /// </summary>
        [DispId(201), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableVUMeter { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("EnableVUMeter", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.EnableVUMeter; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("EnableVUMeter", AxHost.ActiveXInvokeKind.PropertySet); ocx.EnableVUMeter = value; } }
        /// <summary>청취 상태</summary>
        [DispId(204), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DorroNo.TxListeningAudioState ListeningState { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("ListeningState", AxHost.ActiveXInvokeKind.PropertyGet); return (DorroNo.TxListeningAudioState)ocx.ListeningState; } }
        /// <summary>자동 반복</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(214)]
        public virtual bool AutoRepeat { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoRepeat", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.AutoRepeat; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoRepeat", AxHost.ActiveXInvokeKind.PropertySet); ocx.AutoRepeat = value; } }
        /// <summary>
        /// The string is passed through exactly as given; any list format or file checking happens
        /// inside the control, not in this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(215)]
        public virtual string BackgroundFiles { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("BackgroundFiles", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.BackgroundFiles; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("BackgroundFiles", AxHost.ActiveXInvokeKind.PropertySet); ocx.BackgroundFiles = value; } }
        /// <summary>배경 사용 여부</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(216)]
        public virtual bool BackgroundEnabled { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("BackgroundEnabled", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.BackgroundEnabled; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("BackgroundEnabled", AxHost.ActiveXInvokeKind.PropertySet); ocx.BackgroundEnabled = value; } }
        /// <summary>배경 볼륨</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(217)]
        public virtual int BackgroundVolume { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("BackgroundVolume", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.BackgroundVolume; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("BackgroundVolume", AxHost.ActiveXInvokeKind.PropertySet); ocx.BackgroundVolume = value; } }
        /// <summary>배경 자동 반복</summary>
        [DispId(218), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool BackgroundAutoRepeat { get { if (ocx == null) throw new AxHost.InvalidActiveXStateException("BackgroundAutoRepeat", AxHost.ActiveXInvokeKind.PropertyGet); return ocx.BackgroundAutoRepeat; } set { if (ocx == null) throw new AxHost.InvalidActiveXStateException("BackgroundAutoRepeat", AxHost.ActiveXInvokeKind.PropertySet); ocx.BackgroundAutoRepeat = value; } }

        /// <summary>vu미터 이벤트</summary>
        public event IKDVoiceEvents_OnVUMeterEventHandler OnVUMeter;
        /// <summary>무음 감지 이벤트</summary>
        public event System.EventHandler OnSilenceDetected;
        /// <summary>기록 타이머 이벤트</summary>
        public event IKDVoiceEvents_OnTimerRecEventHandler OnTimerRec;
        /// <summary>재생 타이머 이벤트</summary>
        public event IKDVoiceEvents_OnTimerPlayEventHandler OnTimerPlay;
        /// <summary> 사운드 상태 이벤트 </summary>
        public event IKDVoiceEvents_OnSoundStateEventHandler OnSoundState;


		/// <summary> MemoryRelease 메모리 해제</summary>
		/// <param name="memoryPointer">[in] pMemory 지정되는 메모리 포인터</param>
		public virtual void MemoryRelease(int memoryPointer)
		{
			// Same guard as the properties but reported as MethodInvoke, so the exception names
			// both the member and the kind of call attempted before the control was attached.
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("MemoryRelease", AxHost.ActiveXInvokeKind.MethodInvoke);
			// The pointer is a plain int, and the wrapper keeps no record of which pointers came
			// from MemoryLoadFile, so matching loads with releases is left to the caller and the
			// control.
			ocx.MemoryRelease(memoryPointer);
		}

		/// <summary> MemoryLoadFile WAVE 파일로부터 메모리에 로딩합니다.</summary>
		/// <param name="fileName">[in] pMemory로 읽을 WAVE 파일</param>
		/// <param name="memoryPointer">[out] pMemory를 반환할 주소</param>
		/// <param name="memorySize">[out] pMemory에 로딩된 크기</param>
		/// <returns>int형</returns>
		public virtual int MemoryLoadFile(string fileName, ref int memoryPointer, ref int memorySize)
		{
 			// The guard throws before the control is called, so on this path memoryPointer and
 			// memorySize keep the caller's values.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("MemoryLoadFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			// The pointer and size come back through ref. This same pair is the input that
			// MemoryGetInfo, MemoryListAdd, MemoryBackListAdd and MemoryPlay take, and
			// MemoryRelease takes the pointer. The int result is the control's and isn't
			// interpreted here.
			return ocx.MemoryLoadFile(fileName, ref memoryPointer, ref memorySize);
		}

        /// <summary> MemoryGetInfo 메모리 로딩한 것의 정보를 얻습니다.</summary>
		/// <param name="memoryPointer">[in] 읽을 메모리 포인터 값</param>
		/// <param name="memorySize">[in] 읽을 메모리 포인터 크기</param>
		/// <param name="waveDataSize">[out] WAVE의 실제 재생 시간(단위 : 초/1000)</param>
		/// <param name="samplesPerSec">[out] 샘플링 비율, 8000~44100</param>
		/// <param name="bitsPerSample">[out] 쌍수, 8(1Bits), 16(2Bytes)</param>
		/// <param name="channels">[out] 채널수, 1(Mono), 2(Stereo)</param>
		public virtual int MemoryGetInfo(int memoryPointer, int memorySize, ref int waveDataSize, ref int samplesPerSec,
										 ref int bitsPerSample, ref int channels)
		{
 			// Throws before any ref argument is written, so the caller's variables are untouched
 			// when the control isn't attached.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("MemoryGetInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			// The four ref arguments are filled by the control from the given pointer and size;
			// the return value is passed back uninterpreted.
			return ocx.MemoryGetInfo(memoryPointer, memorySize, ref waveDataSize, ref samplesPerSec, ref bitsPerSample, ref channels);
		}

        /// <summary> MemoryListPlay 메모리 List 들을 순서대로 재생</summary> 
        /// <param name="deviceID">[in] 출력 디바이스 장치 ID, 일반 0</param>
        /// <param name="totalBytes">[out] 파일 전체 크기(Bytes)</param>
		public virtual int MemoryListPlay(int deviceID, ref int totalBytes)
		{
 			// The wrapper keeps no list of its own. The list lives in the control, so
 			// MemoryListClear, MemoryListAdd and this call only make sense on the same control
 			// instance.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("MemoryListPlay", AxHost.ActiveXInvokeKind.MethodInvoke);
			// totalBytes is written by the control through ref; the returned int is the control's
			// result, unexamined.
			return ocx.MemoryListPlay(deviceID, ref totalBytes);
		}
        
		/// <summary> MemoryBackListClear pMemory이벤트 반복 재생 리스트 초기화 </summary>
		public virtual void MemoryBackListClear()
		{
 			// Affects only the background list; the ordinary playback list has its own
 			// MemoryListClear.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("MemoryBackListClear", AxHost.ActiveXInvokeKind.MethodInvoke);
			// No return value, so the wrapper offers no way to learn whether the clear succeeded
			// beyond a thrown exception.
			ocx.MemoryBackListClear();
		}
        
		/// <summary> MemoryBackListAdd pMemory이벤트 반복 재생 리스트에 pMemory 추가</summary>
		/// <param name="memoryPointer">[in] 읽을 메모리 포인터 값</param>
		/// <param name="memorySize">[in] 읽을 메모리 포인터 크기</param>
		public virtual void MemoryBackListAdd(int memoryPointer, int memorySize)
		{
 			// Guard as elsewhere; nothing is added to the list if the control isn't attached.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("MemoryBackListAdd", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Only two integers are handed over. The wrapper holds no reference to the memory
			// block, so the pointer's validity is up to the caller and the control.
			ocx.MemoryBackListAdd(memoryPointer, memorySize);
		}
        
		/// <summary> MemoryListClear pMemory이벤트 재생 리스트 초기화 </summary>
		public virtual void MemoryListClear()
		{
 			// Guard as elsewhere; throws instead of silently doing nothing when ocx is null.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("MemoryListClear", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Clears the ordinary list used by MemoryListPlay, separate from the background list
			// cleared by MemoryBackListClear.
			ocx.MemoryListClear();
		}
        
		/// <summary> MemoryListAdd pMemory이벤트 재생 리스트에 pMemory 추가</summary>
		/// <param name="memoryPointer">[in] 읽을 메모리 포인터 값</param>
		/// <param name="memorySize">[in] 읽을 메모리 포인터 크기</param>
		public virtual void MemoryListAdd(int memoryPointer, int memorySize)
		{
 			// Guard as elsewhere for the ordinary list.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("MemoryListAdd", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Same pointer-and-size pair as MemoryBackListAdd, but appended to the list that
			// MemoryListPlay plays.
			ocx.MemoryListAdd(memoryPointer, memorySize);
		}
        
		/// <summary> MemoryPlay pMemory를 재생합니다.</summary> 
		/// <param name="memoryPointer">[in] 읽을 메모리 포인터 값</param>
		/// <param name="memorySize">[in] 읽을 메모리 포인터 크기</param>
        /// <param name="deviceID">[in] 출력 디바이스 장치 ID, 일반 0</param>
		/// <param name="startPosition">[in] 재생 시작 위치(Bytes)</param>
		/// <param name="endPosition">[in] 재생 끝 위치(Bytes)</param>
		/// <returns>int형</returns>
		public virtual int MemoryPlay(int memoryPointer, int memorySize, int deviceID, int startPosition, int endPosition)
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("MemoryPlay", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Byte positions go to the control without being checked against memorySize here; any
			// validation of the range is the control's.
			return ocx.MemoryPlay(memoryPointer, memorySize, deviceID, startPosition, endPosition);
		}
        
		/// <summary> ListenStop 청취 중지</summary> 
		public virtual void ListenStop()
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("ListenStop", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns nothing, unlike ListenStart, so stopping reports no result code through the
			// wrapper.
			ocx.ListenStop();
		}        

		/// <summary> ListenStart 청취 시작</summary> 
		/// <param name="deviceID">[in] 출력 디바이스 장치 ID, 일반 0</param>
		public virtual int ListenStart(int deviceID)
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("ListenStart", AxHost.ActiveXInvokeKind.MethodInvoke);
			// The control's int result is returned as-is; ListeningState can be read afterwards to
			// see the control's state.
			return ocx.ListenStart(deviceID);
		}        
        
		/// <summary>PlayMultipleFiles 여러 파일을 연속 재생(단, 포맷은 모두 같아야 함)</summary>
    /// <param name="deviceID">[in] 재생 디바이스 ID</param>
    /// <param name="playFileNames">[in] 연속 재생할 파일들(구분자:'|')</param>
    /// <param name="totalBytes">[out] 총 재생 크기</param>
		public virtual int PlayMultipleFiles(int deviceID, string playFileNames, ref int totalBytes)
		{
 			// Guard as elsewhere; totalBytes is left unchanged when it throws.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("PlayMultipleFiles", AxHost.ActiveXInvokeKind.MethodInvoke);
			// All file names travel as one string, for example "a.wav|b.wav" is a single argument;
			// splitting and format checks happen in the control.
			return ocx.PlayMultipleFiles(deviceID, playFileNames, ref totalBytes);
		} 

		/// <summary>
		/// Forwards format values and a byte position to the control and returns its string. The
		/// three format arguments are the same values that MemoryGetInfo and ValidateFile report,
		/// and fmt is passed on unchanged.
		/// </summary>
		public virtual string FmtByteToTime(int samplesPerSec, int bitsPerSample, int channels, int bytePosition, int fmt)
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("FmtByteToTime", AxHost.ActiveXInvokeKind.MethodInvoke);
			// The wrapper does no arithmetic; the string is produced entirely by the control.
			return ocx.FmtByteToTime(samplesPerSec, bitsPerSample, channels, bytePosition, fmt);
		}
        
		/// <summary> GetErrorMsg</summary> 
		/// <returns>문자열 형</returns>
		public virtual string GetErrorMsg(int msgID)
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("GetErrorMsg", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Only the ID goes to the control, and the message text is whatever it returns.
			return ocx.GetErrorMsg(msgID);
		}
        
		/// <returns>int형</returns>
		public virtual int ValidateFile(string fileName, ref int waveDataSize, ref int samplesPerSec, ref int bitsPerSample,
										ref int channels)
		{
 			// Guard as elsewhere; the ref arguments are untouched when it throws.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("ValidateFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Reports the same four format values as MemoryGetInfo, but for a file name instead of
			// a loaded memory block.
			return ocx.ValidateFile(fileName, ref waveDataSize, ref samplesPerSec, ref bitsPerSample, ref channels);
		}

        /// <summary> RecGetDevName 녹음 디바이스 이름 가져 오기</summary>
		/// <returns>int형</returns>
		public virtual int RecGetDevName(int devID, ref string name)
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("RecGetDevName", AxHost.ActiveXInvokeKind.MethodInvoke);
			// name is passed by ref so the control can replace the caller's string; the int result
			// is the control's.
			return ocx.RecGetDevName(devID, ref name);
		}

		/// <returns>int형</returns>
		public virtual int RecContinue()
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("RecContinue", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the control's result code unchanged.
			return ocx.RecContinue();
		}

		/// <returns>int형</returns>
		public virtual int RecPause()
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("RecPause", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the control's result code unchanged; RecordingState can be read to see the
			// resulting state.
			return ocx.RecPause();
		}

        /// <summary> PlayGetDevName 출력 디바이스 이름 가져 오기</summary>
		/// <returns>int형</returns>
		public virtual int PlayGetDevName(int devID, ref string name)
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("PlayGetDevName", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Output-side counterpart of RecGetDevName, with name filled through ref.
			return ocx.PlayGetDevName(devID, ref name);
		}

		/// <returns>int형</returns>
		public virtual int PlayContinue()
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("PlayContinue", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the control's result code unchanged.
			return ocx.PlayContinue();
		}

		/// <returns>int형</returns>
		public virtual int PlayPause()
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("PlayPause", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the control's result code unchanged; PlayingState reflects the outcome.
			return ocx.PlayPause();
		}

		/// <summary>
		/// Stops recording on the control. It is void, unlike RecPause and RecContinue, so no
		/// result code is available here.
		/// </summary>
		public virtual void RecStop()
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("RecStop", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Fire-and-forget call into the control.
			ocx.RecStop();
		}

		/// <summary>
		/// Stops playback on the control. Like RecStop it returns nothing, so only an exception can
		/// signal a problem.
		/// </summary>
		public virtual void PlayStop()
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("PlayStop", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Fire-and-forget call into the control.
			ocx.PlayStop();
		}

		/// <summary> Rec 녹음 시작</summary> 
		/// <param name="deviceID">[in] 녹음 디바이스 장치 ID, -1은 자동</param>
		/// <param name="recFileName">[in] 저장 파일 이름</param>
		public virtual int Rec(int deviceID, string recFileName)
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("Rec", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Device ID and file name are forwarded unchecked; the int result is the control's.
			return ocx.Rec(deviceID, recFileName);
		}
        
		/// <summary> Play 지정 되는 Wave 파일 재생</summary>
    /// <param name="deviceID">[in] 출력 디바이스 장치 ID, 일반 0</param>
		/// <param name="playFileName">[in] 재생 파일</param>
		/// <param name="startPosition">[in] 재생 시작 위치(Bytes)</param>
		/// <param name="endPosition">[in] 재생 끝 위치(Bytes), -1은 마지막까지</param>
		public virtual int Play(int deviceID, string playFileName, int startPosition, int endPosition)
		{
 			// Guard as elsewhere.
 			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("Play", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Start and end byte positions are forwarded unchecked to the control.
			return ocx.Play(deviceID, playFileName, startPosition, endPosition);
		}

        /// <summary>Hooks the event multicaster onto the underlying ActiveX control's event interface.</summary>
        protected override void CreateSink()
        {
            // Any exception while connecting is swallowed, so a failure leaves the control without
            // events instead of aborting its creation; the public events then simply never fire.
            try
            {
                // The multicaster must exist before the cookie, because the cookie constructor
                // takes it as the sink object.
                this.eventMulticaster = new AxKDVoiceEventMulticaster(this);
                // Relies on ocx already having been set by AttachInterfaces, since the connection
                // point is looked up on that object.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DorroNo.IKDVoiceEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Disconnects the event sink from the underlying ActiveX control.</summary>
        protected override void DetachSink()
        {
            // Exceptions are swallowed so teardown continues even when no connection was made.
            try
            {
                // If CreateSink never produced a cookie, cookie is null and this call throws
                // NullReferenceException, which the catch absorbs.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>Obtains the interface of the underlying ActiveX control.</summary>
        protected override void AttachInterfaces()
        {
            // A failed cast is swallowed here; ocx then stays null and every member throws
            // InvalidActiveXStateException instead.
            try
            {
                // The cast throws InvalidCastException if the object from GetOcx doesn't implement
                // IKDVoice.
                this.ocx = (DorroNo.IKDVoice)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Internal, so code outside this assembly can subscribe to OnVUMeter but can't raise it.
        /// </summary>
        internal void RaiseOnOnVUMeter(object sender, IKDVoiceEvents_OnVUMeterEvent e)
        {
            // The event field is null when nobody has subscribed; the check skips the call in that
            // case.
            if (OnVUMeter != null) OnVUMeter(sender, e);
        }

        /// <summary>
        /// Internal raiser for OnSilenceDetected, which uses the plain EventArgs signature rather
        /// than a dedicated event type.
        /// </summary>
        internal void RaiseOnOnSilenceDetected(object sender, System.EventArgs e)
        {
            // No-op when there are no subscribers.
            if (OnSilenceDetected != null) OnSilenceDetected(sender, e);
        }

        /// <summary>
        /// Internal raiser for OnTimerRec.
        /// </summary>
        internal void RaiseOnOnTimerRec(object sender, IKDVoiceEvents_OnTimerRecEvent e)
        {
            // No-op when there are no subscribers.
            if (OnTimerRec != null) OnTimerRec(sender, e);
        }

        /// <summary>
        /// Internal raiser for OnTimerPlay.
        /// </summary>
        internal void RaiseOnOnTimerPlay(object sender, IKDVoiceEvents_OnTimerPlayEvent e)
        {
            // No-op when there are no subscribers.
            if (OnTimerPlay != null) OnTimerPlay(sender, e);
        }

        /// <summary>
        /// Internal raiser for OnSoundState, the class's default event for the designer.
        /// </summary>
        internal void RaiseOnOnSoundState(object sender, IKDVoiceEvents_OnSoundStateEvent e)
        {
            // No-op when there are no subscribers; sender and e are passed on unchanged.
            if (OnSoundState != null) OnSoundState(sender, e);
        }
		

	}

}
