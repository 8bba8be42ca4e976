using System;
using System.Collections.Generic;
using AxDorroNo;
using DorroNo.Stubs;
using Xunit;

namespace DorroNo.Tests
{
    public class PhoneTests
    {
        /// <summary>Runs <paramref name="test"/> on an AxKDPhone activated on a new phone stand-in.</summary>
        private static void WithPhone(Action<AxKDPhone, KDPhoneStandIn> test)
        {
            var phone = new AxKDPhone();
            var line = new KDPhoneStandIn();
            StandInHost.Attach(phone, line);
            try
            {
                test(phone, line);
            }
            finally
            {
                StandInHost.Detach(phone);
                phone.Dispose();
            }
        }

        /// <summary>Records the call states the wrapper raises, as "state handle".</summary>
        private static List<string> CallStates(AxKDPhone phone)
        {
            var states = new List<string>();
            phone.OnCallState += (s, e) => states.Add(e.callState + " " + e.callHandle);
            return states;
        }

        [Fact]
        public void P1_PlaceAndEndACall()
        {
            WithPhone((phone, line) =>
            {
                var lineStates = new List<(TxLineState, int)>();
                phone.OnLineState += (s, e) => lineStates.Add((e.lineState, e.param1));
                var refNums = new List<int>();
                phone.OnCallState += (s, e) => refNums.Add(e.param1);
                var states = CallStates(phone);
                var before = new List<int>();
                phone.OnBeforeDisconnect += (s, e) => before.Add(e.callHandle);

                Assert.False(phone.IsActive);
                Assert.Equal(0, phone.LineActive(1, true));
                Assert.True(phone.IsActive);
                Assert.Equal(1, phone.LineID);
                Assert.Equal(new[] { (TxLineState.lsActivated, 1) }, lineStates);

                Assert.Equal(0, phone.DialNumber("5551234", 42));
                int call = phone.CallHandle;
                Assert.NotEqual(0, call);
                Assert.Equal(new[] { "csDialing " + call, "csProceeding " + call, "csRingBack " + call, "csConnected " + call }, states);
                Assert.All(refNums, r => Assert.Equal(42, r));
                Assert.True(phone.IsConnected);
                Assert.True(phone.IsCallConnected(call));
                Assert.Equal(1, phone.NumberOfActiveCalls);
                int handle = 0;
                var state = TxCallState.csError;
                Assert.Equal(0, phone.GetCallHandle(0, ref handle));
                Assert.Equal(0, phone.GetCallState(0, ref state));
                Assert.Equal(call, handle);
                Assert.Equal(TxCallState.csConnected, state);

                states.Clear();
                Assert.Equal(0, phone.Hangup());
                Assert.Equal(new[] { call }, before);
                Assert.Equal(new[] { "csDisconnected " + call }, states);
                Assert.False(phone.IsConnected);
                Assert.False(phone.IsCallConnected(call));
                Assert.Equal(0, phone.NumberOfActiveCalls);
                Assert.Equal(0, phone.CallHandle);
            });
        }

        [Fact]
        public void P2_AnswerAnIncomingCall()
        {
            WithPhone((phone, line) =>
            {
                phone.LineActive(0, true);
                phone.InitialRingNumber = 2;
                var rings = new List<(TxLineState, int)>();
                phone.OnLineState += (s, e) => rings.Add((e.lineState, e.param1));
                var states = CallStates(phone);
                var callerIDs = new List<string>();
                phone.OnCallerID += (s, e) => callerIDs.Add(e.error + " " + e.number + " " + e.name + " " + e.callHandle);
                var calledIDs = new List<string>();
                phone.OnCalledID += (s, e) => calledIDs.Add(e.error + " " + e.number + " " + e.name + " " + e.callHandle);
                int refNum = 0;
                phone.OnCallState += (s, e) => refNum = e.param1;

                line.RemoteRing("5550100", "Kim", "5559000");
                int call = phone.CallHandle;
                Assert.Equal(new[] { (TxLineState.lncRingOn, 1), (TxLineState.lncRingOff, 1), (TxLineState.lncRingOn, 2), (TxLineState.lncRingOff, 2) }, rings);
                Assert.Equal(new[] { "csOffering " + call }, states);
                Assert.Equal(new[] { "0 5550100 Kim " + call }, callerIDs);
                Assert.False(phone.IsConnected);

                Assert.Equal(0, phone.Answer(7));
                Assert.Equal(new[] { "csOffering " + call, "csConnected " + call }, states);
                Assert.Equal(7, refNum);
                string address = null;
                phone.GetAddressName(0, 0, ref address);
                Assert.Equal(new[] { "0 5559000 " + address + " " + call }, calledIDs);
                Assert.True(phone.IsConnected);

                // A caller who withholds the number: OnCallerID reports an error with an empty number.
                phone.Hangup();
                line.RemoteRing("", "", "5559000");
                Assert.Equal(KDPhoneStandIn.ErrEmptyNumber, int.Parse(callerIDs[1].Split(' ')[0]));
                Assert.Equal(0, phone.PickUp(8));
                Assert.True(phone.IsConnected);
            });
        }

