using System;

namespace Melrelio.AGLink
{
    #region Async event handlers (the sender is inside the event arguments)
    public delegate void AsyncEventHandler(AGLinkEventArgs e);
    public delegate void AsyncInt32EventHandler(AGLinkDynamicEventArgs<int> e);
    public delegate void AsyncByteEventHandler(AGLinkDynamicEventArgs<byte> e);
    public delegate void AsyncByteFieldEventHandler(AGLinkDynamicEventArgs<byte[]> e);
    public delegate void AsyncUInt16FieldEventHandler(AGLinkDynamicEventArgs<ushort[]> e);
    public delegate void AsyncStringEventHandler(AGLinkDynamicEventArgs<string> e);
    public delegate void AsyncStringFieldEventHandler(AGLinkDynamicEventArgs<string[]> e);
    public delegate void AsyncDataBytesEventHandler(AGLinkDynamicEventArgs<DataBytes> e);
    public delegate void AsyncDataWordsEventHandler(AGLinkDynamicEventArgs<DataWords> e);
    public delegate void AsyncDataRWEventHandler(AGLinkDynamicEventArgs<AGL4.DATA_RW40[]> e);
    public delegate void AsyncDataRwRKEventHandler(AGLinkDynamicEventArgs<AGL4.DATA_RW40_RK[]> e);
    public delegate void AsyncDataRWDriveEventHandler(AGLinkDynamicEventArgs<AGL4.DATA_RW40_DRIVE[]> e);
    public delegate void AsyncOptMixEventHandler(AGLinkDynamicEventArgs<OptMix> e);
    public delegate void AsyncNckOptMixEventHandler(AGLinkDynamicEventArgs<NckOptMix> e);
    public delegate void AsyncNckDataRwEventHandler(AGLinkDynamicEventArgs<AGL4.NckDataRW[]> e);
    public delegate void AsyncNCKFileDataEventHandler(AGLinkDynamicEventArgs<NCKFileData> e);
    public delegate void AsyncNCKCyclicReadEventHandler(AGLinkDynamicEventArgs<NCKCyclicRead> e);
    public delegate void AsyncCyclicReadEventHandler(AGLinkDynamicEventArgs<CyclicRead> e);
    public delegate void AsyncProgressDataEventHandler(AGLinkDynamicEventArgs<AsyncProgress> e);
    public delegate void AsyncOpStateEventHandler(AGLinkDynamicEventArgs<OpState> e);
    public delegate void AsyncOpStateExEventHandler(AGLinkDynamicEventArgs<OpStateEx> e);
    public delegate void AsyncPLCInfoEventHandler(AGLinkDynamicEventArgs<AGL4.PLCINFO> e);
    public delegate void AsyncCycleTimeEventHandler(AGLinkDynamicEventArgs<AGL4.CYCLETIME> e);
    public delegate void AsyncProtLevelEventHandler(AGLinkDynamicEventArgs<AGL4.PROTLEVEL> e);
    public delegate void AsyncS7LEDEventHandler(AGLinkDynamicEventArgs<AGL4.S7_LED> e);
    public delegate void AsyncExtModuleInfoEventHandler(AGLinkDynamicEventArgs<AGL4.EXT_MODULE_INFO> e);
    public delegate void AsyncSzlDataEventHandler(AGLinkDynamicEventArgs<SzlData> e);
    public delegate void AsyncTODEventHandler(AGLinkDynamicEventArgs<AGL4.TOD> e);
    public delegate void AsyncMLFBExDataEventHandler(AGLinkDynamicEventArgs<MLFBExData> e);
    public delegate void AsyncRedConnStateMsgEventHandler(AGLinkDynamicEventArgs<AGL4.RED_CONN_STATE> e);
    public delegate void AsyncDiagBufferEventHandler(AGLinkDynamicEventArgs<DiagBuffer> e);
    public delegate void AsyncDiagMsgEventHandler(AGLinkDynamicEventArgs<AGL4.S7_DIAG_MSG> e);
    public delegate void AsyncDBListEventHandler(AGLinkDynamicEventArgs<DBList> e);
    public delegate void AsyncDBInfoEventHandler(AGLinkDynamicEventArgs<DBInfo> e);
    public delegate void AsyncAllBlockCountEventHandler(AGLinkDynamicEventArgs<AGL4.ALL_BLOCK_COUNT> e);
    public delegate void AsyncBlockListEventHandler(AGLinkDynamicEventArgs<BlockList> e);
    public delegate void AsyncAlarmEventHandler(AGLinkDynamicEventArgs<AGL4.S7_ALARM> e);
    public delegate void AsyncScanEventHandler(AGLinkDynamicEventArgs<AGL4.S7_SCAN> e);
    public delegate void AsyncChangeMsgStateFieldEventHandler(AGLinkDynamicEventArgs<AGL4.S7_CHANGE_MSG_STATE[]> e);
    public delegate void AsyncRcvMsgStateEventHandler(AGLinkDynamicEventArgs<AGL4.S7_RCV_MSG_STATE> e);
    public delegate void AsyncOpenMsgEventHandler(AGLinkDynamicEventArgs<OpenMsg> e);
    public delegate void AsyncUSendReceiveEventHandler(AGLinkDynamicEventArgs<AGL4.S7_USEND_URCV> e);
    public delegate void AsyncBReceiveExEventHandler(AGLinkDynamicEventArgs<BReceiveEx> e);
    public delegate void AsyncARInitEventHandler(AGLinkDynamicEventArgs<ARInit> e);
    public delegate void AsyncARSendEventHandler(AGLinkDynamicEventArgs<ARData> e);
    #endregion

