// Stand-in for the vendor's native voice control (no COM under Mono): plays and records RIFF/WAVE
// PCM data on its own clock instead of a sound card. The hardware side sets the device names and
// the microphone's samples through the public members that are not part of DorroNo.IKDVoice.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace DorroNo.Stubs
{
    public class KDVoiceStandIn : StandInConnectionPointContainer, DorroNo.IKDVoice
    {
        /// <summary>Length of one clock tick, in milliseconds of sound.</summary>
        public const int TickMilliseconds = 10;

        private const int ErrDevice = 1, ErrNoFile = 2, ErrNotWave = 3, ErrMixedFormats = 4, ErrNotPlaying = 5,
            ErrNotRecording = 6, ErrBusy = 7, ErrPosition = 8, ErrNoBlock = 9, ErrRecFormat = 10, ErrCreate = 11, ErrEmptyList = 12;

        private static readonly string[] Messages =
        {
            "No error.", "The device ID is out of range.", "The file was not found.", "The data is not a PCM RIFF/WAVE.",
            "The waves are not all of one format.", "Nothing is playing or paused for this call.",
            "Nothing is recording or paused for this call.", "The device is busy.", "The start or end position is outside the wave data.",
            "No memory block at this pointer.", "The recording format is not supported.", "The file cannot be created.",
            "The memory play list is empty.",
        };

        private readonly object sync = new object();
        private readonly Timer clock;
        private readonly List<KeyValuePair<int, int>> memoryList = new List<KeyValuePair<int, int>>();
        private readonly List<KeyValuePair<int, int>> memoryBackList = new List<KeyValuePair<int, int>>();
        private TxPlayingState playing;
        private WaveFile playWave;
        private int playStart, playEnd, playPos, playTimerMs;
        private TxRecordingState recording;
        private WaveFile recWave;
        private MemoryStream recorded;
        private string recFile;
        private long micPos;
        private int recTimerMs, silentMs;

        public KDVoiceStandIn()
            : base(typeof(DorroNo.IKDVoiceEvents))
        {
            clock = new Timer(Tick);
        }

        /// <summary>Hardware side: the names of the playback devices, by device ID.</summary>
        public string[] PlayDevices { get; set; } = { "Stand-in line out", "Stand-in speaker" };

        /// <summary>Hardware side: the names of the recording devices, by device ID.</summary>
        public string[] RecDevices { get; set; } = { "Stand-in line in", "Stand-in microphone" };

        /// <summary>Hardware side: PCM samples the microphone hears, in the FmtRec* format, looped; null is silence.</summary>
        public byte[] Microphone { get; set; }

        public string LicenseKey { get; set; }
        public string LicenseName { get; set; }
        public string Version { get; set; }
        public bool AutoRepeat { get; set; }
        public bool BackgroundAutoRepeat { get; set; }
        public bool BackgroundEnabled { get; set; }
        public string BackgroundFiles { get; set; }
        public int BackgroundVolume { get; set; } = 100;
        public bool EnableVUMeter { get; set; }
        public int FmtRecBitsPerSample { get; set; } = 16;
        public int FmtRecChannels { get; set; } = 1;
        public int FmtRecSamplesPerSec { get; set; } = 8000;
        public bool SilenceDetectionEnabled { get; set; }
        public int SilenceDetectionLevel { get; set; } = 20;
        public int SilenceDetectionSeconds { get; set; } = 3;
        public bool TimerPlayEnabled { get; set; }
        public int TimerPlayMilliseconds { get; set; } = 1000;
        public bool TimerRecEnabled { get; set; }
        public int TimerRecMilliseconds { get; set; } = 1000;
        public TxListeningAudioState ListeningState { get; private set; }

        public int FmtPlayBitsPerSample { get { return playWave == null ? 0 : playWave.BitsPerSample; } }
        public int FmtPlayChannels { get { return playWave == null ? 0 : playWave.Channels; } }
        public int FmtPlaySamplesPerSec { get { return playWave == null ? 0 : playWave.SamplesPerSec; } }
        public int PlayNumberOfDevs { get { return PlayDevices.Length; } }
        public int RecNumberOfDevs { get { return RecDevices.Length; } }
        public TxPlayingState PlayingState { get { return playing; } }
        public TxRecordingState RecordingState { get { return recording; } }

        public string GetErrorMsg(int MsgID)
        {
            return MsgID >= 0 && MsgID < Messages.Length ? Messages[MsgID] : "Unknown error " + MsgID + ".";
        }

        public int PlayGetDevName(int DevID, ref string Name)
        {
            return DeviceName(PlayDevices, DevID, ref Name);
        }

        public int RecGetDevName(int DevID, ref string Name)
        {
            return DeviceName(RecDevices, DevID, ref Name);
        }

        public int Play(int DeviceID, string PlayFileName, int StartPosition, int EndPosition)
        {
            WaveFile wave;
            int code = Open(PlayFileName, out wave);
            return code != 0 ? code : Start(DeviceID, wave, StartPosition, EndPosition);
        }

        /// <summary>Plays the '|'-separated files back to back as one stream of one format.</summary>
        public int PlayMultipleFiles(int DeviceID, string PlayFileNames, ref int TotalBytes)
        {
            var waves = new List<WaveFile>();
            foreach (string name in (PlayFileNames ?? "").Split('|'))
            {
                WaveFile wave;
                int code = Open(name, out wave);
                if (code != 0) return code;
                waves.Add(wave);
            }
            return StartJoined(DeviceID, waves, ref TotalBytes);
        }

        public int MemoryPlay(int MemoryPointer, int MemorySize, int DeviceID, int StartPosition, int EndPosition)
        {
            WaveFile wave;
            int code = OpenMemory(MemoryPointer, MemorySize, out wave);
            return code != 0 ? code : Start(DeviceID, wave, StartPosition, EndPosition);
        }

        public void MemoryListAdd(int MemoryPointer, int MemorySize)
        {
            lock (sync) memoryList.Add(new KeyValuePair<int, int>(MemoryPointer, MemorySize));
        }

        public void MemoryListClear()
        {
            lock (sync) memoryList.Clear();
        }

        public void MemoryBackListAdd(int MemoryPointer, int MemorySize)
        {
            lock (sync) memoryBackList.Add(new KeyValuePair<int, int>(MemoryPointer, MemorySize));
        }

        public void MemoryBackListClear()
        {
            lock (sync) memoryBackList.Clear();
        }

        /// <summary>Plays the blocks of the memory play list back to back, in the order they were added.</summary>
        public int MemoryListPlay(int DeviceID, ref int TotalBytes)
        {
            var waves = new List<WaveFile>();
            lock (sync)
            {
                foreach (var entry in memoryList)
                {
                    WaveFile wave;
                    int code = OpenMemory(entry.Key, entry.Value, out wave);
                    if (code != 0) return code;
                    waves.Add(wave);
                }
            }
            return StartJoined(DeviceID, waves, ref TotalBytes);
        }

        public int MemoryLoadFile(string FileName, ref int MemoryPointer, ref int MemorySize)
        {
            WaveFile wave;
            int code = Open(FileName, out wave);
            if (code != 0) return code;
            byte[] image = File.ReadAllBytes(FileName);
            MemoryPointer = MemoryBlocks.Add(image);
            MemorySize = image.Length;
            return 0;
        }

        public int MemoryGetInfo(int MemoryPointer, int MemorySize, ref int WaveDataSize, ref int SamplesPerSec, ref int BitsPerSample, ref int Channels)
        {
            WaveFile wave;
            int code = OpenMemory(MemoryPointer, MemorySize, out wave);
            return code != 0 ? code : Info(wave, ref WaveDataSize, ref SamplesPerSec, ref BitsPerSample, ref Channels);
        }

        public void MemoryRelease(int MemoryPointer)
        {
            MemoryBlocks.Release(MemoryPointer);
        }

        /// <summary>WaveDataSize comes back as the length in milliseconds.</summary>
        public int ValidateFile(string FileName, ref int WaveDataSize, ref int SamplesPerSec, ref int BitsPerSample, ref int Channels)
        {
            WaveFile wave;
            int code = Open(FileName, out wave);
            return code != 0 ? code : Info(wave, ref WaveDataSize, ref SamplesPerSec, ref BitsPerSample, ref Channels);
        }

        /// <summary>The time of a byte position: Fmt 0 gives "hh:mm:ss", any other "hh:mm:ss.fff".</summary>
        public string FmtByteToTime(int SamplesPerSec, int BitsPerSample, int Channels, int BytePosition, int Fmt)
        {
            TimeSpan time = TimeSpan.FromMilliseconds(new WaveFile(SamplesPerSec, BitsPerSample, Channels, null).Milliseconds(BytePosition));
            return time.ToString(Fmt == 0 ? @"hh\:mm\:ss" : @"hh\:mm\:ss\.fff");
        }

        public int PlayPause()
        {
            lock (sync) return Move(ref playing, TxPlayingState.psPlaying, TxPlayingState.psPaused, TxSoundState.ssPlayPaused, playPos, ErrNotPlaying);
        }

        public int PlayContinue()
        {
            lock (sync) return Move(ref playing, TxPlayingState.psPaused, TxPlayingState.psPlaying, TxSoundState.ssPlayResumed, playPos, ErrNotPlaying);
        }

        public void PlayStop()
        {
            lock (sync)
            {
                if (playing != TxPlayingState.psIdle) EndPlay();
            }
        }

        /// <summary>Records from the microphone into a wave file of the FmtRec* format, written when recording stops.</summary>
        public int Rec(int DeviceID, string RecFileName)
        {
            if (!ValidDevice(RecDevices, DeviceID)) return ErrDevice;
            if (FmtRecSamplesPerSec <= 0 || (FmtRecBitsPerSample != 8 && FmtRecBitsPerSample != 16) || FmtRecChannels < 1 || FmtRecChannels > 2) return ErrRecFormat;
            lock (sync)
            {
                if (recording != TxRecordingState.rsIdle) return ErrBusy;
                recWave = new WaveFile(FmtRecSamplesPerSec, FmtRecBitsPerSample, FmtRecChannels, new byte[0]);
                try
                {
                    recWave.Save(RecFileName);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
                {
                    return ErrCreate;
                }
                recFile = RecFileName;
                recorded = new MemoryStream();
                micPos = 0;
                recTimerMs = silentMs = 0;
                recording = TxRecordingState.rsRecording;
                Raise<IKDVoiceEvents>(s => s.OnSoundState(TxSoundState.ssRecBegin, 0, 0));
                clock.Change(TickMilliseconds, TickMilliseconds);
            }
            return 0;
        }

        public int RecPause()
        {
            lock (sync) return Move(ref recording, TxRecordingState.rsRecording, TxRecordingState.rsPaused, TxSoundState.ssRecPaused, RecordedBytes, ErrNotRecording);
        }

        public int RecContinue()
        {
            lock (sync) return Move(ref recording, TxRecordingState.rsPaused, TxRecordingState.rsRecording, TxSoundState.ssRecResumed, RecordedBytes, ErrNotRecording);
        }

        public void RecStop()
        {
            lock (sync)
            {
                if (recording == TxRecordingState.rsIdle) return;
                recording = TxRecordingState.rsIdle;
                recWave.Data = recorded.ToArray();
                recWave.Save(recFile);
                Raise<IKDVoiceEvents>(s => s.OnSoundState(TxSoundState.ssRecDone, recWave.Data.Length, 0));
            }
        }

        public int ListenStart(int DeviceID)
        {
            if (!ValidDevice(PlayDevices, DeviceID)) return ErrDevice;
            ListeningState = TxListeningAudioState.lasListening;
            return 0;
        }

        public void ListenStop()
        {
            ListeningState = TxListeningAudioState.lasIdle;
        }

        private int RecordedBytes { get { return recorded == null ? 0 : (int)recorded.Length; } }

        private static bool ValidDevice(string[] devices, int id)
        {
            // -1 picks the default device.
            return id >= -1 && id < devices.Length;
        }

        private static int DeviceName(string[] devices, int id, ref string name)
        {
            if (id < 0 || id >= devices.Length) return ErrDevice;
            name = devices[id];
            return 0;
        }

        private static int Open(string fileName, out WaveFile wave)
        {
            wave = null;
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return ErrNoFile;
            wave = WaveFile.Load(fileName);
            return wave == null ? ErrNotWave : 0;
        }

        /// <summary>Reads the first <paramref name="size"/> bytes of a memory block as a RIFF/WAVE image.</summary>
        private static int OpenMemory(int pointer, int size, out WaveFile wave)
        {
            wave = null;
            byte[] image = MemoryBlocks.Get(pointer);
            if (image == null) return ErrNoBlock;
            if (size >= 0 && size < image.Length) Array.Resize(ref image, size);
            wave = WaveFile.Parse(image);
            return wave == null ? ErrNotWave : 0;
        }

        private static int Info(WaveFile wave, ref int milliseconds, ref int samplesPerSec, ref int bitsPerSample, ref int channels)
        {
            milliseconds = wave.Milliseconds(wave.Data.Length);
            samplesPerSec = wave.SamplesPerSec;
            bitsPerSample = wave.BitsPerSample;
            channels = wave.Channels;
            return 0;
        }

        private int StartJoined(int device, List<WaveFile> waves, ref int totalBytes)
        {
            if (waves.Count == 0) return ErrEmptyList;
            var data = new MemoryStream();
            WaveFile first = waves[0];
            foreach (WaveFile wave in waves)
            {
                if (wave.SamplesPerSec != first.SamplesPerSec || wave.BitsPerSample != first.BitsPerSample || wave.Channels != first.Channels) return ErrMixedFormats;
                data.Write(wave.Data, 0, wave.Data.Length);
            }
            var joined = new WaveFile(first.SamplesPerSec, first.BitsPerSample, first.Channels, data.ToArray());
            int code = Start(device, joined, 0, -1);
            if (code == 0) totalBytes = joined.Data.Length;
            return code;
        }

        /// <summary>Starts playing the wave data from byte <paramref name="start"/> to <paramref name="end"/> (below 0: to the end).</summary>
        private int Start(int device, WaveFile wave, int start, int end)
        {
            if (!ValidDevice(PlayDevices, device)) return ErrDevice;
            if (end < 0 || end > wave.Data.Length) end = wave.Data.Length;
            start -= start % wave.BlockAlign;
            end -= end % wave.BlockAlign;
            if (start < 0 || start >= end) return ErrPosition;
            lock (sync)
            {
                if (playing != TxPlayingState.psIdle) return ErrBusy;
                playWave = wave;
                playStart = playPos = start;
                playEnd = end;
                playTimerMs = 0;
                playing = TxPlayingState.psPlaying;
                Raise<IKDVoiceEvents>(s => s.OnSoundState(TxSoundState.ssPlayBegin, start, 0));
                clock.Change(TickMilliseconds, TickMilliseconds);
            }
            return 0;
        }

        /// <summary>Pause and continue, under the lock: moves <paramref name="state"/> from one state to the other and raises <paramref name="sound"/>.</summary>
        private int Move<T>(ref T state, T from, T to, TxSoundState sound, int position, int error)
        {
            if (!state.Equals(from)) return error;
            state = to;
            Raise<IKDVoiceEvents>(s => s.OnSoundState(sound, position, 0));
            return 0;
        }

        private void EndPlay()
        {
            playing = TxPlayingState.psIdle;
            Raise<IKDVoiceEvents>(s => s.OnSoundState(TxSoundState.ssPlayDone, playPos, 0));
        }

        /// <summary>One tick of the clock: the bytes of one tick are played and recorded.</summary>
        private void Tick(object state)
        {
            lock (sync)
            {
                if (playing == TxPlayingState.psPlaying) PlayTick();
                if (recording == TxRecordingState.rsRecording) RecTick();
                if (playing == TxPlayingState.psIdle && recording == TxRecordingState.rsIdle) clock.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        private void PlayTick()
        {
            int from = playPos;
            playPos = Math.Min(playEnd, playPos + TickBytes(playWave));
            if (EnableVUMeter) Raise<IKDVoiceEvents>(s => s.OnVUMeter(Level(playWave, playWave.Data, from, playPos)));
            playTimerMs += TickMilliseconds;
            if (TimerPlayEnabled && playTimerMs >= TimerPlayMilliseconds)
            {
                playTimerMs = 0;
                Raise<IKDVoiceEvents>(s => s.OnTimerPlay(playPos));
            }
            if (playPos < playEnd) return;
            if (AutoRepeat) playPos = playStart;
            else EndPlay();
        }

        private void RecTick()
        {
            byte[] mic = Microphone;
            var chunk = new byte[TickBytes(recWave)];
            for (int i = 0; i < chunk.Length; i++) chunk[i] = mic != null && mic.Length > 0 ? mic[micPos++ % mic.Length] : (byte)(recWave.BitsPerSample == 8 ? 128 : 0);
            recorded.Write(chunk, 0, chunk.Length);
            int level = Level(recWave, chunk, 0, chunk.Length);
            if (EnableVUMeter) Raise<IKDVoiceEvents>(s => s.OnVUMeter(level));
            recTimerMs += TickMilliseconds;
            if (TimerRecEnabled && recTimerMs >= TimerRecMilliseconds)
            {
                recTimerMs = 0;
                Raise<IKDVoiceEvents>(s => s.OnTimerRec(RecordedBytes));
            }
            if (!SilenceDetectionEnabled) return;
            silentMs = level < SilenceDetectionLevel ? silentMs + TickMilliseconds : 0;
            if (silentMs < SilenceDetectionSeconds * 1000) return;
            silentMs = 0;
            Raise<IKDVoiceEvents>(s => s.OnSilenceDetected());
        }

        /// <summary>Whole sample frames of one tick of sound.</summary>
        private static int TickBytes(WaveFile format)
        {
            return Math.Max(1, format.SamplesPerSec * TickMilliseconds / 1000) * format.BlockAlign;
        }

        /// <summary>Peak level of the samples in bytes [from, to), 0 to 100 of full scale.</summary>
        private static int Level(WaveFile format, byte[] data, int from, int to)
        {
            int step = format.BitsPerSample / 8, peak = 0;
            for (int i = from; i + step <= to; i += step)
            {
                // 8-bit samples are unsigned around 128; wider ones are signed, their top two bytes read as one.
                int level = step == 1 ? Math.Abs(data[i] - 128) * 100 / 128 : Math.Abs((int)BitConverter.ToInt16(data, i + step - 2)) * 100 / 32768;
                peak = Math.Max(peak, level);
            }
            return peak;
        }
    }
}
