/*
 * Tests the AxKDPhone wrapper over a KDPhoneStandIn that plays the line and the remote party.
 * xUnit builds a new class instance for each test, so every test gets a fresh wrapper and line,
 * attached in the constructor and detached and disposed in Dispose. Tests call wrapper methods, or
 * line methods such as RemoteRing and RemoteHangup, then check the events just raised, which the
 * handlers collect in lists. Error codes such as ErrNoCall are KDPhoneStandIn constants brought in
 * by the using static directive.
 */
using System;
using System.Collections.Generic;
using AxDorroNo;
using DorroNo.Stubs;
using Xunit;
using static DorroNo.Stubs.KDPhoneStandIn;

namespace DorroNo.Tests
{
    public class PhoneTests : IDisposable
    {
        /// <summary>
        /// The wrapper under test; the line field is what it is attached to and lets the test act
        /// as the remote party.
        /// </summary>
        private readonly AxKDPhone phone = new AxKDPhone();
        private readonly KDPhoneStandIn line = new KDPhoneStandIn();

        /// <summary>Each test runs on an AxKDPhone activated on a new phone stand-in.</summary>
        public PhoneTests()
        {
            StandInHost.Attach(phone, line);
        }

        public void Dispose()
        {
            StandInHost.Detach(phone);
            phone.Dispose();
        }

        /// <summary>
        /// Joins with single spaces, so empty values leave runs of spaces: error E with empty
        /// number and name and handle h gives "E   h".
        /// </summary>
        private static string Args(params object[] values)
        {
            return string.Join(" ", values);
        }

        /// <summary>Records the call states the wrapper raises, as "state handle".</summary>
        private List<string> CallStates()
        {
            // The handler is added when this is called, so only states raised from then on are
            // recorded.
            var states = new List<string>();
            phone.OnCallState += (s, e) => states.Add(e.callState + " " + e.callHandle);
            return states;
        }

        [Fact]
        public void P1_PlaceAndEndACall()
        {
            var lineStates = new List<(TxLineState, int)>();
            phone.OnLineState += (s, e) => lineStates.Add((e.lineState, e.param1));
            var refNums = new List<int>();
            phone.OnCallState += (s, e) => refNums.Add(e.param1);
            var states = CallStates();
            var before = new List<int>();
            phone.OnBeforeDisconnect += (s, e) => before.Add(e.callHandle);

            Assert.Equal(0, phone.LineActive(1, true));
            Assert.True(phone.IsActive);
            Assert.Equal(new[] { (TxLineState.lsActivated, 1) }, lineStates);

            // 42 is a reference number; every call state of this call carries it as param1.
            Assert.Equal(0, phone.DialNumber("5551234", 42));
            int call = phone.CallHandle;
            Assert.Equal(new[] { "csDialing " + call, "csProceeding " + call, "csRingBack " + call, "csConnected " + call }, states);
            Assert.All(refNums, r => Assert.Equal(42, r));
            Assert.True(phone.IsConnected);
            Assert.True(phone.IsCallConnected(call));
            Assert.Equal(1, phone.NumberOfActiveCalls);
            int handle = 0;
            var state = TxCallState.csError;
            // Index 0 is the first active call; the two codes are added so one assertion checks
            // that both calls return 0.
            Assert.Equal(0, phone.GetCallHandle(0, ref handle) + phone.GetCallState(0, ref state));
            Assert.Equal((call, TxCallState.csConnected), (handle, state));

            states.Clear();
            // OnBeforeDisconnect fires with the handle before csDisconnected, and afterwards
            // CallHandle is back to 0.
            Assert.Equal(0, phone.Hangup());
            Assert.Equal(new[] { call }, before);
            Assert.Equal(new[] { "csDisconnected " + call }, states);
            Assert.False(phone.IsCallConnected(call));
            Assert.Equal(0, phone.NumberOfActiveCalls);
            Assert.Equal(0, phone.CallHandle);
        }

