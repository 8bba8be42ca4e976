/*
 * Declares int-backed enumerations in the DorroNo namespace, each tagged with a fixed Guid for COM
 * interop, so a value crosses the boundary as a plain 32-bit integer. Several enums give one
 * integer two names, so code that compares or switches on these values cannot tell those names
 * apart.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;

namespace DorroNo
{
    [Guid("67A82D62-9BB4-4793-809A-A26AFFEFA3A3")]
    public enum TxSpeakState: int
    {
        spsSpeakStart = 0,
        spsSpeakPaused = 1,
        spsSpeakResumed = 2,
        spsSpeakEnd = 3,
        spsBookmark = 4,
        /// <summary>
        /// These share 1 and 2 with spsSpeakPaused and spsSpeakResumed, so a received 1 equals both
        /// spksStarted and spsSpeakPaused.
        /// </summary>
        spksStarted = 1,
        spksDone = 2,
    }

    [Guid("ACC2B0A0-6AF7-4F92-B571-1B26B68E101D")]
    public enum TxSpeakingState: int
    {
        sptIdle = 0,
        sptSpeaking = 1,
        sptPaused = 2,
        /// <summary>
        /// The two naming sets overlap: 0 is sptIdle and spkUnknown, 1 is sptSpeaking and spkIdle,
        /// and 2 is sptPaused and spkSpeaking; only spkPaused (3) is unique.
        /// </summary>
        spkUnknown = 0,
        spkIdle = 1,
        spkSpeaking = 2,
        spkPaused = 3,
    }

    [Guid("A306FAD6-ECE6-41D9-AD8B-94EE51116233")]
    public enum TxStopBits: int
    {
        sb1Bits = 0,
        sb1HalfBits = 1,
        sb2Bits = 2,
    }

    [Guid("2271C60B-54E1-4DE4-B85B-308D5A38F487")]
    public enum TxSwFlowControl: int
    {
        sfNone = 0,
        sfXONXOFF = 1,
    }

    [Guid("5E89A3A2-903B-4008-BF78-6EE53F216E3C")]
    public enum TxTimeFormat: int
    {
        MMSS = 0,
        MMSST = 1,
        MMSSUU = 2,
    }

    [Guid("E215D837-00A2-4A08-8145-0575DD31804A")]
    public enum TxTransferOperation: int
    {
        toReceiving = 0,
        toSending = 1,
    }

    [Guid("42E5F2F0-8DDD-4C12-8CEB-66FCF8BA21BA")]
    public enum TxTransferState: int
    {
        /// <summary>
        /// Values run from 0 to 13 without gaps, with send events between tsSendModeStart and
        /// tsSendModeEnd and receive events between tsReceiveModeStart and tsReceiveModeEnd.
        /// </summary>
        tsIdleModeStart = 0,
        tsListenModeStart = 1,
        tsSendModeStart = 2,
        tsFileSendBegin = 3,
        tsFileSendRemoteSkipped = 4,
        tsFileSendResumeAt = 5,
        tsFileSendDone = 6,
        tsSendModeEnd = 7,
        tsReceiveModeStart = 8,
        tsFileReceiveBegin = 9,
        tsFileReceiveBadPacket = 10,
        tsFileReceiveDone = 11,
        tsReceiveModeEnd = 12,
        tsError = 13,
    }

    [Guid("24326F3D-CCFE-4251-B4CC-2583CE0301AE")]
    public enum TxTypeOfDlg: int
    {
        tdAddRemoveWord = 0,
        tdAudioProperties = 1,
        tdAudioVolume = 2,
        tdEngineProperties = 3,
        tdMicTraining = 4,
        tdRecoProfileProperties = 5,
        tdUserTraining = 6,
        /// <summary>
        /// Same integer as tdAudioProperties (1).
        /// </summary>
        dlgVoice = 1,
    }

    [Guid("BC4DAB71-D09C-4924-97A7-176FC60426B7")]
    public enum TxTypeOfInfo: int
    {
        tiDisplayInfo = 0,
        tiUserInfo = 1,
        tiOrigin = 2,
        tiReason = 3,
    }

    [Guid("16D1E3B7-A9C2-4128-A867-F4D509B5C0E7")]
    public enum TxVoiceCmdSource: int
    {
        vcVoiceCmdList = 0,
        vcVoiceCmdXML = 1,
        vcVoiceCmdXMLFile = 2,
    }

    [Guid("C4F2823F-7FF0-42DB-89B1-DA82710940CD")]
    public enum TxWaitResult: int
    {
        wrTimeOut = 0,
        wrDelimiterFound = 1,
        wrMaxSizeReached = 2,
        /// <summary>
        /// wOk shares 0 with wrTimeOut, so a zero result matches both names; only the negative
        /// values are unique to the w-prefixed names.
        /// </summary>
        wErrTimeOut = -2,
        wOk = 0,
        wError = -1,
    }
}
