using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using DorroNo.Stubs;
using Xunit;

namespace DorroNo.Tests
{
    /// <summary>
    /// Job C1: each event provider, created on a control's connection point container as the CLR
    /// does, turns the events the control raises on its sinks into the .NET events of its
    /// IKD*Events_Event interface. The test raises the events on the advised sinks as the control would.
    /// </summary>
    public class EventProviderTests
    {
        [Fact]
        public void PhoneEventsReachTheirHandlers()
        {
            // Enum values that share their number with another name are logged as numbers.
            Check<IKDPhoneEvents, IKDPhoneEvents_Event>(new KDPhoneStandIn(), log => new Delegate[]
            {
                new IKDPhoneEvents_OnExtPhoneChangedEventHandler(state => log($"ExtPhoneChanged {state}")),
                new IKDPhoneEvents_OnToneDetectedEventHandler((refNum, call) => log($"ToneDetected {refNum} {call}")),
                new IKDPhoneEvents_OnCallInfoEventHandler((type, text, number, call) => log($"CallInfo {type} {text} {number} {call}")),
                new IKDPhoneEvents_OnCallStateEventHandler((state, p1, p2, call) => log($"CallState {state} {p1} {p2} {call}")),
                new IKDPhoneEvents_OnCalledIDEventHandler((error, number, name, call) => log($"CalledID {error} {number} {name} {call}")),
                new IKDPhoneEvents_OnConsultCallStateEventHandler((state, p1, consult, primary) => log($"ConsultCallState {(int)state} {p1} {consult} {primary}")),
                new IKDPhoneEvents_OnExtDevHandSetChangedEventHandler(() => log("HandSetChanged")),
                new IKDPhoneEvents_OnExtDevAuxChangedEventHandler(() => log("AuxChanged")),
                new IKDPhoneEvents_OnHookStateEventHandler(onHook => log($"HookState {onHook}")),
                new IKDPhoneEvents_OnCallerIDEventHandler((error, number, name, call) => log($"CallerID {error} {number} {name} {call}")),
                new IKDPhoneEvents_OnFaxToneDetectedEventHandler(call => log($"FaxToneDetected {call}")),
                new IKDPhoneEvents_OnDigitDetectedEventHandler((digit, call) => log($"DigitDetected {digit} {call}")),
                new IKDPhoneEvents_OnBeforeDisconnectEventHandler(call => log($"BeforeDisconnect {call}")),
                new IKDPhoneEvents_OnLineStateEventHandler((state, p1) => log($"LineState {(int)state} {p1}")),
            }, s =>
            {
                // Within each event the arguments differ from one another, so an argument that is
                // swapped, dropped or passed to the wrong handler changes the logged text.
                s.OnExtPhoneChanged(TxExtPhoneState.tpsRingVolume);
                s.OnToneDetected(3, 71);
                s.OnCallInfo(TxTypeOfInfo.tiUserInfo, "note", 5, 71);
                s.OnCallState(TxCallState.csConnected, 1, 2, 71);
                s.OnCalledID(0, "200", "Desk", 71);
                // The expected text applies the same int cast as the handler, so the check does
                // not depend on the enum's numeric value.
                s.OnConsultCallState(TxConsultCallState.ccsDialing, 4, 72, 71);
                s.OnExtDevHandSetChanged();
                s.OnExtDevAuxChanged();
                s.OnHookState(true);
                s.OnCallerID(1, "0101234", "Kim", 71);
                s.OnFaxToneDetected(71);
                s.OnDigitDetected("#", 71);
                s.OnBeforeDisconnect(71);
                s.OnLineState(TxLineState.lsError, 6);
            }, "ExtPhoneChanged tpsRingVolume", "ToneDetected 3 71", "CallInfo tiUserInfo note 5 71", "CallState csConnected 1 2 71",
                "CalledID 0 200 Desk 71", $"ConsultCallState {(int)TxConsultCallState.ccsDialing} 4 72 71", "HandSetChanged", "AuxChanged", "HookState True",
                "CallerID 1 0101234 Kim 71", "FaxToneDetected 71", "DigitDetected # 71", "BeforeDisconnect 71", $"LineState {(int)TxLineState.lsError} 6");
        }