        [Fact]
        public void P2_AnswerAnIncomingCall()
        {
            phone.LineActive(0, true);
            // Two rings are needed before the call is offered; the ring events carry the ring
            // count 1, then 2.
            phone.InitialRingNumber = 2;
            var rings = new List<(TxLineState, int)>();
            phone.OnLineState += (s, e) => rings.Add((e.lineState, e.param1));
            var states = CallStates();
            var callerIDs = new List<string>();
            phone.OnCallerID += (s, e) => callerIDs.Add(Args(e.error, e.number, e.name, e.callHandle));
            var calledIDs = new List<string>();
            phone.OnCalledID += (s, e) => calledIDs.Add(Args(e.error, e.number, e.name, e.callHandle));

            // Arguments are caller number, caller name and called number.
            line.RemoteRing("5550100", "Kim", "5559000");
            int call = phone.CallHandle;
            Assert.Equal(new[] { (TxLineState.lncRingOn, 1), (TxLineState.lncRingOff, 1), (TxLineState.lncRingOn, 2), (TxLineState.lncRingOff, 2) }, rings);
            Assert.Equal(new[] { "csOffering " + call }, states);
            Assert.Equal(new[] { "0 5550100 Kim " + call }, callerIDs);

            Assert.Equal(0, phone.Answer(7));
            Assert.Equal(new[] { "csOffering " + call, "csConnected " + call }, states);
            string address = null;
            phone.GetAddressName(0, 0, ref address);
            Assert.Equal(new[] { "0 5559000 " + address + " " + call }, calledIDs);
            Assert.True(phone.IsConnected);

            // A caller who withholds the number: OnCallerID reports an error with an empty number.
            phone.Hangup();
            line.RemoteRing("", "", "");
            Assert.Equal(ErrEmptyNumber + "   " + phone.CallHandle, callerIDs[1]);
            // PickUp answers the withheld call just as Answer did.
            Assert.Equal(0, phone.PickUp(8));
        }

        [Fact]
        public void P3_HoldConsultTransferAndConference()
        {
            phone.LineActive(0, true);
            phone.DialNumber("100", 1);
            int first = phone.CallHandle;
            var states = CallStates();
            // A held call passes through csUnhold back to csConnected when released.
            Assert.Equal(0, phone.Hold() + phone.Unhold());
            Assert.Equal(new[] { "csOnHold " + first, "csUnhold " + first, "csConnected " + first }, states);

            var consult = new List<(TxConsultCallState, int, int, int)>();
            // Each consult event is recorded as (state, param1, consult handle, primary handle).
            phone.OnConsultCallState += (s, e) => consult.Add((e.callState, e.param1, e.consultCallHandle, e.primaryCallHandle));
            var info = new List<string>();
            phone.OnCallInfo += (s, e) => info.Add(Args(e.typeOfInfo, e.strInfo, e.numInfo, e.callHandle));
            Assert.Equal(0, phone.ConsultCallDialNumber(TxConsultCallMode.ccmTransfer, "200"));
            // The consult handle is taken from the first event; its param1 is the consult mode.
            int second = consult[0].Item3;
            Assert.Equal((TxConsultCallState.ccsStarted, (int)TxConsultCallMode.ccmTransfer, second, first), consult[0]);
            Assert.Equal(new[] { TxConsultCallState.ccsStarted, TxConsultCallState.ccsDialing, TxConsultCallState.ccsProceeding, TxConsultCallState.ccsRingBack, TxConsultCallState.ccsConnected }, consult.ConvertAll(c => c.Item1).ToArray());
            // The three hold and unhold states come first, so index 3 shows the primary put on
            // hold by the consult call.
            Assert.Equal("csOnHold " + first, states[3]);
            // The consult call cannot be held: refused as a call already on hold, and it stays connected.
            phone.CallHandle = second;
            var state = TxCallState.csDisconnected;
            Assert.Equal(new[] { ErrCallState, 0 }, new[] { phone.Hold(), phone.GetCallState(1, ref state) });
            // The refused Hold added no consult event: still the five from starting to connected.
            Assert.Equal((TxCallState.csConnected, 5), (state, consult.Count));
            Assert.Equal(0, phone.ConsultCallComplete());
            // Completing a transfer reports reason TRANSFER with the dialled number on the primary
            // call, then drops it and ends the consult call with param1 1.
            Assert.Equal(new[] { Args("tiReason 200", (int)TxReason.KDCALLREASON_TRANSFER, first) }, info);
            Assert.Equal("csDisconnected " + first, states[states.Count - 1]);
            Assert.Equal((TxConsultCallState.ccsDisconnected, 1, second, first), consult[consult.Count - 1]);
            Assert.Equal(0, phone.NumberOfActiveCalls);

            phone.DialNumber("300", 3);
            int a = phone.CallHandle;
            // Call a is held so b can be dialled; both then join a new conference call.
            phone.Hold();
            phone.DialNumber("400", 4);
            int b = phone.CallHandle;
            states.Clear();
            Assert.Equal(0, phone.CreateConferenceCall(a, b, 9));
            int conference = phone.CallHandle;
            Assert.Equal(new[] { "csInConference " + a, "csInConference " + b, "csConnected " + conference }, states);
            // Three calls: the two parties and the conference; hanging up the conference drops all
            // of them.
            Assert.Equal(3, phone.NumberOfActiveCalls);
            Assert.Equal(0, phone.Hangup());
            Assert.Equal(0, phone.NumberOfActiveCalls);

            phone.DialNumber("500", 5);
            int blind = phone.CallHandle;
            // A transfer without a consult call reports the same reason on the transferred call
            // and leaves no active call.
            Assert.Equal(0, phone.Transfer("600"));
            Assert.Equal(Args("tiReason 600", (int)TxReason.KDCALLREASON_TRANSFER, blind), info[1]);
            Assert.Equal(0, phone.NumberOfActiveCalls);
        }

