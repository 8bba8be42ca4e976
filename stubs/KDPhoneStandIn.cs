// Stand-in for the vendor's native phone control (no COM under Mono): a simulated phone line that
// places, answers, holds, transfers and conferences calls and raises the IKDPhoneEvents a line raises.
// The remote end (the network's part) is driven through the Remote* members, which no interface declares.
using System;
using System.Collections.Generic;

namespace DorroNo.Stubs
{
    public class KDPhoneStandIn : StandInConnectionPointContainer, IKDPhone
    {
        public const int ErrNoActiveLine = 1, ErrBadLine = 2, ErrNoCall = 3, ErrCallState = 4, ErrEmptyNumber = 5,
            ErrBadDigits = 6, ErrBadHandle = 7, ErrBadIndex = 8, ErrBadAddress = 9, ErrMonitorOnly = 10,
            ErrBadArgument = 11, ErrNoSettings = 12;

        private static readonly string[] Errors =
        {
            "No error.", "No line is active.", "No line with this ID.", "No call for this operation.",
            "The call is not in a state for this operation.", "The number is empty.",
            "The digits hold a character that is not a DTMF digit.", "No call with this handle.",
            "No call at this index.", "No address with this ID.", "The line is opened for monitoring only.",
            "An argument is out of range.", "No line settings are saved under this root, key and name.",
        };

        /// <summary>The simulated devices: two lines of two addresses each, and what they can do.</summary>
        private const int Lines = 2, AddressesPerLine = 2;
        private const int Caps = (int)(TxLineCaps.lcWavePlayRec | TxLineCaps.lcCallerID | TxLineCaps.lcCalledID | TxLineCaps.lcDigitToneDetect
            | TxLineCaps.lcExtDevAux | TxLineCaps.lcExtDevHandset | TxLineCaps.lcExtDevHandsetMicGain | TxLineCaps.lcExtDevHandsetSpeakerVolume | TxLineCaps.lcDataDevice);

        private const string DtmfDigits = "0123456789*#ABCDabcd,";

        private static readonly Dictionary<TxCallState, TxConsultCallState> ConsultStates = new Dictionary<TxCallState, TxConsultCallState>
        {
            { TxCallState.csDialTone, TxConsultCallState.ccsDialTone }, { TxCallState.csDialing, TxConsultCallState.ccsDialing },
            { TxCallState.csProceeding, TxConsultCallState.ccsProceeding }, { TxCallState.csRingBack, TxConsultCallState.ccsRingBack },
            { TxCallState.csConnected, TxConsultCallState.ccsConnected }, { TxCallState.csBusy, TxConsultCallState.ccsBusy },
            { TxCallState.csRemotePartyDisconnected, TxConsultCallState.ccsRemotePartyDisconnected },
            { TxCallState.csDisconnected, TxConsultCallState.ccsDisconnected },
        };

        /// <summary>Line settings saved by LineConfigDialogSave, by root, key and name (no registry here).</summary>
        private static readonly Dictionary<string, Settings> SavedSettings = new Dictionary<string, Settings>();

        private class Settings
        {
            public TxMediaMode MediaMode;
            public TxLinePrivilege LinePrivilege;
            public int TimeOut = 30;
            public bool WaitForDialTone;
            public bool AutoDisconnect = true;
            public TxModemSpeakerMode ModemSpeakerMode = TxModemSpeakerMode.smDefault;
            public TxModemSpeakerVolume ModemSpeakerVolume = TxModemSpeakerVolume.svDefault;

            public Settings Copy() { return (Settings)MemberwiseClone(); }
        }

        private class Call
        {
            /// <summary>Conference: the conference call this call is a member of; Primary: for a consult call, the held call.</summary>
            public int Handle, RefNum, AddressID, Conference, Primary;
            public string Number, Called;
            public TxCallState State;
            public bool Consult;
        }

        private readonly List<Call> calls = new List<Call>();
        private readonly List<int[]> monitors = new List<int[]>();
        private Settings settings = new Settings();
        private int nextHandle = 0x100;
        private int lineID = -1, lineHandle, commHandle;
        private Call consult;
        private TxConsultCallMode consultMode;
        private TxMicSpeakerState handset, aux;
        private int ringMode, ringVolume;
        private readonly int[] lamps = new int[4];
        private readonly char[] display = new string(' ', 2 * 16).ToCharArray();

