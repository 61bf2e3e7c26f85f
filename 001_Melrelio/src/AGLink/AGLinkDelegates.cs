/*
 * Declares the callback signatures for finished asynchronous jobs and for connection state
 * changes. Each async handler takes one argument, AGLinkDynamicEventArgs<T> with the job's result
 * type as T; AsyncEventHandler instead takes plain AGLinkEventArgs, for jobs that carry no data.
 * The connection delegates take an explicit sender. ManageableConnection declares its OnConnError,
 * OnConnAborted, OnConnected and OnDisconnected events with the internal ConnEventHandler and
 * ConnectionEventArguments. InternalBase.HandleErrorCode wraps an ErrorDO in
 * ConnectionEventArguments when a connection-lost error code is seen.
 */
using System;

namespace Melrelio.AGLink
{
    #region Async event handlers (the sender is inside the event arguments)
    /// <summary>
    /// Base shape: the handler gets only AGLinkEventArgs, with no typed EventData, for a job that
    /// returns nothing beyond its status.
    /// </summary>
    public delegate void AsyncEventHandler(AGLinkEventArgs e);
    public delegate void AsyncInt32EventHandler(AGLinkDynamicEventArgs<int> e);
    public delegate void AsyncByteEventHandler(AGLinkDynamicEventArgs<byte> e);
    /// <summary>
    /// Handlers whose names end in Field receive arrays, here a byte array; the plain counterparts
    /// receive single values.
    /// </summary>
    public delegate void AsyncByteFieldEventHandler(AGLinkDynamicEventArgs<byte[]> e);
    public delegate void AsyncUInt16FieldEventHandler(AGLinkDynamicEventArgs<ushort[]> e);
    public delegate void AsyncStringEventHandler(AGLinkDynamicEventArgs<string> e);
    public delegate void AsyncStringFieldEventHandler(AGLinkDynamicEventArgs<string[]> e);
    public delegate void AsyncDataBytesEventHandler(AGLinkDynamicEventArgs<DataBytes> e);
    public delegate void AsyncDataWordsEventHandler(AGLinkDynamicEventArgs<DataWords> e);
    /// <summary>
    /// The payload is an array of the driver's own AGL4 structures, passed to the handler without
    /// wrapping.
    /// </summary>
    public delegate void AsyncDataRWEventHandler(AGLinkDynamicEventArgs<AGL4.DATA_RW40[]> e);
    public delegate void AsyncDataRwRKEventHandler(AGLinkDynamicEventArgs<AGL4.DATA_RW40_RK[]> e);
    public delegate void AsyncDataRWDriveEventHandler(AGLinkDynamicEventArgs<AGL4.DATA_RW40_DRIVE[]> e);
    /// <summary>
    /// The payload here is a library type (OptMix) rather than an AGL4 structure.
    /// </summary>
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

    #region Connection events
    /// <summary>
    /// Gets only the connection that raised the event; the change itself is carried by which event
    /// fired.
    /// </summary>
    public delegate void ConnectionEventHandler(IAGLink4 sender);
    /// <summary>
    /// Adds ConnectionEventArgs, which carries the error text, code and detail of the connection
    /// failure.
    /// </summary>
    public delegate void ConnectionErrorEventHandler(IAGLink4 sender, ConnectionEventArgs e);
    /// <summary>
    /// Follows the usual object-sender pattern, unlike the async handlers, whose sender sits inside
    /// the arguments.
    /// </summary>
    public delegate void CyclicReaderErrorEventHandler(object sender, CyclicReaderErrorEventArgs e);
    /// <summary>
    /// Internal delegate for the events of ManageableConnection, whose owner and the
    /// ConnectionManager subscribe to them.
    /// </summary>
    internal delegate void ConnEventHandler(ManageableConnection sender, ConnectionEventArguments e);

    /// <summary>
    /// Carries the error details of a connect or disconnect step between a ManageableConnection
    /// and its owner.
    /// </summary>
    internal class ConnectionEventArguments : EventArgs
    {
        /// <summary>
        /// The private setter means Errordetails is assigned only in the constructor, so a handler
        /// sees the ErrorDO exactly as it was passed, null included.
        /// </summary>
        public ErrorDO Errordetails { get; private set; }

        /// <summary>
        /// No null check: a null ErrorDO passes through to the handlers unchanged.
        /// </summary>
        public ConnectionEventArguments(ErrorDO errordetails)
        {
            Errordetails = errordetails;
        }
    }
    #endregion
}
