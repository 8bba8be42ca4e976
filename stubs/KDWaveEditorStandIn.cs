// Stand-in for the vendor's native wave editor control (no COM under Mono): edits the sample data of
// a loaded RIFF/WAVE (PCM) file and raises the control's events when its data, selection or positions change.
using System;
using System.IO;

namespace DorroNo.Stubs
{
    /// <summary>
    /// The wave editor. Positions, position limits, selections, paste and insert positions are in
    /// samples (sample frames: one sample of every channel); <see cref="WaveSize"/> is the length of
    /// the wave data in bytes. <see cref="PositionMin"/> &lt;= <see cref="Position"/> &lt;=
    /// <see cref="PositionMax"/> &lt;= the length: values set outside are brought into that range.
    /// </summary>
    public class KDWaveEditorStandIn : StandInConnectionPointContainer, IKDWaveEditor
    {
        public const int ErrNotWave = 1, ErrSelection = 2, ErrClipboardEmpty = 3, ErrFormat = 4,
            ErrNoSelection = 5, ErrEmpty = 6, ErrPosition = 7, ErrWrite = 8;

        private static readonly string[] Messages =
        {
            "No error.",
            "The file is missing or is not a PCM wave file.",
            "The selection is outside the wave data.",
            "The clipboard is empty.",
            "The wave formats differ.",
            "No selection is active.",
            "No wave is loaded.",
            "The position is outside the wave data.",
            "The file cannot be written.",
        };

        private WaveFile wave;
        private WaveFile clipboard;
        private string fileName = "";
        private float zoom;
        private int selStart, selEnd, position, positionMin, positionMax;

        public KDWaveEditorStandIn()
            : base(typeof(IKDWaveEditorEvents))
        {
        }

        public string Version { get; set; } = "";
        public string LicenseKey { get; set; } = "";
        public string LicenseName { get; set; } = "";
        public uint OutOfRangeWaveColor { get; set; }
        public uint OutOfRangeBackColor { get; set; }
        public uint InRangeWaveColor { get; set; }
        public uint InRangeBackColor { get; set; }
        public uint SelectionWaveColor { get; set; }
        public uint SelectionBackColor { get; set; }
        public uint PositionLineColor { get; set; }
        public uint MarginColor { get; set; }
        public int MarginSize { get; set; }
        public bool MouseCanSetPosition { get; set; }
        public bool MouseCanSetPositionLimits { get; set; }
        public bool MouseCanSetSelection { get; set; }
        public int HorzScrollBarPos { get; set; }
        public int HorzScrollBarSize { get; set; }
        public bool Visible { get; set; } = true;
        public TxTimeFormat TimeFormat { get; set; }

        public float WaveZoom { get { return zoom; } }
        public string WaveFileName { get { return fileName; } }
        public bool IsEmpty { get { return Length == 0; } }
        public int WaveSize { get { return wave == null ? 0 : wave.Data.Length; } }
        public int WaveSamplesPerSec { get { return wave == null ? 0 : wave.SamplesPerSec; } }
        public int WaveChannels { get { return wave == null ? 0 : wave.Channels; } }
        public int WaveBitsPerSample { get { return wave == null ? 0 : wave.BitsPerSample; } }

        /// <summary>Length of the wave data in samples.</summary>
        private int Length { get { return wave == null ? 0 : wave.Data.Length / wave.BlockAlign; } }

        public int Position
        {
            get { return position; }
            set { Limit(positionMin, positionMax, value); }
        }

        public int PositionMin
        {
            get { return positionMin; }
            set { Limit(Math.Min(value, positionMax), positionMax, position); }
        }

        public int PositionMax
        {
            get { return positionMax; }
            set { Limit(positionMin, Math.Max(value, positionMin), position); }
        }

        public string PositionAsTime { get { return AsTime(position); } }
        public string PositionMinAsTime { get { return AsTime(positionMin); } }
        public string PositionMaxAsTime { get { return AsTime(positionMax); } }
        public int SelStart { get { return selStart; } }
        public int SelEnd { get { return selEnd; } }
        public string SelStartAsTime { get { return AsTime(selStart); } }
        public string SelEndAsTime { get { return AsTime(selEnd); } }
        public bool CanCopy { get { return SelectionIsActive(); } }
        public bool CanPaste { get { return clipboard != null && (wave == null || SameFormat(clipboard)); } }

