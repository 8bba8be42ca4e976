// Stand-in for the vendor's native serial port control (no COM under Mono): the port of a phone
// control's line, with a plain modem on it that echoes what it is sent and answers AT commands.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace DorroNo.Stubs
{
    public class KDSerialPortStandIn : StandInConnectionPointContainer, DorroNo.IKDSerialPort
    {
        public const int ErrUnknownLink = 1;
        public const int ErrLineNotActive = 2;
        public const int ErrAlreadyOpened = 3;
        public const int ErrNotOpened = 4;
        public const int ErrOutBufferFull = 5;
        public const int ErrOutOfRange = 6;
        public const int ErrWaitAborted = 7;

        private static readonly Dictionary<int, string> Errors = new Dictionary<int, string>
        {
            { 0, "No error." },
            { ErrUnknownLink, "No phone control has this control link." },
            { ErrLineNotActive, "The phone control's line is not active." },
            { ErrAlreadyOpened, "The port is already opened." },
            { ErrNotOpened, "The port is not opened." },
            { ErrOutBufferFull, "The data does not fit in the output buffer." },
            { ErrOutOfRange, "The position is outside the input buffer." },
            { ErrWaitAborted, "The wait for a response was aborted." },
        };

        /// <summary>Bytes as the control's ANSI strings carry them, one char per byte.</summary>
        private static readonly Encoding Ansi = Encoding.GetEncoding("iso-8859-1");

        /// <summary>A response registered with AddResponse.</summary>
        private class ResponseRule
        {
            public int ID;
            public int MaxSize;
            public byte[] Delimiter;
            public bool CaseSensitive;
            public bool Enabled = true;
        }

        private readonly object sync = new object();
        private readonly List<byte> bufferIn = new List<byte>();
        private readonly List<byte> commandLine = new List<byte>();
        private readonly List<ResponseRule> responses = new List<ResponseRule>();
        private readonly int controlLink;
        private bool opened;
        private int refNum;
        private bool aborted;
        private Timer timer;
        private bool timerEnabled;
        private int timerInterval = 1000;

        public KDSerialPortStandIn() : base(typeof(DorroNo.IKDSerialPortEvents))
        {
            controlLink = ControlLinks.Register(this);
            BufferInEnabled = true;
            BufferInSize = 4096;
            MaxSendSize = 2048;
            MaxReceiveSize = 2048;
            Version = "";
        }

        public int Open(int KDPhoneControl, int RefNum)
        {
            var phone = ControlLinks.Find(KDPhoneControl) as DorroNo.IKDPhone;
            lock (sync)
            {
                if (phone == null) return ErrUnknownLink;
                if (!phone.IsActive) return ErrLineNotActive;
                if (opened) return ErrAlreadyOpened;
                opened = true;
                refNum = RefNum;
                bufferIn.Clear();
                commandLine.Clear();
            }
            Raise<DorroNo.IKDSerialPortEvents>(s => s.OnPortState(DorroNo.TxPortState.psOpened, RefNum));
            return 0;
        }

        public void Close()
        {
            lock (sync)
            {
                if (!opened) return;
                opened = false;
                Monitor.PulseAll(sync);
            }
            Raise<DorroNo.IKDSerialPortEvents>(s => s.OnPortState(DorroNo.TxPortState.psClosed, refNum));
        }

        public bool IsOpened { get { lock (sync) return opened; } }

        public int ControlLink { get { return controlLink; } }

        public int SendString(string Str)
        {
            return Send(Ansi.GetBytes(Str));
        }

        public int SendUNICODEString(string Str)
        {
            return Send(Encoding.Unicode.GetBytes(Str));
        }

        public int SendData(object Data, int DataSize)
        {
            return Send(BytesOf(Data, DataSize));
        }

        /// <summary>
        /// The modem takes what is sent at once: it echoes each byte and answers each command line
        /// (ended by CR) that begins with AT with OK. The output buffer is therefore empty between calls.
        /// </summary>
        private int Send(byte[] data)
        {
            var reply = new List<byte>();
            lock (sync)
            {
                if (!opened) return ErrNotOpened;
                if (data.Length > MaxSendSize) return ErrOutBufferFull;
                foreach (byte b in data)
                {
                    reply.Add(b);
                    if (b == '\r')
                    {
                        if (Ansi.GetString(commandLine.ToArray()).TrimStart().ToUpperInvariant().StartsWith("AT", StringComparison.Ordinal)) reply.AddRange(Ansi.GetBytes("\r\nOK\r\n"));
                        commandLine.Clear();
                    }
                    else if (b != '\n')
                    {
                        commandLine.Add(b);
                    }
                }
            }
            Receive(reply.ToArray());
            return 0;
        }

        /// <summary>The network's part: the remote end of the line sends data to this port.</summary>
        public void RemoteSend(object data)
        {
            Receive(BytesOf(data, -1));
        }

        /// <summary>Data arriving at the port: kept in the input buffer and reported while monitored.</summary>
        private void Receive(byte[] data)
        {
            bool monitor;
            DorroNo.TxDataReceiveAs receiveAs;
            lock (sync)
            {
                if (!opened || data.Length == 0) return;
                if (BufferInEnabled) Append(data);
                monitor = MonitorReceiveData;
                receiveAs = DataReceiveAs;
            }
            if (!monitor) return;
            int displayHandle = 0;
            object value = receiveAs == DorroNo.TxDataReceiveAs.raString ? (object)Ansi.GetString(data) : (byte[])data.Clone();
            Raise<DorroNo.IKDSerialPortEvents>(s => s.OnReceiveData(value, data.Length, ref displayHandle));
            int pointer = MemoryBlocks.Add((byte[])data.Clone());
            Raise<DorroNo.IKDSerialPortEvents>(s => s.OnReceiveDataMem(pointer, data.Length));
            MemoryBlocks.Release(pointer);
        }

        /// <summary>Appends what fits in the input buffer and wakes a waiting WaitResponse.</summary>
        private void Append(byte[] data)
        {
            lock (sync)
            {
                int fits = Math.Min(data.Length, Math.Max(0, BufferInSize - bufferIn.Count));
                for (int i = 0; i < fits; i++) bufferIn.Add(data[i]);
                Monitor.PulseAll(sync);
            }
        }

        /// <summary>The bytes of a byte[] or a string (one byte per char), cut to <paramref name="size"/> when it is shorter.</summary>
        private static byte[] BytesOf(object data, int size)
        {
            var str = data as string;
            byte[] bytes = str != null ? Ansi.GetBytes(str) : (byte[])data;
            if (size < 0 || size >= bytes.Length) return bytes;
            var cut = new byte[size];
            Array.Copy(bytes, cut, size);
            return cut;
        }

        public int AddResponse(int ResponseID, int MaxSize, string Delimiter, bool CaseSensitive)
        {
            lock (sync)
            {
                var response = new ResponseRule { ID = ResponseID, MaxSize = MaxSize, Delimiter = Ansi.GetBytes(Delimiter ?? ""), CaseSensitive = CaseSensitive };
                int index = responses.FindIndex(r => r.ID == ResponseID);
                if (index < 0) responses.Add(response);
                else responses[index] = response;
                Monitor.PulseAll(sync);
            }
            return 0;
        }

        public void EnableResponse(int ResponseID)
        {
            SetEnabled(ResponseID, true);
        }

        public void DisableResponse(int ResponseID)
        {
            SetEnabled(ResponseID, false);
        }

        private void SetEnabled(int id, bool enabled)
        {
            lock (sync)
            {
                foreach (ResponseRule r in responses)
                {
                    if (r.ID == id) r.Enabled = enabled;
                }
                Monitor.PulseAll(sync);
            }
        }

        public void DeleteResponse(int ResponseID)
        {
            lock (sync) responses.RemoveAll(r => r.ID == ResponseID);
        }

        /// <summary>
        /// Waits until an enabled response is complete at the start of the input buffer: its delimiter
        /// found within its max size, or its max size of bytes received. Of those, the one that ends first
        /// is taken out of the buffer and returned with the delimiter. Ends with wrTimeOut after MaxWaitTime ms.
        /// </summary>
        public int WaitResponse(ref string Response, ref int ResponseID, int MaxWaitTime, ref DorroNo.TxWaitResult WaitResult)
        {
            lock (sync)
            {
                if (!opened) return ErrNotOpened;
                aborted = false;
                int start = Environment.TickCount;
                while (true)
                {
                    ResponseRule match = null;
                    int matchEnd = int.MaxValue;
                    DorroNo.TxWaitResult result = DorroNo.TxWaitResult.wrTimeOut;
                    foreach (ResponseRule r in responses)
                    {
                        if (!r.Enabled) continue;
                        int limit = r.MaxSize > 0 ? Math.Min(r.MaxSize, bufferIn.Count) : bufferIn.Count;
                        int found = r.Delimiter.Length == 0 ? -1 : Find(0, r.Delimiter, r.CaseSensitive);
                        if (found >= 0 && found + r.Delimiter.Length <= limit && found + r.Delimiter.Length < matchEnd)
                        {
                            match = r;
                            matchEnd = found + r.Delimiter.Length;
                            result = DorroNo.TxWaitResult.wrDelimiterFound;
                        }
                        else if (r.MaxSize > 0 && bufferIn.Count >= r.MaxSize && r.MaxSize < matchEnd)
                        {
                            match = r;
                            matchEnd = r.MaxSize;
                            result = DorroNo.TxWaitResult.wrMaxSizeReached;
                        }
                    }
                    if (match != null)
                    {
                        Response = Ansi.GetString(bufferIn.GetRange(0, matchEnd).ToArray());
                        bufferIn.RemoveRange(0, matchEnd);
                        ResponseID = match.ID;
                        WaitResult = result;
                        return 0;
                    }
                    if (aborted || !opened)
                    {
                        WaitResult = DorroNo.TxWaitResult.wError;
                        return aborted ? ErrWaitAborted : ErrNotOpened;
                    }
                    int left = MaxWaitTime - (Environment.TickCount - start);
                    if (left <= 0)
                    {
                        Response = "";
                        ResponseID = 0;
                        WaitResult = DorroNo.TxWaitResult.wrTimeOut;
                        return 0;
                    }
                    Monitor.Wait(sync, left);
                }
            }
        }

        public void AbortWaitResponse()
        {
            lock (sync)
            {
                aborted = true;
                Monitor.PulseAll(sync);
            }
        }

        public int FlushBuffers(bool InBuf, bool OutBuf)
        {
            if (InBuf) BufferInFlush();
            return 0;
        }

        public int OutFreeSpace()
        {
            lock (sync) return opened ? MaxSendSize : 0;
        }

        public string GetErrorMsg(int MsgID)
        {
            string text;
            return Errors.TryGetValue(MsgID, out text) ? text : "Unknown error " + MsgID + ".";
        }

        /// <summary>Position of <paramref name="data"/> in the input buffer at or after <paramref name="start"/>, or -1.</summary>
        private int Find(int start, byte[] data, bool caseSensitive)
        {
            lock (sync)
            {
                if (data.Length == 0) return -1;
                for (int i = Math.Max(0, start); i + data.Length <= bufferIn.Count; i++)
                {
                    int j = 0;
                    while (j < data.Length && (caseSensitive ? bufferIn[i + j] == data[j] : char.ToUpperInvariant((char)bufferIn[i + j]) == char.ToUpperInvariant((char)data[j]))) j++;
                    if (j == data.Length) return i;
                }
                return -1;
            }
        }

        public int BufferInFindData(int StartPos, object Data, int DataSize, bool CaseSensitive)
        {
            return Find(StartPos, BytesOf(Data, DataSize), CaseSensitive);
        }

        public int BufferInFindString(int StartPos, string Str, bool CaseSensitive)
        {
            return Find(StartPos, Ansi.GetBytes(Str), CaseSensitive);
        }

        public int BufferInFindUNICODEString(int StartPos, string Str, bool CaseSensitive)
        {
            return Find(StartPos, Encoding.Unicode.GetBytes(Str), CaseSensitive);
        }

        public int BufferInFindDataPointer(int StartPos, int DataPointer, int DataSize, bool CaseSensitive)
        {
            return Find(StartPos, BytesOf(MemoryBlocks.Get(DataPointer), DataSize), CaseSensitive);
        }

        public void BufferInFlush()
        {
            lock (sync) bufferIn.Clear();
        }

        /// <summary>Removes the bytes from PosBegin to PosEnd, both included.</summary>
        public int BufferInRemoveSlice(int PosBegin, int PosEnd)
        {
            lock (sync)
            {
                if (PosBegin < 0 || PosEnd < PosBegin || PosEnd >= bufferIn.Count) return ErrOutOfRange;
                bufferIn.RemoveRange(PosBegin, PosEnd - PosBegin + 1);
                return 0;
            }
        }

        /// <summary>The byte at <paramref name="Position"/>; 0 outside the buffer.</summary>
        public byte BufferInGetByte(int Position)
        {
            lock (sync) return Position >= 0 && Position < bufferIn.Count ? bufferIn[Position] : (byte)0;
        }

        public void BufferInAppendData(object Data, int DataSize)
        {
            Append(BytesOf(Data, DataSize));
        }

        public void BufferInAppendDataPointer(int DataPointer, int DataSize)
        {
            Append(BytesOf(MemoryBlocks.Get(DataPointer), DataSize));
        }

        /// <summary>A memory block holding a copy of the input buffer's bytes.</summary>
        public int BufferInDataPointer
        {
            get { lock (sync) return MemoryBlocks.Add(bufferIn.ToArray()); }
        }

        public bool BufferInEnabled { get; set; }

        public int BufferInSize { get; set; }

        public int BufferInUsed
        {
            get { lock (sync) return bufferIn.Count; }
        }

        public DorroNo.TxDataReceiveAs DataReceiveAs { get; set; }

        public bool MonitorReceiveData { get; set; }

        public bool TimerEnabled
        {
            get { return timerEnabled; }
            set
            {
                timerEnabled = value;
                TimerRestart();
            }
        }

        public int TimerInterval
        {
            get { return timerInterval; }
            set
            {
                timerInterval = value;
                TimerRestart();
            }
        }

        /// <summary>Starts the interval again from now: OnTimer every TimerInterval ms while TimerEnabled.</summary>
        public void TimerRestart()
        {
            lock (sync)
            {
                if (timer == null) timer = new Timer(_ => Raise<DorroNo.IKDSerialPortEvents>(s => s.OnTimer()));
                if (timerEnabled && timerInterval > 0) timer.Change(timerInterval, timerInterval);
                else timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        public string LicenseKey { get; set; }

        public string LicenseName { get; set; }

        public DorroNo.TxBaudRate ManualBaudRate { get; set; }

        public DorroNo.TxDataBits ManualDataBits { get; set; }

        public DorroNo.TxHwFlowControl ManualHardwareFlow { get; set; }

        public DorroNo.TxParity ManualParity { get; set; }

        public DorroNo.TxPortNumber ManualPort { get; set; }

        public DorroNo.TxSwFlowControl ManualSoftwareFlow { get; set; }

        public DorroNo.TxStopBits ManualStopBits { get; set; }

        public int MaxReceiveSize { get; set; }

        public int MaxSendSize { get; set; }

        public string Version { get; set; }
    }
}
