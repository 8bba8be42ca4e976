/*
 * xUnit tests for the AxKDSerialPort wrapper. Each test opens it over an AxKDPhone's ControlLink,
 * with a KDSerialPortStandIn attached as the modem, whose RemoteSend pushes incoming bytes into
 * the port. WithPort builds both wrappers, activates the phone line, and always detaches and
 * disposes them afterwards; Open and Wait wrap the calls whose return codes every test asserts.
 * The tests cover open and close events, sending AT commands and matching registered responses
 * with WaitResponse, searching, slicing and filling the input buffer and its limits, timer events,
 * refusals on an unknown link, inactive line or closed port, and time-outs and aborts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AxDorroNo;
using DorroNo.Stubs;
using Xunit;

namespace DorroNo.Tests
{
    public class SerialPortTests
    {
        /// <summary>Runs <paramref name="body"/> with a serial port wrapper and a phone wrapper whose line is active.</summary>
        private static void WithPort(Action<AxKDSerialPort, AxKDPhone, KDSerialPortStandIn> body)
        {
            var phone = new AxKDPhone();
            var port = new AxKDSerialPort();
            var modem = new KDSerialPortStandIn();
            StandInHost.Attach(phone, new KDPhoneStandIn());
            StandInHost.Attach(port, modem);
            // The finally block runs even when an assertion inside body throws, so every test
            // leaves both wrappers detached and disposed.
            try
            {
                // Open needs an active phone line: UnknownLinkAndClosedPortAreRefused shows Open
                // failing after LineActive(0, false).
                Assert.Equal(0, phone.LineActive(0, true));
                body(port, phone, modem);
            }
            finally
            {
                StandInHost.Detach(port);
                StandInHost.Detach(phone);
                port.Dispose();
                phone.Dispose();
            }
        }

        /// <summary>
        /// The second argument comes back as param1 of the OnPortState events, as S1 checks with 7.
        /// </summary>
        private static void Open(AxKDSerialPort port, AxKDPhone phone)
        {
            Assert.Equal(0, port.Open(phone.ControlLink, 1));
        }

        /// <summary>
        /// response, id and result are preset to null, -1 and wError; the refused and aborted waits
        /// below are asserted to end with those same values. expected is the return code
        /// WaitResponse must give, 0 for success.
        /// </summary>
        private static string Wait(AxKDSerialPort port, int maxWaitTime, out int id, out TxWaitResult result, int expected = 0)
        {
            string response = null;
            id = -1;
            result = TxWaitResult.wError;
            Assert.Equal(expected, port.WaitResponse(ref response, ref id, maxWaitTime, ref result));
            return response;
        }

        [Fact]
        public void S1_OpenAndCloseTheLinePort()
        {
            WithPort((port, phone, modem) =>
            {
                var states = new List<string>();
                // Each event is recorded as "state:param1", so the final list shows both the order
                // of events and the number passed to Open.
                port.OnPortState += (s, e) => states.Add(e.portState + ":" + e.param1);
                Assert.False(port.IsOpened);
                Assert.Equal(0, port.Open(phone.ControlLink, 7));
                Assert.True(port.IsOpened);
                // A second Open on an already opened port is refused and raises no event, since
                // states holds only two entries.
                Assert.NotEqual(0, port.Open(phone.ControlLink, 8));
                port.Close();
                Assert.False(port.IsOpened);
                Assert.Equal(new[] { "psOpened:7", "psClosed:7" }, states);
            });
        }

        [Fact]
        public void S2_TalkToTheModem()
        {
            WithPort((port, phone, modem) =>
            {
                Open(port, phone);
                // With nothing queued to send, the free output space is the whole MaxSendSize.
                Assert.Equal(port.MaxSendSize, port.OutFreeSpace());
                // Arguments are id, maximum size, delimiter and case sensitivity; the later tests
                // show that a size of 0 sets no limit and that true makes the delimiter
                // case-sensitive.
                Assert.Equal(0, port.AddResponse(1, 64, "OK\r\n", true));
                Assert.Equal(0, port.AddResponse(2, 64, "ERROR\r\n", true));
                Assert.Equal(0, port.SendString("ATZ\r"));
                int id;
                TxWaitResult result;
                // The response holds the echoed command "ATZ\r" followed by the modem's
                // "\r\nOK\r\n", and it ends at delimiter 1.
                Assert.Equal("ATZ\r\r\nOK\r\n", Wait(port, 1000, out id, out result));
                Assert.Equal(1, id);
                Assert.Equal(TxWaitResult.wrDelimiterFound, result);
                // A matched response is taken out of the input buffer, so nothing is left after
                // it.
                Assert.Equal(0, port.BufferInUsed);

                // A disabled response is passed over; the max size ends a response before its delimiter.
                Assert.Equal(0, port.SendData(Encoding.ASCII.GetBytes("AT&F\rjunk"), 5));
                port.DisableResponse(1);
                port.AddResponse(3, 5, "\n", false);
                Assert.Equal("AT&F\r", Wait(port, 1000, out id, out result));
                Assert.Equal(3, id);
                Assert.Equal(TxWaitResult.wrMaxSizeReached, result);
                port.EnableResponse(1);
                port.DeleteResponse(3);
                // With response 1 enabled again and 3 deleted, the remaining 6 bytes end at
                // "OK\r\n".
                Assert.Equal("\r\nOK\r\n", Wait(port, 1000, out id, out result));
                Assert.Equal(1, id);

                // Unicode text is sent as UTF-16 and echoed; it is no AT command.
                Assert.Equal(0, port.SendUNICODEString("at\r"));
                // Three characters as UTF-16 make 6 bytes, all of them echo: no OK reply is added.
                Assert.Equal(6, port.BufferInUsed);
                // The search is case-insensitive (false), so "AT" matches the UTF-16 "at" at byte
                // 0.
                Assert.Equal(0, port.BufferInFindUNICODEString(0, "AT", false));
            });
        }

        [Fact]
        public void S3_ReceiveAndSearch()
        {
            WithPort((port, phone, modem) =>
            {
                Open(port, phone);
                var received = new List<object>();
                var memory = new List<byte[]>();
                // The data event carries a string or a byte array according to DataReceiveAs; the
                // memory event carries a pointer that is read back through MemoryBlocks.Get.
                port.OnReceiveData += (s, e) => received.Add(e.data);
                port.OnReceiveDataMem += (s, e) => memory.Add(MemoryBlocks.Get(e.dataPointer));
                port.SendString("AT\r");
                // With MonitorReceiveData still off, the send raises neither event.
                Assert.Empty(received);
                port.MonitorReceiveData = true;
                port.SendString("AT\r");
                // From here on, data events carry byte[] instead of string, as the second entry of
                // received shows.
                port.DataReceiveAs = TxDataReceiveAs.raBinaryData;
                modem.RemoteSend("RING\r\n");
                Assert.Equal(new object[] { "AT\r\r\nOK\r\n", Encoding.ASCII.GetBytes("RING\r\n") }, received);
                // The memory event fired for the same two receptions, so index 1 holds the RING
                // bytes.
                Assert.Equal(Encoding.ASCII.GetBytes("RING\r\n"), memory[1]);

                // The buffer holds all three: AT\r\r\nOK\r\n AT\r\r\nOK\r\n RING\r\n
                Assert.Equal(24, port.BufferInUsed);
                Assert.Equal(Encoding.ASCII.GetBytes("AT\r\r\nOK\r\nAT\r\r\nOK\r\nRING\r\n"), MemoryBlocks.Get(port.BufferInDataPointer));
                // Starting at 6 skips the first "OK" at 5; the case-insensitive search finds the
                // second at 9 + 5 = 14.
                Assert.Equal(14, port.BufferInFindString(6, "ok", false));
                // Only the first 4 bytes, "RING", are searched for; they start at 9 + 9 = 18.
                Assert.Equal(18, port.BufferInFindData(0, Encoding.ASCII.GetBytes("RINGxx"), 4, true));
                Assert.Equal((byte)'R', port.BufferInGetByte(18));
                // Start and end are both inclusive indexes: 0..8 removes the 9-byte first reply,
                // leaving 24 - 9 = 15 bytes, with RING moved from 18 to 9.
                Assert.Equal(0, port.BufferInRemoveSlice(0, 8));
                Assert.Equal(15, port.BufferInUsed);
                Assert.Equal(9, port.BufferInFindDataPointer(0, MemoryBlocks.Add(Encoding.ASCII.GetBytes("RING")), 4, true));

                port.BufferInAppendData("end", 3);
                // Only 2 of the 3 bytes are appended: 15 + 3 ("end") + 2 = 20, with bytes 1 and 2
                // at 18.
                port.BufferInAppendDataPointer(MemoryBlocks.Add(new byte[] { 1, 2, 3 }), 2);
                Assert.Equal(20, port.BufferInUsed);
                Assert.Equal(18, port.BufferInFindData(0, new byte[] { 1, 2 }, 2, true));
                port.BufferInFlush();
                Assert.Equal(0, port.BufferInUsed);
                port.BufferInAppendData("x", 1);
                // With both flags true, FlushBuffers also empties the input buffer.
                Assert.Equal(0, port.FlushBuffers(true, true));
                Assert.Equal(0, port.BufferInUsed);

                // Data past the buffer's size is dropped; with the buffer off, none is kept.
                port.BufferInSize = 4;
                modem.RemoteSend("CONNECT");
                // The buffer was empty and holds 4 bytes, so only "CONN" of "CONNECT" is kept.
                Assert.Equal("CONN", Encoding.ASCII.GetString(MemoryBlocks.Get(port.BufferInDataPointer)));
                port.BufferInEnabled = false;
                port.BufferInFlush();
                modem.RemoteSend("more");
                Assert.Equal(0, port.BufferInUsed);

                // OnTimer every TimerInterval while TimerEnabled, and no more once it is off.
                int ticks = 0;
                var twice = new ManualResetEvent(false);
                // The handler can run while the test thread reads ticks, so the count is
                // incremented with Interlocked and the second tick releases the wait.
                port.OnTimer += (s, e) =>
                {
                    if (Interlocked.Increment(ref ticks) == 2) twice.Set();
                };
                port.TimerInterval = 20;
                // With TimerEnabled still off, setting the interval alone gives no ticks in three
                // intervals.
                Thread.Sleep(60);
                Assert.Equal(0, ticks);
                port.TimerEnabled = true;
                port.TimerRestart();
                Assert.True(twice.WaitOne(5000));
                port.TimerEnabled = false;
                // The 50 ms pause lets any tick already under way finish; after that the count
                // must stay the same for 100 ms.
                Thread.Sleep(50);
                int stopped = ticks;
                Thread.Sleep(100);
                Assert.Equal(stopped, ticks);
            });
        }

        [Fact]
        public void UnknownLinkAndClosedPortAreRefused()
        {
            WithPort((port, phone, modem) =>
            {
                int raised = 0;
                port.OnPortState += (s, e) => raised++;
                // A link number that no phone gave out is refused.
                Assert.NotEqual(0, port.Open(12345678, 1));
                phone.LineActive(0, false);
                // A real link is refused too while the phone line is inactive, and neither refusal
                // raises OnPortState.
                Assert.NotEqual(0, port.Open(phone.ControlLink, 1));
                Assert.False(port.IsOpened);
                Assert.Equal(0, raised);

                Assert.NotEqual(0, port.SendString("AT\r"));
                int id;
                TxWaitResult result;
                // On a closed port WaitResponse returns ErrNotOpened and leaves the preset null
                // response.
                Assert.Null(Wait(port, 10, out id, out result, KDSerialPortStandIn.ErrNotOpened));
                modem.RemoteSend("RING");
                // Data from the modem is not buffered while the port is closed.
                Assert.Equal(0, port.BufferInUsed);

                phone.LineActive(0, true);
                Open(port, phone);
                // A string one byte over MaxSendSize is refused and nothing is echoed into the
                // buffer.
                Assert.NotEqual(0, port.SendString(new string('x', port.MaxSendSize + 1)));
                Assert.Equal(0, port.BufferInUsed);
            });
        }

        [Fact]
        public void WaitResponseMatchRulesAndTimeOut()
        {
            WithPort((port, phone, modem) =>
            {
                Open(port, phone);
                port.SendString("AT\r");
                // The buffer holds "AT\r\r\nOK\r\n"; a case-sensitive search for "ok" finds
                // nothing and gives -1.
                Assert.Equal(-1, port.BufferInFindString(0, "ok", true));
                Assert.Equal(5, port.BufferInFindString(0, "ok", false));
                // The search starts at the given index, so from 6 even the exact "OK" at 5 is
                // missed.
                Assert.Equal(-1, port.BufferInFindString(6, "OK", true));

                // Neither a case-sensitive response nor a disabled one matches "OK".
                port.AddResponse(1, 0, "ok", true);
                port.AddResponse(2, 0, "ok", false);
                port.DisableResponse(2);
                int id;
                TxWaitResult result;
                int start = Environment.TickCount;
                // The time-out returns an empty response, not null. The lower bound of 150 rather
                // than 200 leaves room for the coarse ticks of Environment.TickCount.
                Assert.Equal("", Wait(port, 200, out id, out result));
                Assert.InRange(Environment.TickCount - start, 150, 4000);
                Assert.Equal(TxWaitResult.wrTimeOut, result);
                // A time-out consumes nothing: all 9 bytes stay in the buffer.
                Assert.Equal(9, port.BufferInUsed);

                // Of two matching responses, the one that ends first is taken.
                port.EnableResponse(2);
                port.AddResponse(3, 0, "OK\r\n", true);
                // Response 2 matches "OK" at 5-6 and ends at index 7, while response 3 would run
                // to index 9, so id 2 wins with "AT\r\r\nOK".
                Assert.Equal("AT\r\r\nOK", Wait(port, 200, out id, out result));
                Assert.Equal(2, id);
                Assert.Equal(TxWaitResult.wrDelimiterFound, result);
            });
        }

        [Fact]
        public void WaitResponseWaitsForDataAndEndsOnAbort()
        {
            WithPort((port, phone, modem) =>
            {
                Open(port, phone);
                port.AddResponse(1, 0, "CONNECT", true);
                var remote = Task.Run(() =>
                {
                    // The delay makes WaitResponse block first and then complete when "CONNECT"
                    // arrives, well before its 5000 ms limit.
                    Thread.Sleep(100);
                    modem.RemoteSend("CONNECT");
                });
                int id;
                TxWaitResult result;
                Assert.Equal("CONNECT", Wait(port, 5000, out id, out result));
                // The sending task must have finished before the abort phase starts.
                remote.Wait();

                bool done = false;
                // The abort is repeated every 10 ms until the wait returns, so at least one call
                // lands while WaitResponse is blocked, however the threads are timed.
                var abort = Task.Run(() =>
                {
                    while (!Volatile.Read(ref done))
                    {
                        port.AbortWaitResponse();
                        Thread.Sleep(10);
                    }
                });
                int start = Environment.TickCount;
                Wait(port, 5000, out id, out result, KDSerialPortStandIn.ErrWaitAborted);
                Volatile.Write(ref done, true);
                abort.Wait();
                // The wait ended through the abort, far short of its 5000 ms limit.
                Assert.True(Environment.TickCount - start < 4000);
                Assert.Equal(TxWaitResult.wError, result);
            });
        }

        [Fact]
        public void RemoveSliceOutOfRangeLeavesTheBuffer()
        {
            WithPort((port, phone, modem) =>
            {
                // The port is never opened here: appending to the input buffer works on a closed
                // port.
                port.BufferInAppendData("0123", 4);
                // End index 4 is past the last index 3 of "0123", so the call is refused with
                // ErrOutOfRange and the buffer is left unchanged.
                Assert.Equal(KDSerialPortStandIn.ErrOutOfRange, port.BufferInRemoveSlice(1, 4));
                Assert.Equal(4, port.BufferInUsed);
                // Inclusive indexes: (3, 3) removes "3", leaving "012"; then (0, 0) removes "0",
                // leaving "12".
                Assert.Equal(0, port.BufferInRemoveSlice(3, 3));
                Assert.Equal(0, port.BufferInRemoveSlice(0, 0));
                Assert.Equal("12", Encoding.ASCII.GetString(MemoryBlocks.Get(port.BufferInDataPointer)));
            });
        }
    }
}