        [Fact]
        public void P3_HoldConsultTransferAndConference()
        {
            WithPhone((phone, line) =>
            {
                phone.LineActive(0, true);
                phone.DialNumber("100", 1);
                int first = phone.CallHandle;
                var states = CallStates(phone);
                Assert.Equal(0, phone.Hold());
                Assert.False(phone.IsConnected);
                Assert.Equal(0, phone.Unhold());
                Assert.Equal(new[] { "csOnHold " + first, "csUnhold " + first, "csConnected " + first }, states);

                var consult = new List<(TxConsultCallState, int, int, int)>();
                phone.OnConsultCallState += (s, e) => consult.Add((e.callState, e.param1, e.consultCallHandle, e.primaryCallHandle));
                var info = new List<string>();
                phone.OnCallInfo += (s, e) => info.Add(e.typeOfInfo + " " + e.strInfo + " " + e.numInfo + " " + e.callHandle);
                Assert.Equal(0, phone.ConsultCallDialNumber(TxConsultCallMode.ccmTransfer, "200"));
                int second = consult[0].Item3;
                Assert.NotEqual(first, second);
                var expected = new List<(TxConsultCallState, int, int, int)>();
                foreach (var state in new[] { TxConsultCallState.ccsStarted, TxConsultCallState.ccsDialing, TxConsultCallState.ccsProceeding, TxConsultCallState.ccsRingBack, TxConsultCallState.ccsConnected })
                {
                    expected.Add((state, (int)TxConsultCallMode.ccmTransfer, second, first));
                }
                Assert.Equal(expected, consult);
                Assert.Equal("csOnHold " + first, states[3]);
                Assert.Equal(0, phone.ConsultCallComplete());
                Assert.Equal(new[] { "tiReason 200 " + (int)TxReason.KDCALLREASON_TRANSFER + " " + first }, info);
                Assert.Equal("csDisconnected " + first, states[states.Count - 1]);
                Assert.Equal((TxConsultCallState.ccsDisconnected, 1, second, first), consult[consult.Count - 1]);
                Assert.Equal(0, phone.NumberOfActiveCalls);

                phone.DialNumber("300", 3);
                int a = phone.CallHandle;
                phone.Hold();
                phone.DialNumber("400", 4);
                int b = phone.CallHandle;
                states.Clear();
                Assert.Equal(0, phone.CreateConferenceCall(a, b, 9));
                int conference = phone.CallHandle;
                Assert.Equal(new[] { "csInConference " + a, "csInConference " + b, "csConnected " + conference }, states);
                Assert.Equal(3, phone.NumberOfActiveCalls);
                Assert.True(phone.IsCallConnected(a));
                Assert.Equal(0, phone.Hangup());
                Assert.Equal(0, phone.NumberOfActiveCalls);

                phone.DialNumber("500", 5);
                int blind = phone.CallHandle;
                Assert.Equal(0, phone.Transfer("600"));
                Assert.Equal("tiReason 600 " + (int)TxReason.KDCALLREASON_TRANSFER + " " + blind, info[1]);
                Assert.Equal(0, phone.NumberOfActiveCalls);
            });
        }

        [Fact]
        public void P4_TonesAndDigits()
        {
            WithPhone((phone, line) =>
            {
                phone.LineActive(0, true);
                phone.DialNumber("100", 1);
                int call = phone.CallHandle;
                Assert.Equal(0, phone.GenerateDTMFDigits("12#"));
                Assert.Equal("12#", line.RemoteDigitsHeard);

                var digits = new List<string>();
                phone.OnDigitDetected += (s, e) => digits.Add(e.digit + " " + e.callHandle);
                line.RemotePressDigits("5*");
                Assert.Equal(new[] { "5 " + call, "* " + call }, digits);

                var tones = new List<string>();
                phone.OnToneDetected += (s, e) => tones.Add(e.refNum + " " + e.callHandle);
                Assert.Equal(0, phone.MonitorTones(7, 100, 440, 350, 0));
                line.RemoteTone(50, 350, 440);
                line.RemoteTone(200, 440);
                Assert.Empty(tones);
                line.RemoteTone(200, 350, 440);
                Assert.Equal(new[] { "7 " + call }, tones);
                Assert.Equal(0, phone.MonitorTonesCancel());
                line.RemoteTone(200, 350, 440);
                Assert.Single(tones);

                int faxCall = 0;
                phone.OnFaxToneDetected += (s, e) => faxCall = e.callHandle;
                line.RemoteFaxTone();
                Assert.Equal(call, faxCall);
            });
        }

