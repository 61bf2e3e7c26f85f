/*
 * Holds the delegate fields behind the asynchronous completion events of AGLink4, declares the
 * completion events for the PLC state, start/stop, clock and identification jobs, and passes
 * connection notifications on to this object's own subscribers. Every event accessor here hands
 * its field by reference to AddHandler or RemoveHandler, so each subscription change is a
 * compare-and-swap update of that one field. The four _Conn_ methods take a ManageableConnection
 * callback, copy the message and number from its Errordetails into _ErrMessage and _ErrorCode, and
 * then raise the matching event with this object as sender, so the stored error state is already
 * updated when subscribers run.
 */
using System;

namespace Melrelio.AGLink
{
    /// <summary>
    /// The handler fields that InvokeFunctionEvent raises, one per job, named after the job
    /// (_ReadDataBytes for OnReadDataBytesCompleted), the events for the jobs that had none, and
    /// the connection events passed on from _Connection.
    /// </summary>
    internal abstract partial class AGLink4 : InternalBase, IAGLink4, IDisposable, IDataConsumer
    {
        #region handler fields of the events declared in the other parts
        /// <summary>
        /// Each field starts as null and holds the whole invocation list of its event; it should
        /// change through AddHandler and RemoveHandler, because a plain assignment from another
        /// thread could overwrite a subscription that a concurrent compare-exchange has just
        /// published.
        /// </summary>
        private AsyncSzlDataEventHandler _ReadSzl;
        private AsyncInt32EventHandler _IsPasswordReq;
        private AsyncEventHandler _SetPassword;
        private AsyncEventHandler _UnSetPassword;
        private AsyncInt32EventHandler _ReadDiagBufferEntrys;
        private AsyncDiagBufferEventHandler _ReadDiagBuffer;
        private AsyncInt32EventHandler _ReadDBCount;
        private AsyncDBListEventHandler _ReadDBList;
        private AsyncDBInfoEventHandler _ReadDBLen;
        private AsyncAllBlockCountEventHandler _ReadAllBlockCount;
        private AsyncInt32EventHandler _ReadBlockCount;
        private AsyncBlockListEventHandler _ReadBlockList;
        private AsyncInt32EventHandler _ReadBlockLen;
        /// <summary>
        /// The input, output, flag and variable byte reads and writes all share
        /// AsyncByteFieldEventHandler, yet each has its own field, so a subscriber to one area
        /// receives only that area's completions.
        /// </summary>
        private AsyncByteFieldEventHandler _ReadInBytes;
        private AsyncByteFieldEventHandler _ReadPInBytes;
        private AsyncByteFieldEventHandler _ReadOutBytes;
        private AsyncByteFieldEventHandler _ReadFlagBytes;
        private AsyncByteFieldEventHandler _ReadSFlagBytes;
        private AsyncByteFieldEventHandler _ReadVarBytes;
        private AsyncDataBytesEventHandler _ReadDataBytes;
        private AsyncDataWordsEventHandler _ReadDataWords;
        private AsyncUInt16FieldEventHandler _ReadTimerWords;
        private AsyncUInt16FieldEventHandler _ReadCounterWords;
        private AsyncDataRWEventHandler _ReadMix;
        private AsyncDataRWEventHandler _ReadMixEx;
        private AsyncByteFieldEventHandler _WriteInBytes;
        private AsyncByteFieldEventHandler _WriteOutBytes;
        private AsyncByteFieldEventHandler _WritePOutBytes;
        private AsyncByteFieldEventHandler _WriteFlagBytes;
        private AsyncByteFieldEventHandler _WriteSFlagBytes;
        private AsyncByteFieldEventHandler _WriteVarBytes;
        private AsyncDataBytesEventHandler _WriteDataBytes;
        /// <summary>
        /// These cyclic, scan, alarm and message fields back the events declared in the cyclic and
        /// alarm part, where each accessor names its field directly, so renaming a field here means
        /// changing the matching accessor there as well.
        /// </summary>
        private AsyncInt32EventHandler _InitCyclicRead;
        private AsyncInt32EventHandler _InitCyclicReadEx;
        private AsyncEventHandler _StartCyclicRead;
        private AsyncEventHandler _StopCyclicRead;
        private AsyncEventHandler _ExitCyclicRead;
        private AsyncCyclicReadEventHandler _GetCyclicRead;
        private AsyncCyclicReadEventHandler _GetCyclicReadEx;
        private AsyncInt32EventHandler _InitScanMsg;
        private AsyncInt32EventHandler _ExitScanMsg;
        private AsyncScanEventHandler _GetScanMsg;
        private AsyncInt32EventHandler _HasAckTriggeredMsg;
        private AsyncInt32EventHandler _InitAlarmMsg;
        private AsyncInt32EventHandler _ExitAlarmMsg;
        private AsyncAlarmEventHandler _GetAlarmMsg;
        private AsyncOpenMsgEventHandler _ReadOpenMsg;
        private AsyncRcvMsgStateEventHandler _GetMsgStateChange;
        private AsyncChangeMsgStateFieldEventHandler _AckMsg;
        private AsyncChangeMsgStateFieldEventHandler _LockMsg;
        private AsyncChangeMsgStateFieldEventHandler _UnlockMsg;
        private AsyncARInitEventHandler _InitARSend;
        private AsyncChangeMsgStateFieldEventHandler _ExitARSend;
        private AsyncARSendEventHandler _GetARSend;
        private AsyncNckDataRwEventHandler _NCK_ReadMixEx;
        private AsyncNckDataRwEventHandler _NCK_WriteMixEx;
        private AsyncNckDataRwEventHandler _NCK_CheckVarSize;
        private AsyncInt32EventHandler _NCK_InitCyclicReadEx;
        private AsyncEventHandler _NCK_StartCyclicRead;
        private AsyncEventHandler _NCK_StopCyclicRead;
        private AsyncEventHandler _NCK_ExitCyclicRead;
        private AsyncNCKCyclicReadEventHandler _NCK_GetCyclicReadEx;
        /// <summary>
        /// From here the PI job fields all share AsyncEventHandler, so the compiler cannot catch a
        /// field passed to the wrong event's accessor, and each pairing has to be checked by name.
        /// </summary>
        private AsyncEventHandler _NCK_PI_StartAll;
        private AsyncEventHandler _NCK_PI_EXTERN;
        private AsyncEventHandler _PLC_Restore;
        private AsyncEventHandler _PLC_DeleteBlocks;
        private AsyncEventHandler _NCK_PI_EXTMOD;
        private AsyncEventHandler _NCK_PI_SELECT;
        private AsyncEventHandler _NCK_PI_F_DELE;
        private AsyncEventHandler _NCK_PI_F_XFER;
        private AsyncEventHandler _NCK_PI_F_PROT;
        private AsyncEventHandler _NCK_PI_F_RENA;
        private AsyncEventHandler _NCK_PI_LOGIN;
        private AsyncEventHandler _NCK_PI_LOGOUT;
        private AsyncEventHandler _NCK_PI_F_OPEN;
        private AsyncEventHandler _NCK_PI_F_OPER;
        private AsyncEventHandler _NCK_PI_F_SEEK;
        private AsyncEventHandler _NCK_PI_F_CLOS;
        private AsyncEventHandler _NCK_PI_F_COPY;
        private AsyncEventHandler _NCK_PI_F_PROR;
        private AsyncEventHandler _NCK_PI_CANCEL;
        private AsyncEventHandler _NCK_PI_CRCEDN;
        private AsyncEventHandler _NCK_PI_DELECE;
        private AsyncEventHandler _NCK_PI_DELETO;
        private AsyncEventHandler _NCK_PI_CREATO;
        private AsyncEventHandler _NCK_PI_IBN_SS;
        private AsyncEventHandler _NCK_PI_MMCSEM;
        private AsyncEventHandler _NCK_PI_TMCRTO;
        private AsyncEventHandler _NCK_PI_TMCRTC;
        private AsyncEventHandler _NCK_PI_TMMVTL;
        /// <summary>
        /// The three NC copy jobs that move data use the file data handler type, while the
        /// file-based copies on the next lines use the plain handler, so only these three carry a
        /// file data argument to subscribers.
        /// </summary>
        private AsyncNCKFileDataEventHandler _NCK_CopyToNC;
        private AsyncNCKFileDataEventHandler _NCK_CopyFromNC;
        private AsyncNCKFileDataEventHandler _NCK_CopyFromNCAlloc;
        private AsyncEventHandler _NCK_CopyFileToNC;
        private AsyncEventHandler _NCK_CopyFileFromNC;
        private AsyncProgressDataEventHandler _ProgressChanged;
        /// <summary>
        /// The four drive read/write fields share AsyncDataRWDriveEventHandler, a type separate
        /// from the AsyncDataRWEventHandler of _ReadMix, so drive and PLC mixed-access handlers
        /// cannot be subscribed in place of each other.
        /// </summary>
        private AsyncDataRWDriveEventHandler _Drive_ReadMix;
        private AsyncDataRWDriveEventHandler _Drive_ReadMixEx;
        private AsyncDataRWDriveEventHandler _Drive_WriteMix;
        private AsyncDataRWDriveEventHandler _Drive_WriteMixEx;
        private AsyncEventHandler _PLC_Backup;
        #endregion