        public KDPhoneStandIn() : base(typeof(IKDPhoneEvents))
        {
            ControlLink = ControlLinks.Register(this);
            RemoteReply = TxCallState.csConnected;
            Version = typeof(KDPhoneStandIn).Assembly.GetName().Version.ToString();
        }

        /// <summary>Network: what the next dialled party does: csConnected (answers), csBusy, or csRingBack (rings unanswered).</summary>
        public TxCallState RemoteReply { get; set; }

        /// <summary>Network: the DTMF digits the remote party has heard from GenerateDTMFDigits.</summary>
        public string RemoteDigitsHeard { get; private set; } = "";

        /// <summary>Network: an incoming call rings InitialRingNumber times (at least once), then is offered.</summary>
        public void RemoteRing(string number, string name, string calledNumber = "")
        {
            if (!IsActive) return;
            var call = new Call { Handle = ++nextHandle, Number = number, Called = calledNumber, AddressID = AddressID };
            calls.Add(call);
            if (CallHandle == 0) CallHandle = call.Handle;
            for (int ring = 1; ring <= Math.Max(1, InitialRingNumber); ring++)
            {
                Raise<IKDPhoneEvents>(s => s.OnLineState(TxLineState.lncRingOn, ring));
                Raise<IKDPhoneEvents>(s => s.OnLineState(TxLineState.lncRingOff, ring));
            }
            Set(call, TxCallState.csOffering);
            Raise<IKDPhoneEvents>(s => s.OnCallerID(string.IsNullOrEmpty(number) ? ErrEmptyNumber : 0, number ?? "", name ?? "", call.Handle));
        }

        /// <summary>Network: the dialled party that is ringing unanswered picks up.</summary>
        public void RemoteAnswer()
        {
            Call call = calls.Find(c => c.State == TxCallState.csRingBack);
            if (call != null) Set(call, TxCallState.csConnected);
        }

        /// <summary>Network: the remote party of the current call presses digits.</summary>
        public void RemotePressDigits(string digits)
        {
            foreach (char digit in digits) Raise<IKDPhoneEvents>(s => s.OnDigitDetected(digit.ToString(), CallHandle));
        }

        /// <summary>Network: the remote party of the current call hangs up (or gives up ringing).</summary>
        public void RemoteHangup()
        {
            Call call = Current();
            if (call != null) RemoteGone(call, call.State == TxCallState.csOffering ? TxCallState.csOfferedCallDropped : TxCallState.csRemotePartyDisconnected);
        }

        /// <summary>Network: the remote party of the current call sends a fax calling tone.</summary>
        public void RemoteFaxTone()
        {
            Raise<IKDPhoneEvents>(s => s.OnFaxToneDetected(CallHandle));
        }

        /// <summary>Network: a tone of these frequencies, lasting <paramref name="duration"/> ms, on the current call.</summary>
        public void RemoteTone(int duration, params int[] frequencies)
        {
            foreach (int[] m in monitors.ToArray())
            {
                // A request is {refNum, duration, f1, f2, f3}; unused frequencies are 0.
                bool match = duration >= m[1];
                for (int i = 2; i < 5; i++) match &= m[i] == 0 || Array.IndexOf(frequencies, m[i]) >= 0;
                if (match) Raise<IKDPhoneEvents>(s => s.OnToneDetected(m[0], CallHandle));
            }
        }

        private Call Current()
        {
            return calls.Find(c => c.Handle == CallHandle);
        }

        private Call Find(int handle)
        {
            return calls.Find(c => c.Handle == handle);
        }

        private void Set(Call call, TxCallState state)
        {
            call.State = state;
            if (call.Consult) Raise<IKDPhoneEvents>(s => s.OnConsultCallState(ConsultStates[state], (int)consultMode, call.Handle, call.Primary));
            else Raise<IKDPhoneEvents>(s => s.OnCallState(state, call.RefNum, call.AddressID, call.Handle));
        }