        [Fact]
        public void VoiceEventsReachTheirHandlers()
        {
            // Only the container's connection point for IKDVoiceEvents is used, so no voice
            // control is needed.
            Check<IKDVoiceEvents, IKDVoiceEvents_Event>(new StandInConnectionPointContainer(typeof(IKDVoiceEvents)), log => new Delegate[]
            {
                new IKDVoiceEvents_OnVUMeterEventHandler(level => log($"VUMeter {level}")),
                new IKDVoiceEvents_OnSilenceDetectedEventHandler(() => log("SilenceDetected")),
                new IKDVoiceEvents_OnTimerRecEventHandler(time => log($"TimerRec {time}")),
                new IKDVoiceEvents_OnTimerPlayEventHandler(time => log($"TimerPlay {time}")),
                new IKDVoiceEvents_OnSoundStateEventHandler((state, p1, p2) => log($"SoundState {state} {p1} {p2}")),
            }, s =>
            {
                s.OnVUMeter(42);
                s.OnSilenceDetected();
                s.OnTimerRec(1500);
                s.OnTimerPlay(250);
                s.OnSoundState(TxSoundState.ssPlayDone, 7, 8);
            }, "VUMeter 42", "SilenceDetected", "TimerRec 1500", "TimerPlay 250", "SoundState ssPlayDone 7 8");
        }

        [Fact]
        public void SpeakEventsReachTheirHandlers()
        {
            Check<IKDSpeakEvents, IKDSpeakEvents_Event>(new StandInConnectionPointContainer(typeof(IKDSpeakEvents)), log => new Delegate[]
            {
                new IKDSpeakEvents_OnSpeakStateEventHandler((state, text) => log($"SpeakState {(int)state} {text}")),
            }, s => s.OnSpeakState(TxSpeakState.spsSpeakResumed, "hello"), $"SpeakState {(int)TxSpeakState.spsSpeakResumed} hello");
        }

        [Fact]
        public void ListenEventsReachTheirHandlers()
        {
            Check<IKDListenEvents, IKDListenEvents_Event>(new StandInConnectionPointContainer(typeof(IKDListenEvents)), log => new Delegate[]
            {
                new IKDListenEvents_OnVUMeterEventHandler(level => log($"VUMeter {level}")),
                new IKDListenEvents_OnListenStateEventHandler((state, p1) => log($"ListenState {state} {p1}")),
                new IKDListenEvents_OnRecognitionEventHandler(result => log($"Recognition {result}")),
            }, s =>
            {
                s.OnVUMeter(13);
                s.OnListenState(TxListenState.rtSoundEnd, 4);
                s.OnRecognition("yes");
            }, "VUMeter 13", "ListenState rtSoundEnd 4", "Recognition yes");
        }

        [Fact]
        public void FaxEventsReachTheirHandlers()
        {
            Check<IKDFaxEvents, IKDFaxEvents_Event>(new StandInConnectionPointContainer(typeof(IKDFaxEvents)), log => new Delegate[]
            {
                new IKDFaxEvents_OnPageProgressEventHandler((op, p1, p2, p3) => log($"PageProgress {op} {p1} {p2} {p3}")),
                new IKDFaxEvents_OnFaxStateEventHandler((state, p, text) => log($"FaxState {state} {p} {text}")),
            }, s =>
            {
                s.OnPageProgress(TxFaxOperation.foPageSending, 2, 30, 100);
                s.OnFaxState(TxFaxState.fsNegotiating, 9600, "remote");
            }, "PageProgress foPageSending 2 30 100", "FaxState fsNegotiating 9600 remote");
        }