        #region handler fields and events of the PLC info, control and clock jobs
        /// <summary>
        /// These fields back the events declared just below in this same region, one field per
        /// event.
        /// </summary>
        private AsyncByteFieldEventHandler _GetLifeList;
        private AsyncByteEventHandler _GetDirectPLC;
        private AsyncRedConnStateMsgEventHandler _GetRedConnStateMsg;
        private AsyncOpStateEventHandler _ReadOpState;
        private AsyncOpStateExEventHandler _ReadOpStateEx;
        private AsyncInt32EventHandler _GetPLCStartOptions;
        private AsyncEventHandler _PLCStop;
        private AsyncEventHandler _PLCStart;
        private AsyncEventHandler _PLCResume;
        private AsyncEventHandler _PLCColdStart;
        private AsyncInt32EventHandler _IsHPLC;
        private AsyncEventHandler _HPLCStop;
        private AsyncEventHandler _HPLCStart;
        private AsyncEventHandler _HPLCColdStart;
        private AsyncTODEventHandler _GetPLCClock;
        private AsyncEventHandler _SetPLCClock;
        private AsyncEventHandler _SyncPLCClock;
        private AsyncStringEventHandler _ReadMLFB;
        private AsyncMLFBExDataEventHandler _ReadMLFBEx;
        private AsyncPLCInfoEventHandler _ReadPLCInfo;
        private AsyncCycleTimeEventHandler _ReadCycleTime;
        private AsyncProtLevelEventHandler _ReadProtLevel;
        private AsyncStringFieldEventHandler _ReadS7Ident;
        private AsyncS7LEDEventHandler _ReadS7LED;
        private AsyncExtModuleInfoEventHandler _GetExtModuleInfo;