        /// <summary>Drops a call (and the members of a conference call): OnBeforeDisconnect, then disconnected.</summary>
        private void Drop(Call call)
        {
            foreach (Call member in calls.FindAll(c => c.Conference == call.Handle)) Drop(member);
            Raise<IKDPhoneEvents>(s => s.OnBeforeDisconnect(call.Handle));
            Set(call, TxCallState.csDisconnected);
            calls.Remove(call);
            if (consult == call) consult = null;
            if (CallHandle == call.Handle) CallHandle = calls.Count > 0 ? calls[0].Handle : 0;
        }

        private void DropAll()
        {
            foreach (Call call in calls.ToArray())
            {
                if (calls.Contains(call)) Drop(call);
            }
        }

        private void Resume(Call call)
        {
            Set(call, TxCallState.csUnhold);
            Set(call, TxCallState.csConnected);
        }

        private void RemoteGone(Call call, TxCallState state)
        {
            Set(call, state);
            if (AutoDisconnect) Drop(call);
        }

        /// <summary>Rings out a new call to the remote party, which answers as RemoteReply says.</summary>
        private void RingOut(Call call)
        {
            calls.Add(call);
            if (WaitForDialTone) Set(call, TxCallState.csDialTone);
            Set(call, TxCallState.csDialing);
            Set(call, TxCallState.csProceeding);
            if (RemoteReply == TxCallState.csBusy) RemoteGone(call, TxCallState.csBusy);
            else
            {
                Set(call, TxCallState.csRingBack);
                if (RemoteReply == TxCallState.csConnected) Set(call, TxCallState.csConnected);
            }
        }

        /// <summary>0 when a call may be placed or answered, else the code of what the line refuses.</summary>
        private int CheckOwner()
        {
            if (!IsActive) return ErrNoActiveLine;
            return CurrentLinePrivilege == TxLinePrivilege.lpMonitor ? ErrMonitorOnly : 0;
        }

        private static bool Connected(Call call)
        {
            return call != null && (call.State == TxCallState.csConnected || call.State == TxCallState.csInConference);
        }

        public int DialNumber(string Number, int ConnectionRefNum)
        {
            int error = CheckOwner();
            if (error != 0) return error;
            if (string.IsNullOrEmpty(Number)) return ErrEmptyNumber;
            if (calls.Exists(c => c.State == TxCallState.csConnected)) return ErrCallState;
            var call = new Call { Handle = ++nextHandle, Number = Number, RefNum = ConnectionRefNum, AddressID = AddressID };
            CallHandle = call.Handle;
            RingOut(call);
            return 0;
        }

        public int Answer(int ConnectionRefNum)
        {
            int error = CheckOwner();
            if (error != 0) return error;
            Call call = calls.Find(c => c.State == TxCallState.csOffering);
            if (call == null) return ErrNoCall;
            call.RefNum = ConnectionRefNum;
            CallHandle = call.Handle;
            Set(call, TxCallState.csConnected);
            Raise<IKDPhoneEvents>(s => s.OnCalledID(string.IsNullOrEmpty(call.Called) ? ErrEmptyNumber : 0, call.Called ?? "", AddressName(lineID, call.AddressID), call.Handle));
            return 0;
        }

        public int PickUp(int ConnectionRefNum)
        {
            return Answer(ConnectionRefNum);
        }

        public int Hangup()
        {
            Call call = Current();
            if (call == null) return ErrNoCall;
            Drop(call);
            return 0;
        }

        public int Hold()
        {
            Call call = Current();
            if (call == null) return ErrNoCall;
            // A consult call has no on-hold state: its primary call is the one held.
            if (call.State != TxCallState.csConnected || call.Consult) return ErrCallState;
            Set(call, TxCallState.csOnHold);
            return 0;
        }

        public int Unhold()
        {
            Call call = Current();
            if (call == null) return ErrNoCall;
            if (call.State != TxCallState.csOnHold) return ErrCallState;
            Resume(call);
            return 0;
        }

