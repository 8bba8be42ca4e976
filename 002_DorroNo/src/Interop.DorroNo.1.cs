namespace DorroNo {
    
    
    /// <summary>
    /// The KDAlignmentHorz alias/enumerator defines the horizontal alignments of text in relation
    /// to the clipping rectangle in which it will be printed.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F1A0A464-175F-4ADC-B464-FEA9D61F8774")]
    public enum TxAlignmentHorz {
        /// <summary>
        /// Left justification.
        /// </summary>
        ahLeftJustify = 0,
        
        /// <summary>
        /// Center
        /// </summary>
        ahCenter = 1,
        
        /// <summary>
        /// Right justification
        /// </summary>
        ahRightJustify = 2,
    }
    
    /// <summary>
    /// The KDAlignmentVert alias/enumerator defines the vertical alignments of text in relation to the
    /// clipping rectangle in which it will be printed.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("078FC230-CED8-48E8-9E1F-FDFAE712507F")]
    public enum TxAlignmentVert {
        
        /// <summary>
        /// Top alignment.
        /// </summary>
        avTop = 0,
        
        /// <summary>
        /// Middle alignment.
        /// </summary>
        avCenter = 1,
        
        /// <summary>
        /// Bottom alignment.
        /// </summary>
        avBottom = 2,
    }
    
    /// <summary>
    /// As its name suggests, the KDBaudRate alias/enumerator defines the possible transmission speed over
    /// a serial communications port.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E055BED8-CD45-4DE9-B01D-6306D47F37D8")]
    public enum TxBaudRate {
        
        /// <summary>
        /// The stored value is an index, not the speed in bits per second. br9600 is 6 and br115200
        /// is 12, so never cast a raw rate such as 9600 to this enum.
        /// </summary>
        br110 = 0,
        
        br300 = 1,
        
        br600 = 2,
        
        br1200 = 3,
        
        br2400 = 4,
        
        br4800 = 5,
        
        br9600 = 6,
        
        br14400 = 7,
        
        br19200 = 8,
        
        br38400 = 9,
        
        br56000 = 10,
        
        br57600 = 11,
        
        br115200 = 12,
        
        br128000 = 13,
        
        br256000 = 14,
    }
    
    /// <summary>
    /// When associated with a call, a new call object represents one of the predefined call connection
    /// states. The appearance of this object generates an incoming call event. Conceptually, a call object
    /// represents a logical connection between two parties, a local one and a remote one.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FFF5E3E3-8852-4F69-BA65-56D8AFF035A2")]
    public enum TxCallState {
        
        /// <summary>
        /// Zero is csDisconnected, so a default-initialised TxCallState field reads as
        /// disconnected, not as unset.
        /// </summary>
        csDisconnected = 0,
        
        csConnected = 1,
        
        csProceeding = 2,
        
        csDialing = 3,
        
        csRemotePartyDisconnected = 4,
        
        csBusy = 5,
        
        csOffering = 6,
        
        csRing = 7,
        
        csError = 8,
        
        csOfferedCallDropped = 9,
        
        csWaitingDisconnection = 10,
        
        csNoDialTone = 11,
        
        csDialTone = 12,
        
        csRingBack = 13,
        
        csOnHold = 14,
        
        csUnhold = 15,
        
        csInConference = 16,
        
        csRemovedFromConference = 17,
        
        csWaitingForFaxCommand = 18,
    }
    
    /// <summary>
    /// The KDConsultCallMode alias/enumerator defines the possible consult call mode.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F1DED540-CF41-4FE9-885B-9E8E6895FFA4")]
    public enum TxConsultCallMode {
        
        ccmConference = 0,
        
        ccmTransfer = 1,
    }
    
    /// <summary>
    /// As a consult call is established, the connection state of the consult call is represented by one
    /// of the KDConsultCallState enumerators.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("EA80972E-54FE-4944-B58D-F073809A6934")]
    public enum TxConsultCallState {
        
        /// <summary>
        /// Zero is ccsStarted, not a disconnected state, and the numbers differ from TxCallState.
        /// For example, ccsConnected is 3 while csConnected is 1, so never cast one enum to the
        /// other.
        /// </summary>
        ccsStarted = 0,
        
        ccsProceeding = 1,
        
        ccsDialing = 2,
        
        ccsConnected = 3,
        
        ccsRemotePartyDisconnected = 4,
        
        ccsBusy = 5,
        
        ccsError = 6,
        
        ccsWaitingDisconnection = 7,
        
        ccsDisconnected = 8,
        
        ccsNoDialTone = 9,
        
        ccsDialTone = 10,
        
        ccsRingBack = 11,
        clcIdle = 0,
        clcActive = 1,
        clcOnHold = 2,
        clcRinging = 3,
        clcDialing = 4,
        clcBusy = 5,
        clcNoAnswer = 6,
        clcDisconnected = 7,
        clcError = 9999,
    }
    
    /// <summary>
    /// The KDDataBits defines the possible data bits for a serial port.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("569F8E37-06DC-4ABE-B605-F3C3484D31FC")]
    public enum TxDataBits {
        
        /// <summary>
        /// Bit counts map to indexes. db5Bits is 0 and db8Bits is 3, so the value equals the bit
        /// count minus 5.
        /// </summary>
        db5Bits = 0,
        
        db6Bits = 1,
        
        db7Bits = 2,
        
        db8Bits = 3,
    }
    
    /// <summary>
    /// The KDDataReceiveAs alias/enumerator defines wherether to represent received data as a string or
    /// as an array of bytes.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BC07E88A-0A36-464D-A5EA-CE379FB4C77B")]
    public enum TxDataReceiveAs {
        
        raString = 0,
        
        raBinaryData = 1,
    }
    
    /// <summary>
    /// The KDExtPhoneLampMode alias/enumerator defines the possible lamp mode state of an endpoint,
    /// the illuminated, not-illuminated or flashing state of the phone lamp.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3D7EE4DF-F60A-4B8F-BB8A-E10E5777A58C")]
    public enum TxExtPhoneLampMode {
        
        /// <summary>
        /// The lamp modes are bit values from 1 to 128, not a 0-based sequence. A cast from 0
        /// matches no named member.
        /// </summary>
        EXTPHONELAMPMODE_DUMMY = 1,
        
        EXTPHONELAMPMODE_OFF = 2,
        
        EXTPHONELAMPMODE_STEADY = 4,
        
        EXTPHONELAMPMODE_WINK = 8,
        
        EXTPHONELAMPMODE_FLASH = 16,
        
        EXTPHONELAMPMODE_FLUTTER = 32,
        
        EXTPHONELAMPMODE_BROKENFLUTTER = 64,
        
        EXTPHONELAMPMODE_UNKNOWN = 128,
    }
    
    /// <summary>
    /// The KDExtPhoneState alias/enumerator defines the possible states of a endpoint device associated
    /// with an line. An endpoint device can have Display, Lamp, Speaker and Microphone features that, if
    /// present, can be manipulated by the application.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9658FAF0-FF5C-4422-9CEE-0AD5EFEF0F49")]
    public enum TxExtPhoneState {
        
        tpsDisplay = 0,
        
        tpsLamp = 1,
        
        tpsRingMode = 2,
        
        tpsRingVolume = 3,
        extOnHook = 0,
        extOffHook = 1,
        extFlash = 2,
    }
    
    /// <summary>
    /// The KDFaxOperation alias/enumerator defines the possible fax operations supported by the component.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("05796D8A-9B32-4022-AE15-9AC3511CFBB9")]
    public enum TxFaxOperation {
        
        foPageReceiving = 0,
        
        foPageSending = 1,
    }
    
    /// <summary>
    /// As a fax/modem call is established, the connection state of the call is represented by one of the
    /// KDFaxState enumerators.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AD173130-9819-4DD8-B52F-4BF8C8140855")]
    public enum TxFaxState {
        
        /// <summary>
        /// Values follow the order of a fax session, from 0 up to fsFaxDone (12). fsError is 13.
        /// </summary>
        fsInitializing = 0,
        
        fsConnecting = 1,
        
        fsNegotiating = 2,
        
        fsRemoteFaxID = 3,
        
        fsBPSRate = 4,
        
        fsTraining = 5,
        
        fsTrainingFailed = 6,
        
        fsReceivePageBegin = 7,
        
        fsReceivePageDone = 8,
        
        fsWritePageText = 9,
        
        fsSendPageBegin = 10,
        
        fsSendPageDone = 11,
        
        fsFaxDone = 12,
        
        fsError = 13,
    }
    
    /// <summary>
    /// The KDFaxTIFFCompression alias/enumerator defines the possible compression and bi-level encoding
    /// modes for a bi-level TIFF file.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FD323EFC-90D6-4B75-83EC-8BC2824BA95F")]
    public enum TxFaxTIFFCompression {
        
        /// <summary>
        /// Zero means no compression.
        /// </summary>
        ftcNone = 0,
        
        ftcMH = 1,
        
        ftcMR = 2,
        
        ftcMMR = 3,
        
        ftcPackbits = 4,
        
        ftcZLib = 5,
    }
    
    /// <summary>
    /// The KDFileCompOperation enumerator defines possible operations for file compression
    /// and expansion.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6D1C5999-3A80-4D58-AE11-E939B857A134")]
    public enum TxFileCompOperation {
        
        coCompressing = 0,
        
        coExpanding = 1,
    }
    
    /// <summary>
    /// The KDFitMode alias/enumerator defines the mode in which the view adjusts the file to fit the window.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("81F66BC6-501F-49CB-BDE7-7FC601DCE832")]
    public enum TxFitMode {
        
        fmFitWidth = 0,
        
        fmFitHeight = 1,
        
        fmFitToPage = 2,
    }
    
    /// <summary>
    /// The KDHwFlowControl alias/enumerator defines the possible hardware flow controls.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B5866685-D621-4214-A0A9-AD35C8C39BDE")]
    public enum TxHwFlowControl {
        
        /// <summary>
        /// Zero disables hardware flow control.
        /// </summary>
        hfNone = 0,
        
        hfNoneRTSOn = 1,
        
        hfRTSCTS = 2,
    }
    
    /// <summary>
    /// The KDIdentifierType alias/enumerator defines the possible structure of a call identifier: call
    /// handle or address identifier.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5ECFDB80-C927-45D7-A169-514B4235A16A")]
    public enum TxIdentifierType {
        
        /// <summary>
        /// Zero marks a call handle, and 1 marks an address identifier.
        /// </summary>
        itCallHandle = 0,
        
        itAddressID = 1,
    }
    
    /// <summary>
    /// The KDInterferenceType alias/enumerator defines the possible interference types of the InterferenceDetected
    /// event. The InterferenceType parameter value of the InterferenceDetected event is one of these values.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E2EC28A1-D1BA-4D70-9264-DFA5705C18E6")]
    public enum TxInterferenceType {
        
        /// <summary>
        /// Numbering starts at 1, so a value of 0 matches no member.
        /// </summary>
        KDINTERFERENCE_NOISE = 1,
        
        KDINTERFERENCE_NOSIGNAL = 2,
        
        KDINTERFERENCE_TOOLOUD = 3,
        
        KDINTERFERENCE_TOOQUIET = 4,
        
        KDINTERFERENCE_TOOFAST = 5,
        
        KDINTERFERENCE_TOOSLOW = 6,
    }
    
    /// <summary>
    /// The KDLineCaps alias/enumerator defines the possible capabilities of the phone switching hardware.
    /// This includes the capabilities that are available to devices representing audio channels in a phone
    /// call such as modems and codecs as well as endpoint devices such as speakers, handsets, displays,
    /// and other station hardware.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5C2B1C91-27E8-408C-8FDF-D7604239A637")]
    public enum TxLineCaps {
        
        /// <summary>
        /// Each value is a distinct power of two, so several capabilities can be combined in one
        /// int with bitwise OR and tested with AND. For example, lcWavePlayRec | lcCallerID gives
        /// 3. The enum has no [Flags] attribute, so ToString on a combined value prints the number,
        /// not the names.
        /// </summary>
        lcWavePlayRec = 1,
        
        lcCallerID = 2,
        
        lcCalledID = 4,
        
        lcDigitPulseDetect = 8,
        
        lcDigitToneDetect = 16,
        
        lcExtDevAux = 32,
        
        lcExtDevAuxMicOffSpeakerOff = 64,
        
        lcExtDevAuxMicOnSpeakerOff = 128,
        
        lcExtDevAuxMicOffSpeakerOn = 256,
        
        lcExtDevAuxMicOnSpeakerOn = 512,
        
        lcExtDevAuxMicGain = 1024,
        
        lcExtDevAuxSpeakerVolume = 2048,
        
        lcExtDevHandset = 4096,
        
        lcExtDevHandsetMicOffSpeakerOff = 8192,
        
        lcExtDevHandsetMicOnSpeakerOff = 16384,
        
        lcExtDevHandsetMicOffSpeakerOn = 32768,
        
        lcExtDevHandsetMicOnSpeakerOn = 65536,
        
        lcExtDevHandsetMicGain = 131072,
        
        lcExtDevHandsetSpeakerVolume = 262144,
        
        lcDataDevice = 524288,
    }
    
    /// <summary>
    /// The KDLinePrivilege alias/enumerator defines the possible relationships of an application to a line
    /// device. The line is owned or monitored by the application.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("011130C9-8EC7-4EBD-9960-0AF0A6BF3236")]
    public enum TxLinePrivilege {
        
        /// <summary>
        /// Zero is owner, the default.
        /// </summary>
        lpOwner = 0,
        
        lpMonitor = 1,
    }
    
    /// <summary>
    /// Returns one of the three possible states of KDLine.Activate() method. 
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4C45EAC1-E0F3-414B-8B2A-1839760DBB00")]
    public enum TxLineState {
        
        /// <summary>
        /// A value of 0 means the line was activated, so a zero result is success here.
        /// </summary>
        lsActivated = 0,
        
        lsDeactivated = 1,
        
        lsError = 2,
        lncIdle = 0,
        lncRingOn = 1,
        lncRingOff = 2,
        lncDialing = 3,
        lncBusyTone = 4,
        lncFaxTone = 5,
        lncDataTone = 6,
        lncCallerID = 7,
        lncWink = 8,
        /// <summary>
        /// The numbering jumps from 8 to 50, 100 and 9999. The gaps are part of the component's
        /// numbering and must not be closed up. A switch over this enum also needs a default branch
        /// for any value not listed here.
        /// </summary>
        lncLoopOpened = 50,
        lncLoopClosed = 51,
        lncDetectError = 100,
        lncDetectLoopCurrentOn = 101,
        lncDetectLoopCurrentOff = 102,
        lndProbableFax = 103,
        lndProbableData = 104,
        lncError = 9999,
    }
    
    /// <summary>
    /// The KDListenState alias/enumerator defines the possible states of KDListen. KDListen can detect
    /// sound drop in, interference and sound drop out. This enumerator is mainly associated with the
    /// Listening events, to indicate for example when a sound drop-in appears or when interferences occur.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BF56C5CF-DDC8-4687-899A-71284EA6F2D2")]
    public enum TxListenState {
        
        rtSoundStart = 0,
        
        rtSoundEnd = 1,
        
        rtInterference = 2,
    }
    
    /// <summary>
    /// The KDListeningAudioState alias/enumerator defines the possible states of KDListen and KDVAD. KDListen
    /// can sense a human voice, and let the application know that the someone has answered the call.This
    /// enumerator is mainly associated with the ListeningAudio events, to indicate when a human answer has
    /// been detected.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("670F1C53-7D02-454A-AF65-DFED73C12A0F")]
    public enum TxListeningAudioState {
        
        lasIdle = 0,
        
        lasListening = 1,
    }
    
    /// <summary>
    /// The KDListeningState enumerator defines the possible values for the KDSpeechRecognizer.ListeningState
    /// property.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4BC69C26-1983-4A84-8721-93ED05C7A4D4")]
    public enum TxListeningState {
        
        spsIdle = 0,
        
        spsDictation = 1,
        
        spsVoiceCommand = 2,
    }
    
    /// <summary>
    /// The KDMaxSpeedLimit alias/enumerator defines the speed limiting level of the fax/modem component.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("88ED694B-1B35-4378-BD75-26061666CF9C")]
    public enum TxMaxSpeedLimit {
        
        lmtUnlimited = 0,
        
        /// <summary>
        /// The value is a level index, not a rate. lmt9600 is 1 and lmt4800 is 2, so a higher value
        /// means a lower limit.
        /// </summary>
        lmt9600 = 1,
        
        lmt4800 = 2,
    }
    
    /// <summary>
    /// The KDMediaMode alias/enumerator defines the possible media modes for calls on a line device.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D3DEB585-653A-49E6-992A-180D7774454D")]
    public enum TxMediaMode {
        
        /// <summary>
        /// Zero is voice, the default.
        /// </summary>
        mmVoice = 0,
        
        mmData = 1,
        
        mmFax = 2,
    }
    
    /// <summary>
    /// The KDMicSpeakerState alias/enumerator defines the possible states of the mic and speaker during
    /// a call.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E54BCD19-340A-4B39-9588-8BDA6D71C020")]
    public enum TxMicSpeakerState {
        
        /// <summary>
        /// Two bits, one for the mic and one for the speaker. Bit 0 is the mic and bit 1 is the
        /// speaker, so 3 means both are on.
        /// </summary>
        msMicOffSpeakerOff = 0,
        
        msMicOnSpeakerOff = 1,
        
        msMicOffSpeakerOn = 2,
        
        msMicOnSpeakerOn = 3,
    }
    
    /// <summary>
    /// The KDModemSpeakerMode alias/enumerator defines the modem built-in speaker mode.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A85E2B78-EF23-41A7-B47D-831BD8D69DC5")]
    public enum TxModemSpeakerMode {
        
        smOff = 0,
        
        smDial = 1,
        
        smOn = 2,
        
        smCallSetup = 3,
        
        /// <summary>
        /// smDefault is 4, while 0 is smOff.
        /// </summary>
        smDefault = 4,
    }
    
    /// <summary>
    /// The KDModemSpeakerVolume alias/enumerator defines the modem built-in speaker volume.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1BA78762-C823-4127-AD1D-E2DC9DDB1C04")]
    public enum TxModemSpeakerVolume {
        
        svLow = 0,
        
        svMedium = 1,
        
        svHigh = 2,
        
        /// <summary>
        /// svDefault is the last value (3), not 0, so a zero value picks svLow.
        /// </summary>
        svDefault = 3,
    }
    
    /// <summary>
    /// The KDMouseAction alias/enumerator defines the possible mouse tool actions of the wave editor.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D1B1441D-E175-463A-B95F-72EB25B66427")]
    public enum TxMouseAction {
        
        maNothing = 0,
        
        maDrag = 1,
        
        maSelect = 2,
        
        maFill = 3,
        
        maPen = 4,
        
        maLine = 5,
        
        maRectangle = 6,
        
        maEllipse = 7,
    }
    
    /// <summary>
    /// The KDMouseButton alias/enumerator defines the mouse buttons.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4D5B763C-AA9D-43BF-8CC2-E7D2283B8A0D")]
    public enum TxMouseButton {
        
        mbLeft = 0,
        
        mbRight = 1,
        
        mbMiddle = 2,
    }
    
    /// <summary>
    /// The KDOriginMask alias/enumerator defines the possible origins of a call.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("41DDB559-7CE7-46E1-81F1-64BAA1C7CACB")]
    public enum TxOrigin {
        
        /// <summary>
        /// These are single bits, so origins can be OR-ed together. The value 8 is not used:
        /// KDCALLORIGIN_EXTERNAL is 4 and KDCALLORIGIN_UNKNOWN is 16. A combined value such as
        /// OUTBOUND | INBOUND gives 129. Without [Flags], ToString shows that as a number.
        /// </summary>
        KDCALLORIGIN_OUTBOUND = 1,
        
        KDCALLORIGIN_INTERNAL = 2,
        
        KDCALLORIGIN_EXTERNAL = 4,
        
        KDCALLORIGIN_UNKNOWN = 16,
        
        KDCALLORIGIN_UNAVAIL = 32,
        
        KDCALLORIGIN_CONFERENCE = 64,
        
        KDCALLORIGIN_INBOUND = 128,
    }
    
    /// <summary>
    /// The KDParity alias/enumerator defines the possible parity schemes that can be used with a serial
    /// communications port.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F1AC5ACE-66B8-4C5C-B48E-EDCA05EB0B11")]
    public enum TxParity {
        
        /// <summary>
        /// Zero is no parity.
        /// </summary>
        ptNone = 0,
        
        ptOdd = 1,
        
        ptEven = 2,
        
        ptMark = 3,
        
        ptSpace = 4,
    }
    
    /// <summary>
    /// The KDPlayingState alias/enumerator defines the possible values for the KDPlayer.PlayingState property.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("26B7CA92-A8C3-41F4-9236-B933955E649A")]
    public enum TxPlayingState {
        
        /// <summary>
        /// psIdle is 0, the default value of the field type.
        /// </summary>
        psIdle = 0,
        
        psPlaying = 1,
        
        psPaused = 2,
    }
    
    /// <summary>
    /// The KDPortNumber alias/enumerator defines the serial communications device ports.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("EBCBA0BE-59AF-4F2F-B957-758CC69DA1BF")]
    public enum TxPortNumber {
        
        /// <summary>
        /// The number is zero-based and one below the port name. pnCOM1 is 0 and pnCOM16 is 15, so
        /// COMn maps to the value n - 1.
        /// </summary>
        pnCOM1 = 0,
        
        pnCOM2 = 1,
        
        pnCOM3 = 2,
        
        pnCOM4 = 3,
        
        pnCOM5 = 4,
        
        pnCOM6 = 5,
        
        pnCOM7 = 6,
        
        pnCOM8 = 7,
        
        pnCOM9 = 8,
        
        pnCOM10 = 9,
        
        pnCOM11 = 10,
        
        pnCOM12 = 11,
        
        pnCOM13 = 12,
        
        pnCOM14 = 13,
        
        pnCOM15 = 14,
        
        pnCOM16 = 15,
    }
    
    /// <summary>
    /// The KDPortState alias/enumerator defines the states of a serial communications port.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("07EAED60-4114-45E4-A08A-394D35370DD4")]
    public enum TxPortState {
        
        /// <summary>
        /// Zero is psOpened. This enum shares the name psIdle/psOpened-style prefixes with
        /// TxPlayingState, but the two are unrelated types.
        /// </summary>
        psOpened = 0,
        
        psClosed = 1,
        
        psError = 2,
        pstOutputBufEmpty = 4,
    }
    
    /// <summary>
    /// The KDIPrintMode alias/enumerator defines the printing mode of the viewer.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5828D0AC-20AB-411C-9DD2-F95513ABB9F4")]
    public enum TxPrintMode {
        
        pmOriginalSize = 0,
        
        pmFullPage = 1,
        
        pmStretchToPage = 2,
    }
    
    /// <summary>
    /// The KDReason alias/enumerator defines the possible reasons of a call.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2352E23A-7084-4CA4-B1BA-433306EFA41B")]
    public enum TxReason {
        
        /// <summary>
        /// Each reason is a separate bit, from 1 up to 32768, so several can be held in one int.
        /// Test membership with (value &amp; KDCALLREASON_X) != 0 rather than with equality.
        /// </summary>
        KDCALLREASON_DIRECT = 1,
        
        KDCALLREASON_FWDBUSY = 2,
        
        KDCALLREASON_FWDNOANSWER = 4,
        
        KDCALLREASON_FWDUNCOND = 8,
        
        KDCALLREASON_PICKUP = 16,
        
        KDCALLREASON_UNPARK = 32,
        
        KDCALLREASON_REDIRECT = 64,
        
        KDCALLREASON_CALLCOMPLETION = 128,
        
        KDCALLREASON_TRANSFER = 256,
        
        KDCALLREASON_REMINDER = 512,
        
        KDCALLREASON_UNKNOWN = 1024,
        
        KDCALLREASON_UNAVAIL = 2048,
        
        KDCALLREASON_INTRUDE = 4096,
        
        KDCALLREASON_PARKED = 8192,
        
        KDCALLREASON_CAMPEDON = 16384,
        
        KDCALLREASON_ROUTEREQUEST = 32768,
    }
    
    /// <summary>
    /// The KDReceiveExistingFiles alias/enumerator defines how the WriteFileToFile or WriteToFile methods
    /// should handle a preexisting file with the same name. The ReceiveExistingFiles propety also
    /// defines how these methods should handle a preexisting file with the same name.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3C1FEBF5-B1D5-4C08-B154-69D1C73CADD9")]
    public enum TxReceiveExistingFiles {
        
        /// <summary>
        /// Zero selects creating a new name, so an unset value never overwrites an existing file.
        /// </summary>
        efCreateWithNewName = 0,
        
        efOverwrite = 1,
        
        efOverwriteIfNewer = 2,
        
        efSkip = 3,
        
        efResumeTransfer = 4,
    }
    
    /// <summary>
    /// The KDReceiveFileDateTime alias/enumerator defines how the file get the date value, use original
    /// (set by sender) fild date and time, or current date and time. The ReceiveFileDateTime propety
    /// also defines how these methods should handle.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("220ADF4E-8724-4E64-B29C-CD3C530932E9")]
    public enum TxReceiveFileDateTime {
        
        /// <summary>
        /// Zero uses the current date and time, not the sender's.
        /// </summary>
        dtUseCurrent = 0,
        
        dtUseOriginal = 1,
    }
    
    /// <summary>
    /// The KDRecordingState alias/enumerator defines the possible values for the KDRecorder.RecordingState
    /// property.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BAD108A6-9FA9-4D9C-8E45-E1EAD0BC0471")]
    public enum TxRecordingState {
        
        /// <summary>
        /// The states run from 0 to 2, in the same order as TxPlayingState.
        /// </summary>
        rsIdle = 0,
        
        rsRecording = 1,
        
        rsPaused = 2,
    }
    
    /// <summary>
    /// The KDRegistryKeys alias/enumerator defines the possible root registry key of application settings.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A7A1AAB3-0DB1-49A7-B646-1FFA32334ACE")]
    public enum TxRegistryKeys {
        
        /// <summary>
        /// Index values from 0 to 6, not the Win32 HKEY handle values. They cannot be passed where
        /// a registry handle is expected.
        /// </summary>
        KDHKEY_CLASSES_ROOT = 0,
        
        KDHKEY_CURRENT_USER = 1,
        
        KDHKEY_LOCAL_MACHINE = 2,
        
        KDHKEY_USERS = 3,
        
        KDHKEY_PERFORMANCE_DATA = 4,
        
        KDHKEY_CURRENT_CONFIG = 5,
        
        KDHKEY_DYN_DATA = 6,
    }
    
    /// <summary>
    /// The KDSoundState alias/enumerator defines the possible states of KDPlayer and KDRecorder.
    /// This enumerator is mainly associated with the SoundState and SoundError events to let
    /// an application know when a sound has finished playing or recording, or occurs a error.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0B689393-6F4E-4379-B246-BF07EA22EFB5")]
    public enum TxSoundState {
        
        /// <summary>
        /// Values are declared out of numeric order, with 1, 2, 5 and 6 listed last. Play states
        /// use 0 to 3 and record states use 4 to 7, so code that compares ranges must go by the
        /// numbers, not by declaration order. For example, ssPlayPaused is 1, which falls between
        /// ssPlayBegin (0) and ssPlayDone (3).
        /// </summary>
        ssPlayBegin = 0,
        
        ssPlayDone = 3,
        
        ssRecBegin = 4,
        
        ssRecDone = 7,
        
        ssError = 8,
        
        ssPlayPaused = 1,
        
        ssPlayResumed = 2,
        
        ssRecPaused = 5,
        
        ssRecResumed = 6,
    }
}