        [Fact]
        public void SerialPortEventsReachTheirHandlers()
        {
            Check<IKDSerialPortEvents, IKDSerialPortEvents_Event>(new StandInConnectionPointContainer(typeof(IKDSerialPortEvents)), log => new Delegate[]
            {
                new IKDSerialPortEvents_OnReceiveDataMemEventHandler((pointer, size) => log($"ReceiveDataMem {pointer} {size}")),
                new IKDSerialPortEvents_OnPortStateEventHandler((state, p1) => log($"PortState {state} {p1}")),
                new IKDSerialPortEvents_OnReceiveDataEventHandler((object data, int size, ref int display) => log($"ReceiveData {data} {size} {display}")),
                new IKDSerialPortEvents_OnTimerEventHandler(() => log("Timer")),
            }, s =>
            {
                // The pointer is only a number passed through to the handler; nothing looks it up
                // in MemoryBlocks.
                s.OnReceiveDataMem(1001, 16);
                s.OnPortState(TxPortState.psClosed, 3);
                // display is passed by ref but the handler only reads it, so the log shows the
                // value 5 that was set here.
                int display = 5;
                s.OnReceiveData("OK", 2, ref display);
                s.OnTimer();
            }, "ReceiveDataMem 1001 16", "PortState psClosed 3", "ReceiveData OK 2 5", "Timer");
        }

        [Fact]
        public void FileEventsReachTheirHandlers()
        {
            Check<IKDFileEvents, IKDFileEvents_Event>(new StandInConnectionPointContainer(typeof(IKDFileEvents)), log => new Delegate[]
            {
                new IKDFileEvents_OnFileCompProgressEventHandler((op, progress) => log($"FileCompProgress {op} {progress}")),
                new IKDFileEvents_OnTransferProgressEventHandler((op, name, total, done, files, file, progress) => log($"TransferProgress {op} {name} {total} {done} {files} {file} {progress}")),
                new IKDFileEvents_OnTransferStateEventEventHandler((state, error, size) => log($"TransferState {state} {error} {size}")),
                new IKDFileEvents_OnTransferValidateReceivedFileEventHandler((ref string path, ref DateTime time, int size, ref bool receive) => log($"Validate {path} {time:yyyy-MM-dd} {size} {receive}")),
            }, s =>
            {
                s.OnFileCompProgress(TxFileCompOperation.coExpanding, 60);
                s.OnTransferProgress(TxTransferOperation.toSending, "a.bin", 900, 300, 2, 1, 33);
                s.OnTransferStateEvent(TxTransferState.tsSendModeStart, "none", 900);
                // The ref arguments are locals so they can be passed by reference; the handler
                // logs them without changing them.
                string path = "b.bin";
                // The handler formats the time as yyyy-MM-dd, so the logged entry holds only the
                // date part.
                DateTime time = new DateTime(2020, 1, 2);
                bool receive = true;
                s.OnTransferValidateReceivedFile(ref path, ref time, 12, ref receive);
            }, "FileCompProgress coExpanding 60", "TransferProgress toSending a.bin 900 300 2 1 33", "TransferState tsSendModeStart none 900", "Validate b.bin 2020-01-02 12 True");
        }

        [Fact]
        public void WaveEditorEventsReachTheirHandlers()
        {
            Check<IKDWaveEditorEvents, IKDWaveEditorEvents_Event>(new StandInConnectionPointContainer(typeof(IKDWaveEditorEvents)), log => new Delegate[]
            {
                new IKDWaveEditorEvents_OnEditChangeEventHandler(() => log("EditChange")),
                new IKDWaveEditorEvents_OnSelectionChangeEventHandler(() => log("SelectionChange")),
                new IKDWaveEditorEvents_OnPositionMaxChangeEventHandler(() => log("PositionMaxChange")),
                new IKDWaveEditorEvents_OnPositionMinChangeEventHandler(() => log("PositionMinChange")),
                new IKDWaveEditorEvents_OnPositionChangeEventHandler(() => log("PositionChange")),
            }, s =>
            {
                s.OnEditChange();
                s.OnSelectionChange();
                s.OnPositionMaxChange();
                s.OnPositionMinChange();
                s.OnPositionChange();
            }, "EditChange", "SelectionChange", "PositionMaxChange", "PositionMinChange", "PositionChange");
        }