        public string GetErrorMsg(int msgID)
        {
            return msgID >= 0 && msgID < Messages.Length ? Messages[msgID] : "Unknown error code " + msgID + ".";
        }

        public int WaveLoad(string FileName, float Zoom)
        {
            WaveFile loaded = WaveFile.Load(FileName);
            if (loaded == null) return ErrNotWave;
            wave = loaded;
            fileName = FileName;
            zoom = Zoom;
            Reset();
            return 0;
        }

        public void Clear()
        {
            wave = null;
            fileName = "";
            Reset();
        }

        public int SetSelection(int SelStart, int SelEnd)
        {
            if (SelStart < 0 || SelStart > SelEnd || SelEnd > Length) return ErrSelection;
            Select(SelStart, SelEnd);
            return 0;
        }

        public bool SelectionIsActive()
        {
            return selEnd > selStart;
        }

        public int EditCopy()
        {
            if (!SelectionIsActive()) return ErrNoSelection;
            clipboard = new WaveFile(wave.SamplesPerSec, wave.BitsPerSample, wave.Channels, Slice(selStart, selEnd));
            return 0;
        }

        public int EditCut()
        {
            int result = EditCopy();
            return result != 0 ? result : EditDelete();
        }

        public int EditDelete()
        {
            if (!SelectionIsActive()) return ErrNoSelection;
            Replace(selStart, selEnd - selStart, new byte[0]);
            return 0;
        }

        /// <summary>Inserts the clipboard at <paramref name="PastePos"/>; into an empty editor, in the clipboard's format.</summary>
        public int EditPasteAt(int PastePos)
        {
            if (clipboard == null) return ErrClipboardEmpty;
            return Insert(clipboard, PastePos);
        }

        public int InsertFromFile(string FileName, int InsertPos)
        {
            WaveFile inserted = WaveFile.Load(FileName);
            return inserted == null ? ErrNotWave : Insert(inserted, InsertPos);
        }

        /// <summary>
        /// Adds the file's samples, scaled by <paramref name="InsertedFileVol"/> percent, to the wave from
        /// <see cref="Position"/> on, clipped to the sample range; once, or <paramref name="Repeatedly"/>
        /// to the end of the wave. The length does not change.
        /// </summary>
        public int MixWithFile(string FileName, int InsertedFileVol, bool Repeatedly)
        {
            WaveFile mixed = WaveFile.Load(FileName);
            if (mixed == null) return ErrNotWave;
            if (wave == null) return ErrEmpty;
            if (!SameFormat(mixed)) return ErrFormat;
            int size = wave.BlockAlign / wave.Channels;
            long max = (1L << (8 * size - 1)) - 1;
            int start = position * wave.BlockAlign, length = mixed.Data.Length / wave.BlockAlign * wave.BlockAlign;
            for (int i = start; i + size <= wave.Data.Length && length > 0; i += size)
            {
                int j = i - start;
                if (j >= length && !Repeatedly) break;
                long v = ReadSample(wave.Data, i, size) + ReadSample(mixed.Data, j % length, size) * InsertedFileVol / 100;
                WriteSample(wave.Data, i, size, Math.Max(-max - 1, Math.Min(max, v)));
            }
            Raise<IKDWaveEditorEvents>(s => s.OnEditChange());
            return 0;
        }

        /// <summary>Writes the whole current wave data to a wave file.</summary>
        public int CopyToFile(string FileName)
        {
            if (wave == null) return ErrEmpty;
            try
            {
                wave.Save(FileName);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return ErrWrite;
            }
            return 0;
        }

        private bool SameFormat(WaveFile other)
        {
            return other.SamplesPerSec == wave.SamplesPerSec && other.BitsPerSample == wave.BitsPerSample && other.Channels == wave.Channels;
        }

        private int Insert(WaveFile source, int at)
        {
            if (wave != null && !SameFormat(source)) return ErrFormat;
            if (at < 0 || at > Length) return ErrPosition;
            if (wave == null) wave = new WaveFile(source.SamplesPerSec, source.BitsPerSample, source.Channels, new byte[0]);
            Replace(at, 0, source.Data);
            return 0;
        }