        /// <summary>
        /// Subscribing the same handler twice adds it twice, so it runs twice per completion, and
        /// removing it once drops only one of the two copies.
        /// </summary>
        public event AsyncByteFieldEventHandler OnGetLifeListCompleted
        {
            add { AddHandler(ref _GetLifeList, value); }
            remove { RemoveHandler(ref _GetLifeList, value); }
        }

        public event AsyncByteEventHandler OnGetDirectPLCCompleted
        {
            add { AddHandler(ref _GetDirectPLC, value); }
            remove { RemoveHandler(ref _GetDirectPLC, value); }
        }

        public event AsyncRedConnStateMsgEventHandler OnGetRedConnStateMsgCompleted
        {
            add { AddHandler(ref _GetRedConnStateMsg, value); }
            remove { RemoveHandler(ref _GetRedConnStateMsg, value); }
        }

        public event AsyncOpStateEventHandler OnReadOpStateCompleted
        {
            add { AddHandler(ref _ReadOpState, value); }
            remove { RemoveHandler(ref _ReadOpState, value); }
        }

        public event AsyncOpStateExEventHandler OnReadOpStateExCompleted
        {
            add { AddHandler(ref _ReadOpStateEx, value); }
            remove { RemoveHandler(ref _ReadOpStateEx, value); }
        }

        public event AsyncInt32EventHandler OnGetPLCStartOptionsCompleted
        {
            add { AddHandler(ref _GetPLCStartOptions, value); }
            remove { RemoveHandler(ref _GetPLCStartOptions, value); }
        }

        /// <summary>
        /// The stop, start, resume and cold start completions carry no state in their arguments;
        /// the operating state is reported through the separate OnReadOpStateCompleted and
        /// OnReadOpStateExCompleted events.
        /// </summary>
        public event AsyncEventHandler OnPLCStopCompleted
        {
            add { AddHandler(ref _PLCStop, value); }
            remove { RemoveHandler(ref _PLCStop, value); }
        }

        public event AsyncEventHandler OnPLCStartCompleted
        {
            add { AddHandler(ref _PLCStart, value); }
            remove { RemoveHandler(ref _PLCStart, value); }
        }