        [Fact]
        public void P5_LineAndDevices()
        {
            WithPhone((phone, line) =>
            {
                Assert.Same(line, ControlLinks.Find(phone.ControlLink));
                Assert.Equal(2, phone.NumberOfLines);
                string name = null;
                int caps = 0, addresses = 0;
                Assert.Equal(0, phone.GetLineName(1, ref name));
                Assert.Equal("Stand-in line 1", name);
                Assert.Equal(0, phone.GetLineCaps(1, ref caps));
                Assert.NotEqual(0, caps & (int)TxLineCaps.lcCallerID);
                Assert.Equal(0, phone.GetNumberOfAddresses(1, ref addresses));
                Assert.Equal(2, addresses);

                phone.MediaMode = TxMediaMode.mmFax;
                phone.LineActive(1, true);
                Assert.NotEqual(0, phone.LineHandle);
                Assert.Equal(TxMediaMode.mmFax, phone.CurrentMediaMode);
                phone.MediaMode = TxMediaMode.mmData;
                Assert.Equal(TxMediaMode.mmFax, phone.CurrentMediaMode);
                Assert.Equal(0, phone.LineReactivate(true));
                Assert.Equal(TxMediaMode.mmData, phone.CurrentMediaMode);

                phone.AddressID = 1;
                phone.DialNumber("100", 1);
                int address = -1, playID = -1;
                Assert.Equal(0, phone.GetAddressID(phone.CallHandle, ref address));
                Assert.Equal(1, address);
                Assert.Equal(0, phone.GetWavePlayIDFrom(TxIdentifierType.itCallHandle, phone.CallHandle, ref playID));
                Assert.Equal(phone.WavePlayID, playID);
                Assert.Equal(phone.WaveRecID, playID);

                phone.TimeOut = 45;
                Assert.Equal(0, phone.LineConfigDialog(0, 1));
                Assert.Equal(0, phone.LineConfigDialogSave(0, TxRegistryKeys.KDHKEY_CURRENT_USER, "Software\\DorroNoTest", "P5", 1));
                phone.TimeOut = 5;
                phone.MediaMode = TxMediaMode.mmVoice;
                Assert.Equal(KDPhoneStandIn.ErrNoSettings, phone.LineConfigLoad(TxRegistryKeys.KDHKEY_LOCAL_MACHINE, "Software\\DorroNoTest", "P5", 1));
                Assert.Equal(0, phone.LineConfigLoad(TxRegistryKeys.KDHKEY_CURRENT_USER, "Software\\DorroNoTest", "P5", 1));
                Assert.Equal(45, phone.TimeOut);
                Assert.Equal(TxMediaMode.mmData, phone.MediaMode);

                var devices = new List<string>();
                phone.OnHookState += (s, e) => devices.Add("hook " + e.onHook);
                phone.OnExtDevHandSetChanged += (s, e) => devices.Add("handset");
                phone.OnExtDevAuxChanged += (s, e) => devices.Add("aux");
                phone.OnExtPhoneChanged += (s, e) => devices.Add("ext " + (int)e.extPhoneState);
                Assert.Equal(0, phone.HandsetSetState(TxMicSpeakerState.msMicOnSpeakerOn));
                Assert.Equal(0, phone.HandsetSetState(TxMicSpeakerState.msMicOnSpeakerOff));
                Assert.Equal(0, phone.AuxDevSetState(TxMicSpeakerState.msMicOffSpeakerOn));
                var state = TxMicSpeakerState.msMicOffSpeakerOff;
                Assert.Equal(0, phone.HandsetGetState(ref state));
                Assert.Equal(TxMicSpeakerState.msMicOnSpeakerOff, state);
                Assert.Equal(0, phone.ExtPhoneSetDisplay(1, 14, "Kim"));
                string text = null;
                Assert.Equal(0, phone.ExtPhoneGetDisplay(ref text));
                Assert.Equal(new string(' ', phone.ExtPhoneNumOfDisplayCols * 2 - 2) + "Ki", text);
                Assert.Equal(new[] { "hook False", "handset", "handset", "aux", "ext " + (int)TxExtPhoneState.tpsDisplay }, devices);
                Assert.Equal("No line with this ID.", phone.GetErrorMsg(KDPhoneStandIn.ErrBadLine));
            });
        }