        /// <summary>Blind transfer of the current call: it leaves this line for <paramref name="Number"/>.</summary>
        public int Transfer(string Number)
        {
            Call call = Current();
            if (call == null) return ErrNoCall;
            if (string.IsNullOrEmpty(Number)) return ErrEmptyNumber;
            if (call.State != TxCallState.csConnected && call.State != TxCallState.csOnHold) return ErrCallState;
            Raise<IKDPhoneEvents>(s => s.OnCallInfo(TxTypeOfInfo.tiReason, Number, (int)TxReason.KDCALLREASON_TRANSFER, call.Handle));
            Drop(call);
            return 0;
        }

        /// <summary>Joins call A to call B; both leave this line.</summary>
        public int TransferAToB(int CallA, int CallB)
        {
            Call a = Find(CallA), b = Find(CallB);
            if (a == null || b == null || a == b) return ErrBadHandle;
            Raise<IKDPhoneEvents>(s => s.OnCallInfo(TxTypeOfInfo.tiReason, b.Number, (int)TxReason.KDCALLREASON_TRANSFER, a.Handle));
            Drop(a);
            Drop(b);
            return 0;
        }

        /// <summary>Joins calls A and B in a new conference call, which becomes the current call.</summary>
        public int CreateConferenceCall(int CallA, int CallB, int ConnectionRefNum)
        {
            Call a = Find(CallA), b = Find(CallB);
            if (a == null || b == null || a == b) return ErrBadHandle;
            foreach (Call member in new[] { a, b })
            {
                if (member.State != TxCallState.csConnected && member.State != TxCallState.csOnHold) return ErrCallState;
            }
            var conference = new Call { Handle = ++nextHandle, Number = a.Number + "," + b.Number, RefNum = ConnectionRefNum, AddressID = AddressID };
            calls.Add(conference);
            foreach (Call member in new[] { a, b })
            {
                member.Conference = conference.Handle;
                member.Consult = false;
                if (consult == member) consult = null;
                Set(member, TxCallState.csInConference);
            }
            CallHandle = conference.Handle;
            Set(conference, TxCallState.csConnected);
            return 0;
        }

        /// <summary>Puts the current call on hold and dials a consult call that Cancel or Complete later ends.</summary>
        public int ConsultCallDialNumber(TxConsultCallMode ConsultCallMode, string Number)
        {
            Call primary = Current();
            if (primary == null) return ErrNoCall;
            if (string.IsNullOrEmpty(Number)) return ErrEmptyNumber;
            if (primary.State != TxCallState.csConnected || consult != null) return ErrCallState;
            Set(primary, TxCallState.csOnHold);
            consult = new Call { Handle = ++nextHandle, Number = Number, RefNum = primary.RefNum, AddressID = primary.AddressID, Consult = true, Primary = primary.Handle };
            consultMode = ConsultCallMode;
            Raise<IKDPhoneEvents>(s => s.OnConsultCallState(TxConsultCallState.ccsStarted, (int)ConsultCallMode, consult.Handle, primary.Handle));
            RingOut(consult);
            return 0;
        }

        public int ConsultCallCancel()
        {
            if (consult == null) return ErrNoCall;
            Call primary = Find(consult.Primary);
            Drop(consult);
            if (primary != null) Resume(primary);
            return 0;
        }

        /// <summary>Transfers the held call to the consult call, or joins both in a conference, by the consult mode.</summary>
        public int ConsultCallComplete()
        {
            if (consult == null) return ErrNoCall;
            if (consult.State != TxCallState.csConnected) return ErrCallState;
            Call primary = Find(consult.Primary);
            if (primary == null) return ErrBadHandle;
            if (consultMode == TxConsultCallMode.ccmTransfer) return TransferAToB(primary.Handle, consult.Handle);
            return CreateConferenceCall(primary.Handle, consult.Handle, primary.RefNum);
        }

        /// <summary>Sends DTMF digits on the connected current call; the remote party hears them.</summary>
        public int GenerateDTMFDigits(string Digits)
        {
            if (!Connected(Current())) return ErrNoCall;
            if (string.IsNullOrEmpty(Digits)) return ErrEmptyNumber;
            foreach (char digit in Digits)
            {
                if (DtmfDigits.IndexOf(digit) < 0) return ErrBadDigits;
            }
            RemoteDigitsHeard += Digits;
            return 0;
        }