        public event AsyncEventHandler OnPLCResumeCompleted
        {
            add { AddHandler(ref _PLCResume, value); }
            remove { RemoveHandler(ref _PLCResume, value); }
        }

        public event AsyncEventHandler OnPLCColdStartCompleted
        {
            add { AddHandler(ref _PLCColdStart, value); }
            remove { RemoveHandler(ref _PLCColdStart, value); }
        }

        /// <summary>
        /// _IsHPLC reports through an Int32 handler, unlike the H-prefixed stop, start and cold
        /// start events after it, which carry no value.
        /// </summary>
        public event AsyncInt32EventHandler OnIsHPLCCompleted
        {
            add { AddHandler(ref _IsHPLC, value); }
            remove { RemoveHandler(ref _IsHPLC, value); }
        }

        public event AsyncEventHandler OnHPLCStopCompleted
        {
            add { AddHandler(ref _HPLCStop, value); }
            remove { RemoveHandler(ref _HPLCStop, value); }
        }

        public event AsyncEventHandler OnHPLCStartCompleted
        {
            add { AddHandler(ref _HPLCStart, value); }
            remove { RemoveHandler(ref _HPLCStart, value); }
        }

        public event AsyncEventHandler OnHPLCColdStartCompleted
        {
            add { AddHandler(ref _HPLCColdStart, value); }
            remove { RemoveHandler(ref _HPLCColdStart, value); }
        }

        /// <summary>
        /// Of the three clock jobs, only the read returns a time-of-day value; setting and
        /// synchronising the clock complete through payload-free handlers.
        /// </summary>
        public event AsyncTODEventHandler OnGetPLCClockCompleted
        {
            add { AddHandler(ref _GetPLCClock, value); }
            remove { RemoveHandler(ref _GetPLCClock, value); }
        }

        public event AsyncEventHandler OnSetPLCClockCompleted
        {
            add { AddHandler(ref _SetPLCClock, value); }
            remove { RemoveHandler(ref _SetPLCClock, value); }
        }

        public event AsyncEventHandler OnSyncPLCClockCompleted
        {
            add { AddHandler(ref _SyncPLCClock, value); }
            remove { RemoveHandler(ref _SyncPLCClock, value); }
        }

        public event AsyncStringEventHandler OnReadMLFBCompleted
        {
            add { AddHandler(ref _ReadMLFB, value); }
            remove { RemoveHandler(ref _ReadMLFB, value); }
        }

        public event AsyncMLFBExDataEventHandler OnReadMLFBExCompleted
        {
            add { AddHandler(ref _ReadMLFBEx, value); }
            remove { RemoveHandler(ref _ReadMLFBEx, value); }
        }

        public event AsyncPLCInfoEventHandler OnReadPLCInfoCompleted
        {
            add { AddHandler(ref _ReadPLCInfo, value); }
            remove { RemoveHandler(ref _ReadPLCInfo, value); }
        }

        public event AsyncCycleTimeEventHandler OnReadCycleTimeCompleted
        {
            add { AddHandler(ref _ReadCycleTime, value); }
            remove { RemoveHandler(ref _ReadCycleTime, value); }
        }

        public event AsyncProtLevelEventHandler OnReadProtLevelCompleted
        {
            add { AddHandler(ref _ReadProtLevel, value); }
            remove { RemoveHandler(ref _ReadProtLevel, value); }
        }

        public event AsyncStringFieldEventHandler OnReadS7IdentCompleted
        {
            add { AddHandler(ref _ReadS7Ident, value); }
            remove { RemoveHandler(ref _ReadS7Ident, value); }
        }

        public event AsyncS7LEDEventHandler OnReadS7LEDCompleted
        {
            add { AddHandler(ref _ReadS7LED, value); }
            remove { RemoveHandler(ref _ReadS7LED, value); }
        }

        public event AsyncExtModuleInfoEventHandler OnGetExtModuleInfoCompleted
        {
            add { AddHandler(ref _GetExtModuleInfo, value); }
            remove { RemoveHandler(ref _GetExtModuleInfo, value); }
        }

        #endregion

        #region connection events, passed on from _Connection
        /// <summary>
        /// Subscribers receive only this object as sender and no error details; those are found in
        /// the error state that _Conn_OnConnected writes before raising the event.
        /// </summary>
        public event ConnectionEventHandler OnConnected
        {
            add { AddHandler(ref m_AGLinkConnectedHandler, value); }
            remove { RemoveHandler(ref m_AGLinkConnectedHandler, value); }
        }