        [Fact]
        public void LineRefusesWithAnErrorCodeAndItsText()
        {
            WithPhone((phone, line) =>
            {
                Assert.Equal(KDPhoneStandIn.ErrNoActiveLine, phone.DialNumber("100", 1));
                Assert.Equal("No line is active.", phone.GetErrorMsg(KDPhoneStandIn.ErrNoActiveLine));
                Assert.Equal(KDPhoneStandIn.ErrBadLine, phone.LineActive(2, true));
                phone.LineActive(0, true);
                Assert.Equal(KDPhoneStandIn.ErrEmptyNumber, phone.DialNumber("", 1));
                Assert.Equal(KDPhoneStandIn.ErrNoCall, phone.Hangup());
                Assert.Equal(KDPhoneStandIn.ErrNoCall, phone.Answer(1));
                Assert.Equal(KDPhoneStandIn.ErrNoCall, phone.MonitorTones(1, 100, 440, 0, 0));
                Assert.Equal(KDPhoneStandIn.ErrNoCall, phone.ConsultCallCancel());
                phone.DialNumber("100", 1);
                Assert.Equal(KDPhoneStandIn.ErrCallState, phone.DialNumber("200", 2));
                Assert.Equal(KDPhoneStandIn.ErrCallState, phone.Unhold());
                Assert.Equal(KDPhoneStandIn.ErrBadDigits, phone.GenerateDTMFDigits("12x"));
                Assert.Equal("", line.RemoteDigitsHeard);
                Assert.Equal(KDPhoneStandIn.ErrBadHandle, phone.TransferAToB(phone.CallHandle, phone.CallHandle));
                var state = TxCallState.csError;
                Assert.Equal(KDPhoneStandIn.ErrBadIndex, phone.GetCallState(1, ref state));
                Assert.Equal(1, phone.NumberOfActiveCalls);

                // The privilege asked for takes effect when the line is opened again, which drops its calls.
                phone.LinePrivilege = TxLinePrivilege.lpMonitor;
                Assert.Equal(TxLinePrivilege.lpOwner, phone.CurrentLinePrivilege);
                Assert.Equal(0, phone.LineReactivate(false));
                Assert.Equal(0, phone.NumberOfActiveCalls);
                Assert.Equal(KDPhoneStandIn.ErrMonitorOnly, phone.DialNumber("100", 1));
            });
        }

        [Fact]
        public void RemotePartyBusyUnansweredOrHangingUp()
        {
            WithPhone((phone, line) =>
            {
                phone.LineActive(0, true);
                var states = CallStates(phone);
                line.RemoteReply = TxCallState.csBusy;
                phone.DialNumber("100", 1);
                int call = int.Parse(states[0].Split(' ')[1]);
                Assert.Equal(new[] { "csBusy " + call, "csDisconnected " + call }, states.GetRange(2, 2));
                Assert.Equal(0, phone.NumberOfActiveCalls);

                line.RemoteReply = TxCallState.csRingBack;
                phone.DialNumber("200", 2);
                Assert.False(phone.IsConnected);
                line.RemoteAnswer();
                Assert.True(phone.IsConnected);

                // Without AutoDisconnect the call stays until the program hangs up.
                phone.AutoDisconnect = false;
                states.Clear();
                line.RemoteHangup();
                Assert.Equal(new[] { "csRemotePartyDisconnected " + phone.CallHandle }, states);
                Assert.Equal(1, phone.NumberOfActiveCalls);
                Assert.Equal(0, phone.Hangup());
            });
        }

        [Fact]
        public void ConsultCancelResumesAndConferenceModeJoinsAndClosingTheLineDrops()
        {
            WithPhone((phone, line) =>
            {
                phone.LineActive(0, true);
                phone.DialNumber("100", 1);
                int first = phone.CallHandle;
                var states = CallStates(phone);
                phone.ConsultCallDialNumber(TxConsultCallMode.ccmConference, "200");
                Assert.Equal(0, phone.ConsultCallCancel());
                Assert.Equal(new[] { "csOnHold " + first, "csUnhold " + first, "csConnected " + first }, states);
                Assert.Equal(1, phone.NumberOfActiveCalls);

                phone.ConsultCallDialNumber(TxConsultCallMode.ccmConference, "300");
                states.Clear();
                Assert.Equal(0, phone.ConsultCallComplete());
                Assert.Equal("csInConference " + first, states[0]);
                Assert.Equal(3, phone.NumberOfActiveCalls);

                var before = new List<int>();
                phone.OnBeforeDisconnect += (s, e) => before.Add(e.callHandle);
                var lineStates = new List<(TxLineState, int)>();
                phone.OnLineState += (s, e) => lineStates.Add((e.lineState, e.param1));
                Assert.Equal(0, phone.LineActive(0, false));
                Assert.Equal(3, before.Count);
                Assert.Equal(new[] { (TxLineState.lsDeactivated, 0) }, lineStates);
                Assert.False(phone.IsActive);
                Assert.Equal(0, phone.NumberOfActiveCalls);
            });
        }
    }
}