    #region Tia and Simotion async event handlers
    public delegate void AsyncTiaEventHandler(AGLinkTiaEventArgs e);
    public delegate void AsyncTiaStringEventHandler(AGLinkTiaDynamicEventArgs<string> e);
    public delegate void AsyncTiaMLFBExDataEventHandler(AGLinkTiaDynamicEventArgs<MLFBExData> e);
    public delegate void AsyncSymbolicRWEventHandler(AGLinkTiaDynamicEventArgs<AGL4.SymbolicRW[]> e);
    public delegate void AsyncReadOpenMsgEventHandler(AGLinkTiaDynamicEventArgs<AGL4.S7_ALARM_TIA[]> e);
    public delegate void AsyncReadOpenMsgExEventHandler(AGLinkTiaDynamicEventArgs<AGL4.S7_ALARM_TIAEX[]> e);
    public delegate void AsyncGetCurrentProtectionLevelEventHandler(AGLinkTiaDynamicEventArgs<int> e);

    public delegate void AsyncSimotionStringEventHandler(AGLinkSimotionDynamicEventArgs<string> e);
    public delegate void AsyncSimotionMLFBExDataEventHandler(AGLinkSimotionDynamicEventArgs<MLFBExData> e);
    public delegate void AsyncSimotionSymbolicRWEventHandler(AGLinkSimotionDynamicEventArgs<AGL4.SymbolicRW[]> e);
    #endregion

    #region Connection events
    public delegate void ConnectionEventHandler(IAGLink4 sender);
    public delegate void ConnectionErrorEventHandler(IAGLink4 sender, ConnectionEventArgs e);
    public delegate void CyclicReaderErrorEventHandler(object sender, CyclicReaderErrorEventArgs e);
    internal delegate void ConnEventHandler(ManageableConnection sender, ConnectionEventArguments e);

    /// <summary>
    /// Why a connection failed or was given up: the error text, the error code and the
    /// operation-specific error of the step that failed.
    /// </summary>
    public class ConnectionEventArgs : EventArgs
    {
        public string ErrorText { get; private set; }
        public int ErrorCode { get; private set; }
        public int ErrorDetail { get; private set; }

        public ConnectionEventArgs(string errorText, int errorCode, int errorDetail)
        {
            ErrorText = errorText;
            ErrorCode = errorCode;
            ErrorDetail = errorDetail;
        }
    }

    /// <summary>
    /// Carries the error details of a connect or disconnect step between a ManageableConnection
    /// and its owner.
    /// </summary>
    internal class ConnectionEventArguments : EventArgs
    {
        public ErrorDO Errordetails { get; private set; }

        public ConnectionEventArguments(ErrorDO errordetails)
        {
            Errordetails = errordetails;
        }
    }
    #endregion

    #region Tia and Simotion event arguments (as AGLinkEventArgs, with the sender typed to the object)
    public class AGLinkTiaEventArgs : EventArgs
    {
        public IAGLink4Tia Sender { get; private set; }
        public int Result { get; private set; }
        public int JobNr { get; private set; }
        public int SError { get; private set; }
        public string ErrorMsg { get; private set; }
        public DateTime Time { get; private set; }

        public AGLinkTiaEventArgs(IAGLink4Tia sender, int result, int jobNr, int serror, string errormsg, DateTime time)
        {
            Sender = sender;
            Result = result;
            JobNr = jobNr;
            SError = serror;
            ErrorMsg = errormsg;
            Time = time;
        }
    }

    public class AGLinkTiaDynamicEventArgs<T> : AGLinkTiaEventArgs
    {
        public T EventData { get; private set; }

        public AGLinkTiaDynamicEventArgs(T eventdata, IAGLink4Tia sender, int result, int jobNr, int serror, string errormsg, DateTime time)
            : base(sender, result, jobNr, serror, errormsg, time)
        {
            EventData = eventdata;
        }
    }

    public class AGLinkSimotionEventArgs : EventArgs
    {
        public IAGLink4Simotion Sender { get; private set; }
        public int Result { get; private set; }
        public int JobNr { get; private set; }
        public int SError { get; private set; }
        public string ErrorMsg { get; private set; }
        public DateTime Time { get; private set; }

        public AGLinkSimotionEventArgs(IAGLink4Simotion sender, int result, int jobNr, int serror, string errormsg, DateTime time)
        {
            Sender = sender;
            Result = result;
            JobNr = jobNr;
            SError = serror;
            ErrorMsg = errormsg;
            Time = time;
        }
    }

    public class AGLinkSimotionDynamicEventArgs<T> : AGLinkSimotionEventArgs
    {
        public T EventData { get; private set; }

        public AGLinkSimotionDynamicEventArgs(T eventdata, IAGLink4Simotion sender, int result, int jobNr, int serror, string errormsg, DateTime time)
            : base(sender, result, jobNr, serror, errormsg, time)
        {
            EventData = eventdata;
        }

        public AGLinkSimotionDynamicEventArgs(T eventdata, IAGLink4Simotion sender, int result, int jobNr, string errormsg, DateTime time)
            : this(eventdata, sender, result, jobNr, 0, errormsg, time)
        {
        }
    }
    #endregion
}