        public event ConnectionEventHandler OnDisconnected
        {
            add { AddHandler(ref m_AGLinkDisconnectedHandler, value); }
            remove { RemoveHandler(ref m_AGLinkDisconnectedHandler, value); }
        }

        /// <summary>
        /// Unlike OnConnected and OnDisconnected, this event and OnConnectAborted pass a
        /// ConnectionEventArgs built from the connection's error details.
        /// </summary>
        public event ConnectionErrorEventHandler OnConnectionErrorOccured
        {
            add { AddHandler(ref m_AGLinkConnectionErrorHandler, value); }
            remove { RemoveHandler(ref m_AGLinkConnectionErrorHandler, value); }
        }

        /// <summary>
        /// Raised when reconnecting is given up (by StopReconnecting or after ReconnectRetries).
        /// </summary>
        public event ConnectionErrorEventHandler OnConnectAborted
        {
            // OnConnectAborted is stored in m_AGLinkDisconnectionErrorHandler rather than in a
            // field named after the abort, so _Conn_OnConnAborted has to read that same field or
            // its subscribers would never be called.
            add { AddHandler(ref m_AGLinkDisconnectionErrorHandler, value); }
            remove { RemoveHandler(ref m_AGLinkDisconnectionErrorHandler, value); }
        }

        /// <summary>
        /// Of the four relays, this is the one that clears _ErrorOcurred; it still copies the
        /// message and number, so after a connect they hold whatever the connection reported along
        /// with it.
        /// </summary>
        private void _Conn_OnConnected(ManageableConnection sender, ConnectionEventArguments e)
        {
            _ErrorOcurred = false;
            _ErrMessage = e.Errordetails.ErrorMessage;
            _ErrorCode = e.Errordetails.ErrorNumber;
            // The field is copied into a local before the null check, so a RemoveHandler on
            // another thread that empties the list between the check and the call cannot cause a
            // call through null; the snapshot may still run a handler removed a moment earlier.
            ConnectionEventHandler handler = m_AGLinkConnectedHandler;
            if (handler != null)
                handler(this);
        }

        /// <summary>
        /// Records the message and number but leaves _ErrorOcurred as it was, so a flag set earlier
        /// survives the disconnect.
        /// </summary>
        private void _Conn_OnDisconnected(ManageableConnection sender, ConnectionEventArguments e)
        {
            _ErrMessage = e.Errordetails.ErrorMessage;
            _ErrorCode = e.Errordetails.ErrorNumber;
            ConnectionEventHandler handler = m_AGLinkDisconnectedHandler;
            if (handler != null)
                handler(this);
        }

        /// <summary>
        /// Stores the error first, then raises OnConnectionErrorOccured through the same local-copy
        /// step as _Conn_OnConnected.
        /// </summary>
        private void _Conn_OnConnError(ManageableConnection sender, ConnectionEventArguments e)
        {
            _ErrMessage = e.Errordetails.ErrorMessage;
            _ErrorCode = e.Errordetails.ErrorNumber;
            ConnectionErrorEventHandler handler = m_AGLinkConnectionErrorHandler;
            // The arguments carry the details' string form plus both ErrorNumber and SErrorNumber,
            // while _ErrorCode keeps only ErrorNumber.
            if (handler != null)
                handler(this, new ConnectionEventArgs(e.Errordetails.ToString(), e.Errordetails.ErrorNumber, e.Errordetails.SErrorNumber));
        }

        /// <summary>
        /// Same steps as _Conn_OnConnError, but raising OnConnectAborted; a fresh
        /// ConnectionEventArgs is built on each call, so subscribers of the two events never share
        /// an instance.
        /// </summary>
        private void _Conn_OnConnAborted(ManageableConnection sender, ConnectionEventArguments e)
        {
            _ErrMessage = e.Errordetails.ErrorMessage;
            _ErrorCode = e.Errordetails.ErrorNumber;
            ConnectionErrorEventHandler handler = m_AGLinkDisconnectionErrorHandler;
            if (handler != null)
                handler(this, new ConnectionEventArgs(e.Errordetails.ToString(), e.Errordetails.ErrorNumber, e.Errordetails.SErrorNumber));
        }
        #endregion
    }
}