        public int MonitorTones(int RefNum, int Duration, int Frequency1, int Frequency2, int Frequency3)
        {
            if (!Connected(Current())) return ErrNoCall;
            if (Duration <= 0 || Frequency1 <= 0) return ErrBadArgument;
            monitors.Add(new[] { RefNum, Duration, Frequency1, Frequency2, Frequency3 });
            return 0;
        }

        public int MonitorTonesCancel()
        {
            monitors.Clear();
            return 0;
        }

        public int GetCallState(int CallIndex, ref TxCallState CallState)
        {
            if (CallIndex < 0 || CallIndex >= calls.Count) return ErrBadIndex;
            CallState = calls[CallIndex].State;
            return 0;
        }

        public int GetCallHandle(int CallIndex, ref int CallHandle)
        {
            if (CallIndex < 0 || CallIndex >= calls.Count) return ErrBadIndex;
            CallHandle = calls[CallIndex].Handle;
            return 0;
        }

        public bool IsCallConnected(int CallHandle)
        {
            return Connected(Find(CallHandle));
        }

        /// <summary>Opens line <paramref name="LineID"/> (closing any other) with the requested media mode and privilege, or closes it.</summary>
        public int LineActive(int LineID, bool Active)
        {
            if (LineID < 0 || LineID >= Lines) return ErrBadLine;
            if (!Active)
            {
                if (lineID != LineID) return ErrNoActiveLine;
                DropAll();
                lineID = -1;
                Raise<IKDPhoneEvents>(s => s.OnLineState(TxLineState.lsDeactivated, LineID));
                return 0;
            }
            if (IsActive) LineActive(lineID, false);
            lineID = LineID;
            lineHandle = ++nextHandle;
            commHandle = ++nextHandle;
            CurrentMediaMode = MediaMode;
            CurrentLinePrivilege = LinePrivilege;
            Raise<IKDPhoneEvents>(s => s.OnLineState(TxLineState.lsActivated, LineID));
            return 0;
        }

        /// <summary>Closes and opens the active line again, taking up the requested media mode and privilege; Silence raises no line states.</summary>
        public int LineReactivate(bool Silence)
        {
            if (!IsActive) return ErrNoActiveLine;
            int id = lineID;
            if (Silence)
            {
                DropAll();
                lineHandle = ++nextHandle;
                CurrentMediaMode = MediaMode;
                CurrentLinePrivilege = LinePrivilege;
                return 0;
            }
            LineActive(id, false);
            return LineActive(id, true);
        }

        public int LineConfigDialog(int OwnerWindow, int LineID)
        {
            return LineID < 0 || LineID >= Lines ? ErrBadLine : 0;
        }

        public int LineConfigDialogSave(int OwnerWindow, TxRegistryKeys Root, string Key, string Name, int LineID)
        {
            if (LineID < 0 || LineID >= Lines) return ErrBadLine;
            if (string.IsNullOrEmpty(Key)) return ErrBadArgument;
            lock (SavedSettings) SavedSettings[(int)Root + "\\" + Key + "\\" + Name] = settings.Copy();
            return 0;
        }

        public int LineConfigLoad(TxRegistryKeys Root, string Key, string Name, int LineID)
        {
            if (LineID < 0 || LineID >= Lines) return ErrBadLine;
            Settings saved;
            lock (SavedSettings)
            {
                if (!SavedSettings.TryGetValue((int)Root + "\\" + Key + "\\" + Name, out saved)) return ErrNoSettings;
            }
            settings = saved.Copy();
            return 0;
        }

        public int GetLineName(int LineID, ref string LineName)
        {
            if (LineID < 0 || LineID >= Lines) return ErrBadLine;
            LineName = "Stand-in line " + LineID;
            return 0;
        }

        public int GetLineCaps(int LineID, ref int LineCaps)
        {
            if (LineID < 0 || LineID >= Lines) return ErrBadLine;
            LineCaps = Caps;
            return 0;
        }

        private static string AddressName(int line, int address)
        {
            return "Stand-in line " + line + " address " + address;
        }