        [Fact]
        public void P4_TonesAndDigits()
        {
            phone.LineActive(0, true);
            phone.DialNumber("100", 1);
            int call = phone.CallHandle;
            Assert.Equal(0, phone.GenerateDTMFDigits("12#"));
            // The remote hears the digits as one string in sending order.
            Assert.Equal("12#", line.RemoteDigitsHeard);

            var digits = new List<string>();
            phone.OnDigitDetected += (s, e) => digits.Add(e.digit + " " + e.callHandle);
            // One OnDigitDetected per digit pressed, each on the current call.
            line.RemotePressDigits("5*");
            Assert.Equal(new[] { "5 " + call, "* " + call }, digits);

            var tones = new List<string>();
            phone.OnToneDetected += (s, e) => tones.Add(e.refNum + " " + e.callHandle);
            // Reference 7 is reported when the tone is heard; 100 and the two frequencies are what
            // RemoteTone is compared with.
            Assert.Equal(0, phone.MonitorTones(7, 100, 440, 350, 0));
            // 50 with both frequencies, and 200 with 440 alone, raise nothing; 200 with 350 and
            // 440 matches even though the frequencies come in the other order.
            line.RemoteTone(50, 350, 440);
            line.RemoteTone(200, 440);
            Assert.Empty(tones);
            line.RemoteTone(200, 350, 440);
            Assert.Equal(new[] { "7 " + call }, tones);
            Assert.Equal(0, phone.MonitorTonesCancel());
            // After cancelling, the same matching tone adds no event.
            line.RemoteTone(200, 350, 440);
            Assert.Single(tones);

            int faxCall = 0;
            phone.OnFaxToneDetected += (s, e) => faxCall = e.callHandle;
            line.RemoteFaxTone();
            Assert.Equal(call, faxCall);
        }

        /// <summary>
        /// Registry path under which P5 saves and loads its line settings.
        /// </summary>
        private const string Key = "Software\\DorroNoTest";