        private byte[] Slice(int from, int to)
        {
            byte[] part = new byte[(to - from) * wave.BlockAlign];
            Array.Copy(wave.Data, from * wave.BlockAlign, part, 0, part.Length);
            return part;
        }

        /// <summary>
        /// Replaces <paramref name="removed"/> samples at <paramref name="at"/> by <paramref name="data"/>:
        /// the selection ends, and positions after the change move with the data (a position limit at the
        /// end stays at the end; positions in the removed part go to its start).
        /// </summary>
        private void Replace(int at, int removed, byte[] data)
        {
            int inserted = data.Length / wave.BlockAlign;
            byte[] edited = new byte[wave.Data.Length + data.Length - removed * wave.BlockAlign];
            Array.Copy(wave.Data, edited, at * wave.BlockAlign);
            Array.Copy(data, 0, edited, at * wave.BlockAlign, data.Length);
            Array.Copy(wave.Data, (at + removed) * wave.BlockAlign, edited, at * wave.BlockAlign + data.Length, wave.Data.Length - (at + removed) * wave.BlockAlign);
            wave.Data = edited;
            Func<int, bool, int> shift = (p, end) => p < at || (p == at && !end) ? p : p >= at + removed ? p - removed + inserted : at;
            Raise<IKDWaveEditorEvents>(s => s.OnEditChange());
            Select(0, 0);
            Limit(shift(positionMin, false), shift(positionMax, true), shift(position, false));
        }

        /// <summary>After a load or Clear: edit event, no selection, the whole wave in range, position at 0.</summary>
        private void Reset()
        {
            Raise<IKDWaveEditorEvents>(s => s.OnEditChange());
            Select(0, 0);
            Limit(0, int.MaxValue, 0);
        }

        private void Select(int start, int end)
        {
            if (start == selStart && end == selEnd) return;
            selStart = start;
            selEnd = end;
            Raise<IKDWaveEditorEvents>(s => s.OnSelectionChange());
        }

        /// <summary>Sets the position limits and position, brought into range, raising an event for each one that changes.</summary>
        private void Limit(int min, int max, int pos)
        {
            max = Math.Max(0, Math.Min(max, Length));
            min = Math.Max(0, Math.Min(min, max));
            pos = Math.Max(min, Math.Min(pos, max));
            bool minChanged = min != positionMin, maxChanged = max != positionMax, posChanged = pos != position;
            positionMin = min;
            positionMax = max;
            position = pos;
            if (minChanged) Raise<IKDWaveEditorEvents>(s => s.OnPositionMinChange());
            if (maxChanged) Raise<IKDWaveEditorEvents>(s => s.OnPositionMaxChange());
            if (posChanged) Raise<IKDWaveEditorEvents>(s => s.OnPositionChange());
        }

        /// <summary>A time of <paramref name="samples"/> in <see cref="TimeFormat"/>: mm:ss, mm:ss.t or mm:ss.uu.</summary>
        private string AsTime(int samples)
        {
            long ms = wave == null || wave.SamplesPerSec == 0 ? 0 : (long)samples * 1000 / wave.SamplesPerSec;
            string time = string.Format("{0:00}:{1:00}", ms / 60000, ms / 1000 % 60);
            if (TimeFormat == TxTimeFormat.MMSST) return time + "." + (ms / 100 % 10);
            if (TimeFormat == TxTimeFormat.MMSSUU) return time + "." + (ms / 10 % 100).ToString("00");
            return time;
        }

        /// <summary>A PCM sample as a signed value (8-bit samples are unsigned around 128).</summary>
        private static long ReadSample(byte[] data, int index, int size)
        {
            if (size == 1) return data[index] - 128;
            long v = (sbyte)data[index + size - 1];
            for (int k = size - 2; k >= 0; k--) v = (v << 8) | data[index + k];
            return v;
        }

        private static void WriteSample(byte[] data, int index, int size, long v)
        {
            if (size == 1) v += 128;
            for (int k = 0; k < size; k++, v >>= 8) data[index + k] = (byte)v;
        }
    }
}