        public int GetAddressName(int LineID, int AddressID, ref string AddressName)
        {
            if (LineID < 0 || LineID >= Lines) return ErrBadLine;
            if (AddressID < 0 || AddressID >= AddressesPerLine) return ErrBadAddress;
            AddressName = KDPhoneStandIn.AddressName(LineID, AddressID);
            return 0;
        }

        public int GetNumberOfAddresses(int LineID, ref int NumberOfAddress)
        {
            if (LineID < 0 || LineID >= Lines) return ErrBadLine;
            NumberOfAddress = AddressesPerLine;
            return 0;
        }

        public int GetAddressID(int CallHandle, ref int AddressID)
        {
            Call call = Find(CallHandle);
            if (call == null) return ErrBadHandle;
            AddressID = call.AddressID;
            return 0;
        }

        public int GetCommHandle(ref int CommHandle)
        {
            if (!IsActive) return ErrNoActiveLine;
            CommHandle = commHandle;
            return 0;
        }

        /// <summary>The wave devices of a line are those of its modem: play and record device number = line ID.</summary>
        public int GetWavePlayIDFrom(TxIdentifierType IdentifierType, int IdentifierNumber, ref int WavePlayID)
        {
            return GetWaveRecIDFrom(IdentifierType, IdentifierNumber, ref WavePlayID);
        }

        public int GetWaveRecIDFrom(TxIdentifierType IdentifierType, int IdentifierNumber, ref int WaveRecID)
        {
            if (!IsActive) return ErrNoActiveLine;
            if (IdentifierType == TxIdentifierType.itCallHandle && Find(IdentifierNumber) == null) return ErrBadHandle;
            if (IdentifierType == TxIdentifierType.itAddressID && (IdentifierNumber < 0 || IdentifierNumber >= AddressesPerLine)) return ErrBadAddress;
            WaveRecID = lineID;
            return 0;
        }

        public int Passthrough(bool Enabled)
        {
            return IsActive ? 0 : ErrNoActiveLine;
        }

        public string GetErrorMsg(int MsgID)
        {
            return MsgID >= 0 && MsgID < Errors.Length ? Errors[MsgID] : "Unknown error " + MsgID + ".";
        }

        /// <summary>The handset goes off hook when its mic or speaker is switched on.</summary>
        public int HandsetSetState(TxMicSpeakerState Value)
        {
            if (!IsActive) return ErrNoActiveLine;
            bool onHook = Value == TxMicSpeakerState.msMicOffSpeakerOff;
            bool hookChanged = onHook != (handset == TxMicSpeakerState.msMicOffSpeakerOff);
            handset = Value;
            if (hookChanged) Raise<IKDPhoneEvents>(s => s.OnHookState(onHook));
            Raise<IKDPhoneEvents>(s => s.OnExtDevHandSetChanged());
            return 0;
        }

        public int HandsetGetState(ref TxMicSpeakerState Value)
        {
            if (!IsActive) return ErrNoActiveLine;
            Value = handset;
            return 0;
        }

        public int AuxDevSetState(TxMicSpeakerState Value)
        {
            if (!IsActive) return ErrNoActiveLine;
            aux = Value;
            Raise<IKDPhoneEvents>(s => s.OnExtDevAuxChanged());
            return 0;
        }

        public int AuxDevGetState(ref TxMicSpeakerState Value)
        {
            if (!IsActive) return ErrNoActiveLine;
            Value = aux;
            return 0;
        }

        public int ExtPhoneSetRing(int RingMode, int Volume)
        {
            if (RingMode < 0 || RingMode > ExtPhoneNumOfRings) return ErrBadArgument;
            bool modeChanged = RingMode != ringMode, volumeChanged = Volume != ringVolume;
            ringMode = RingMode;
            ringVolume = Volume;
            if (modeChanged) Raise<IKDPhoneEvents>(s => s.OnExtPhoneChanged(TxExtPhoneState.tpsRingMode));
            if (volumeChanged) Raise<IKDPhoneEvents>(s => s.OnExtPhoneChanged(TxExtPhoneState.tpsRingVolume));
            return 0;
        }

        public int ExtPhoneGetRing(ref int RingMode, ref int Volume)
        {
            RingMode = ringMode;
            Volume = ringVolume;
            return 0;
        }