        [Fact]
        public void P5_LineAndDevices()
        {
            string name = null;
            int caps = 0, addresses = 0;
            // The three codes are added so one assertion checks that all three calls return 0.
            Assert.Equal(0, phone.GetLineName(1, ref name) + phone.GetLineCaps(1, ref caps) + phone.GetNumberOfAddresses(1, ref addresses));
            // Only the lcCallerID bit of the caps is compared.
            Assert.Equal(("Stand-in line 1", (int)TxLineCaps.lcCallerID, 2), (name, caps & (int)TxLineCaps.lcCallerID, addresses));

            phone.MediaMode = TxMediaMode.mmFax;
            // MediaMode set before activating takes effect; a change afterwards waits for
            // LineReactivate.
            phone.LineActive(1, true);
            Assert.Equal(TxMediaMode.mmFax, phone.CurrentMediaMode);
            phone.MediaMode = TxMediaMode.mmData;
            Assert.Equal(TxMediaMode.mmFax, phone.CurrentMediaMode);
            Assert.Equal(0, phone.LineReactivate(true));
            Assert.Equal(TxMediaMode.mmData, phone.CurrentMediaMode);

            // The address is chosen before dialling, and the call reports it.
            phone.AddressID = 1;
            phone.DialNumber("100", 1);
            int address = -1, playID = -1;
            Assert.Equal(0, phone.GetAddressID(phone.CallHandle, ref address) + phone.GetWavePlayIDFrom(TxIdentifierType.itCallHandle, phone.CallHandle, ref playID));
            Assert.Equal((1, phone.WavePlayID), (address, playID));

            phone.TimeOut = 45;
            Assert.Equal(0, phone.LineConfigDialog(0, 1));
            // Saves TimeOut 45 and media mode mmData under the current user key in section "P5".
            Assert.Equal(0, phone.LineConfigDialogSave(0, TxRegistryKeys.KDHKEY_CURRENT_USER, Key, "P5", 1));
            phone.TimeOut = 5;
            phone.MediaMode = TxMediaMode.mmVoice;
            // The same key and section under the local machine key hold no settings.
            Assert.Equal(ErrNoSettings, phone.LineConfigLoad(TxRegistryKeys.KDHKEY_LOCAL_MACHINE, Key, "P5", 1));
            Assert.Equal(0, phone.LineConfigLoad(TxRegistryKeys.KDHKEY_CURRENT_USER, Key, "P5", 1));
            Assert.Equal(45, phone.TimeOut);
            Assert.Equal(TxMediaMode.mmData, phone.MediaMode);

            var devices = new List<string>();
            phone.OnHookState += (s, e) => devices.Add("hook " + e.onHook);
            phone.OnExtDevHandSetChanged += (s, e) => devices.Add("handset");
            phone.OnExtDevAuxChanged += (s, e) => devices.Add("aux");
            phone.OnExtPhoneChanged += (s, e) => devices.Add("ext " + (int)e.extPhoneState);
            // The first handset change takes the phone off hook, so "hook False" comes before the
            // first "handset"; the second change raises only "handset".
            Assert.Equal(0, phone.HandsetSetState(TxMicSpeakerState.msMicOnSpeakerOn));
            Assert.Equal(0, phone.HandsetSetState(TxMicSpeakerState.msMicOnSpeakerOff));
            Assert.Equal(0, phone.AuxDevSetState(TxMicSpeakerState.msMicOffSpeakerOn));
            Assert.Equal(0, phone.ExtPhoneSetDisplay(1, 14, "Kim"));
            var state = TxMicSpeakerState.msMicOffSpeakerOff;
            string text = null;
            Assert.Equal(0, phone.HandsetGetState(ref state) + phone.ExtPhoneGetDisplay(ref text));
            // Writing "Kim" at 1, 14 leaves the display as 30 spaces then "Ki"; the last letter
            // does not appear.
            Assert.Equal((TxMicSpeakerState.msMicOnSpeakerOff, new string(' ', 30) + "Ki"), (state, text));
            Assert.Equal(new[] { "hook False", "handset", "handset", "aux", "ext " + (int)TxExtPhoneState.tpsDisplay }, devices);
        }

        [Fact]
        public void LineRefusesWithAnErrorCodeAndItsText()
        {
            Assert.Equal(new[] { ErrNoActiveLine, ErrBadLine }, new[] { phone.DialNumber("100", 1), phone.LineActive(2, true) });
            Assert.Equal("No line is active.", phone.GetErrorMsg(ErrNoActiveLine));
            phone.LineActive(0, true);
            // With the line active but no call, each call-bound method gives ErrNoCall.
            Assert.Equal(new[] { ErrEmptyNumber, ErrNoCall, ErrNoCall, ErrNoCall, ErrNoCall },
                new[] { phone.DialNumber("", 1), phone.Hangup(), phone.Answer(1), phone.MonitorTones(1, 100, 440, 0, 0), phone.ConsultCallCancel() });
            phone.DialNumber("100", 1);
            var state = TxCallState.csError;
            // With one connected call: dialling again and unholding give ErrCallState, 'x' is not
            // a DTMF digit, a call cannot be transferred to itself, and index 1 is past the only
            // call.
            Assert.Equal(new[] { ErrCallState, ErrCallState, ErrBadDigits, ErrBadHandle, ErrBadIndex },
                new[] { phone.DialNumber("200", 2), phone.Unhold(), phone.GenerateDTMFDigits("12x"), phone.TransferAToB(phone.CallHandle, phone.CallHandle), phone.GetCallState(1, ref state) });
            // The bad digit string sends nothing, not even the valid "12" before it.
            Assert.Equal("", line.RemoteDigitsHeard);
            Assert.Equal(1, phone.NumberOfActiveCalls);

            // The privilege asked for takes effect when the line is opened again, which drops its calls.
            phone.LinePrivilege = TxLinePrivilege.lpMonitor;
            Assert.Equal(TxLinePrivilege.lpOwner, phone.CurrentLinePrivilege);
            Assert.Equal(0, phone.LineReactivate(false));
            Assert.Equal(0, phone.NumberOfActiveCalls);
            Assert.Equal(ErrMonitorOnly, phone.DialNumber("100", 1));
        }