        /// <summary>
        /// Creates the provider of <typeparamref name="TSource"/> on the container, as the CLR does
        /// (the provider named by the interface's ComEventInterface attribute), and adds through that
        /// interface two handlers on each event, A's then B's, each advising its own sink. Every
        /// event raised reaches A's handler, then B's, with its arguments; once A's handlers are
        /// removed only B's are reached; Dispose unadvises B's sinks. Removing a handler from a
        /// provider that holds none does nothing.
        /// </summary>
        /// <param name="handlers">One handler per event, each logging the event's name and arguments.</param>
        /// <param name="raise">Raises every event on a sink, in the order of <paramref name="expected"/>.</param>
        private static void Check<TEvents, TSource>(StandInConnectionPointContainer container, Func<Action<string>, Delegate[]> handlers, Action<TEvents> raise, params string[] expected)
        {
            // GetCustomAttribute returns null when the interface has no ComEventInterface
            // attribute, and the dereference then fails the test.
            Type providerType = typeof(TSource).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            // The point for TEvents is read directly so the test can count its sinks and raise
            // events without going through the provider.
            StandInConnectionPoint point = container.PointOf(typeof(TEvents));
            var log = new List<string>();
            // A and B come from the same factory and differ only in the prefix they log, which
            // tells the two handler sets apart.
            Delegate[] a = handlers(s => log.Add("A " + s));
            Delegate[] b = handlers(s => log.Add("B " + s));
            // Asserts one handler per event of the interface, so no event can be left out of the
            // test; the phone interface has 14.
            Assert.Equal(typeof(TSource).GetEvents().Length, a.Length);
            // The provider is constructed with the container as its only argument, as the CLR does
            // for a COM object that has event sinks.
            object provider = Activator.CreateInstance(providerType, container);
            try
            {
                // Each add goes through the interface's add accessor and advises a sink of its
                // own, so for the 14 phone events the point ends up with 28 sinks.
                foreach (Delegate d in a.Concat(b)) EventOf<TSource>(d).AddEventHandler(provider, d);
                Assert.Equal(2 * a.Length, point.SinkCount);
                // Every sink receives every event; only the handler it was advised for runs.
                point.Raise(raise);
                // Every A entry must come before any B entry, so the raise action runs once per
                // sink, in the order the sinks were advised.
                Assert.Equal(expected.Select(e => "A " + e).Concat(expected.Select(e => "B " + e)), log);

                log.Clear();
                // Removing A's handlers must unadvise exactly their sinks: the count drops from 2n
                // to n, and only B entries are logged.
                foreach (Delegate d in a) EventOf<TSource>(d).RemoveEventHandler(provider, d);
                Assert.Equal(b.Length, point.SinkCount);
                point.Raise(raise);
                Assert.Equal(expected.Select(e => "B " + e), log);

                // The finalizer unadvises every sink left, then releases the connection point, which
                // needs a real COM object: on Mono Marshal.ReleaseComObject throws for the stand-in.
                log.Clear();
                // Dispose unadvises the remaining sinks before it throws, which the next
                // assertions check: no sinks are left, and a raise reaches no handler.
                var release = Assert.Throws<TargetInvocationException>(() => ((IDisposable)provider).Dispose());
                Assert.IsType<ArgumentException>(release.InnerException);
                Assert.Equal(0, point.SinkCount);
                point.Raise(raise);
                Assert.Empty(log);
            }
            finally
            {
                // Dispose threw before its own SuppressFinalize: the runtime must not tear down again.
                GC.SuppressFinalize(provider);
            }

            // A provider that holds no connection point has nothing to remove and nothing to tear down.
            object empty = Activator.CreateInstance(providerType, container);
            // This provider never had a handler added, so each remove must do nothing and Dispose
            // must return without throwing.
            foreach (Delegate d in a) EventOf<TSource>(d).RemoveEventHandler(empty, d);
            ((IDisposable)empty).Dispose();
        }

        /// <summary>The event of <typeparamref name="TSource"/> whose handler type is that of d.</summary>
        private static EventInfo EventOf<TSource>(Delegate d)
        {
            // Single throws when no event, or more than one, has the delegate's type, so each
            // handler type must belong to exactly one event of the interface.
            return typeof(TSource).GetEvents().Single(e => e.EventHandlerType == d.GetType());
        }
    }
}