        public int ExtPhoneSetLamp(int ButtonLampID, int LampMode)
        {
            if (ButtonLampID < 0 || ButtonLampID >= lamps.Length) return ErrBadArgument;
            lamps[ButtonLampID] = LampMode;
            Raise<IKDPhoneEvents>(s => s.OnExtPhoneChanged(TxExtPhoneState.tpsLamp));
            return 0;
        }

        public int ExtPhoneGetLamp(int ButtonLampID, ref int LampMode)
        {
            if (ButtonLampID < 0 || ButtonLampID >= lamps.Length) return ErrBadArgument;
            LampMode = lamps[ButtonLampID];
            return 0;
        }

        /// <summary>Writes the text into the display from Row, Column, cut at the end of that row.</summary>
        public int ExtPhoneSetDisplay(int Row, int Column, string DisplayText)
        {
            if (Row < 0 || Row >= ExtPhoneNumOfDisplayRows || Column < 0 || Column >= ExtPhoneNumOfDisplayCols) return ErrBadArgument;
            int count = Math.Min((DisplayText ?? "").Length, ExtPhoneNumOfDisplayCols - Column);
            (DisplayText ?? "").CopyTo(0, display, Row * ExtPhoneNumOfDisplayCols + Column, count);
            Raise<IKDPhoneEvents>(s => s.OnExtPhoneChanged(TxExtPhoneState.tpsDisplay));
            return 0;
        }

        /// <summary>The whole display, its rows one after the other.</summary>
        public int ExtPhoneGetDisplay(ref string DisplayText)
        {
            DisplayText = new string(display);
            return 0;
        }

        public int AddressID { get; set; }

        public bool AutoDisconnect { get { return settings.AutoDisconnect; } set { settings.AutoDisconnect = value; } }

        public int AuxDevMicGain { get; set; }

        public int AuxDevSpeakerVolume { get; set; }

        /// <summary>The current call, which Hangup, Hold, Unhold, Transfer and the consult calls act on.</summary>
        public int CallHandle { get; set; }

        public int ControlLink { get; private set; }

        public TxLinePrivilege CurrentLinePrivilege { get; private set; }

        public TxMediaMode CurrentMediaMode { get; private set; }

        public int ExtPhoneNumOfDisplayCols { get { return 16; } }

        public int ExtPhoneNumOfDisplayRows { get { return display.Length / 16; } }

        public int ExtPhoneNumOfLamps { get { return lamps.Length; } }

        public int ExtPhoneNumOfRings { get { return 3; } }

        public int HandsetMicGain { get; set; }

        public int HandsetSpeakerVolume { get; set; }

        public int InitialRingNumber { get; set; }

        public bool IsActive { get { return lineID >= 0; } }

        public bool IsConnected { get { return calls.Exists(c => c.State == TxCallState.csConnected); } }

        public string LicenseKey { get; set; }

        public string LicenseName { get; set; }

        public int LineHandle { get { return IsActive ? lineHandle : 0; } }

        public int LineID { get { return lineID; } }

        public TxLinePrivilege LinePrivilege { get { return settings.LinePrivilege; } set { settings.LinePrivilege = value; } }

        public TxMediaMode MediaMode { get { return settings.MediaMode; } set { settings.MediaMode = value; } }

        public TxModemSpeakerMode ModemSpeakerMode { get { return settings.ModemSpeakerMode; } set { settings.ModemSpeakerMode = value; } }

        public TxModemSpeakerVolume ModemSpeakerVolume { get { return settings.ModemSpeakerVolume; } set { settings.ModemSpeakerVolume = value; } }

        public int NumberOfActiveCalls { get { return calls.Count; } }

        public int NumberOfLines { get { return Lines; } }

        public bool ShowModemIcon { get; set; }

        public int TimeOut { get { return settings.TimeOut; } set { settings.TimeOut = value; } }

        public string Version { get; set; }

        public bool WaitForDialTone { get { return settings.WaitForDialTone; } set { settings.WaitForDialTone = value; } }

        public int WavePlayID { get { return lineID; } }

        public int WaveRecID { get { return lineID; } }
    }
}