        [Fact]
        public void RemotePartyBusyUnansweredOrHangingUp()
        {
            phone.LineActive(0, true);
            var states = CallStates();
            // The remote answers busy: the call goes busy, then disconnects on its own.
            line.RemoteReply = TxCallState.csBusy;
            phone.DialNumber("100", 1);
            // The handle is read from the first recorded state, csDialing; states 0 and 1 are
            // dialing and proceeding, so busy and disconnected are at 2 and 3.
            int call = int.Parse(states[0].Split(' ')[1]);
            Assert.Equal(new[] { "csBusy " + call, "csDisconnected " + call }, states.GetRange(2, 2));
            Assert.Equal(0, phone.NumberOfActiveCalls);

            // The remote keeps ringing, so DialNumber returns without a connection until
            // RemoteAnswer.
            line.RemoteReply = TxCallState.csRingBack;
            phone.DialNumber("200", 2);
            Assert.False(phone.IsConnected);
            line.RemoteAnswer();
            Assert.True(phone.IsConnected);

            // Without AutoDisconnect the call stays until the program hangs up.
            phone.AutoDisconnect = false;
            states.Clear();
            line.RemoteHangup();
            // Only csRemotePartyDisconnected is raised and the call stays active.
            Assert.Equal(new[] { "csRemotePartyDisconnected " + phone.CallHandle }, states);
            Assert.Equal(1, phone.NumberOfActiveCalls);
            Assert.Equal(0, phone.Hangup());
        }

        [Fact]
        public void ConsultCancelResumesAndConferenceModeJoinsAndClosingTheLineDrops()
        {
            phone.LineActive(0, true);
            phone.DialNumber("100", 1);
            int first = phone.CallHandle;
            var states = CallStates();
            // Cancelling the consult call resumes the primary through csUnhold to csConnected,
            // leaving one call.
            phone.ConsultCallDialNumber(TxConsultCallMode.ccmConference, "200");
            Assert.Equal(0, phone.ConsultCallCancel());
            Assert.Equal(new[] { "csOnHold " + first, "csUnhold " + first, "csConnected " + first }, states);
            Assert.Equal(1, phone.NumberOfActiveCalls);

            phone.ConsultCallDialNumber(TxConsultCallMode.ccmConference, "300");
            states.Clear();
            // Completing in conference mode puts the primary in conference; with the consult call
            // and the conference call that makes three active calls.
            Assert.Equal(0, phone.ConsultCallComplete());
            Assert.Equal("csInConference " + first, states[0]);
            Assert.Equal(3, phone.NumberOfActiveCalls);

            var before = new List<int>();
            phone.OnBeforeDisconnect += (s, e) => before.Add(e.callHandle);
            var lineStates = new List<(TxLineState, int)>();
            phone.OnLineState += (s, e) => lineStates.Add((e.lineState, e.param1));
            // Closing the line raises OnBeforeDisconnect for each of the three calls, then
            // lsDeactivated with param1 0.
            Assert.Equal(0, phone.LineActive(0, false));
            Assert.Equal(3, before.Count);
            Assert.Equal(new[] { (TxLineState.lsDeactivated, 0) }, lineStates);
            Assert.False(phone.IsActive);
            Assert.Equal(0, phone.NumberOfActiveCalls);
        }
    }
}
