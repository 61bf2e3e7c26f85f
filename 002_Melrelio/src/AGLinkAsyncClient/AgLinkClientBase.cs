/*
 * Serves as the base for an asynchronous PLC client. On construction it wraps the connection in a
 * handle, registers that handle with a client registry and subscribes to its state, connect,
 * abort, error and disconnect notifications. Any state change clears pending requests and releases
 * the scheduled jobs for this connection. Finished calls arrive through HandleResult, which
 * records the error and then either hands the result to ProcessResult or completes its scheduler
 * job. An optional subscriber also receives progress reports.
 */
using System;
using Melrelio.AGLink;
using Melrelio.AGLink.AGL4;
using ApiCalls;
using App.Networking;
using ClientCore;
using ConnectionHandles;
using Connections;
using Contracts;
using NotificationEvents;
using PlcNotifications;
using Scheduling;

namespace AGLinkAsyncClient
{
	internal abstract partial class AgLinkClientBase : ConnectionBase, IAGLink4, IDisposable, IPlcSession
	{
		/// <summary>
		/// Each handler is kept as a plain object and is cast to its delegate type where it is
		/// invoked, as asyncProgressHandler is in RaiseAsyncProgress; a null field means nobody has
		/// subscribed.
		/// </summary>
		private object connectedHandler;
		private object connectAbortedHandler;
		private object connectionErrorOccuredHandler;
		private object getLifeListCompletedHandler;
		private object getDirectPLCCompletedHandler;
		private object getRedConnStateMsgCompletedHandler;
		private object readOpStateCompletedHandler;
		private object readOpStateExCompletedHandler;
		private object getPLCStartOptionsCompletedHandler;
		private object plcStopCompletedHandler;
		private object plcStartCompletedHandler;
		private object plcResumeCompletedHandler;
		private object plcColdStartCompletedHandler;
		private object isHPLCCompletedHandler;
		private object hplcStopCompletedHandler;
		private object hplcStartCompletedHandler;
		private object hplcColdStartCompletedHandler;
		private object getPLCClockCompletedHandler;
		private object setPLCClockCompletedHandler;
		private object syncPLCClockCompletedHandler;
		private object readMLFBCompletedHandler;
		private object readMLFBExCompletedHandler;
		private object readPLCInfoCompletedHandler;
		private object readCycleTimeCompletedHandler;
		private object readProtLevelCompletedHandler;
		private object readS7IdentCompletedHandler;
		private object readS7LEDCompletedHandler;
		private object getExtModuleInfoCompletedHandler;
		private object readSzlCompletedHandler;
		private object isPasswordReqCompletedHandler;
		private object setPasswordCompletedHandler;
		private object unSetPasswordCompletedHandler;
		private object readDiagBufferEntrysCompletedHandler;
		private object readDiagBufferCompletedHandler;
		private object readDBCountCompletedHandler;
		private object readDBListCompletedHandler;
		private object readDBLenCompletedHandler;
		private object allBlockCountHandler;
		private object blockCountHandler;
		private object readBlockListCompletedHandler;
		private object readBlockLenCompletedHandler;
		private object readInBytesCompletedHandler;
		private object readPInBytesCompletedHandler;
		private object readOutBytesCompletedHandler;
		private object readFlagBytesCompletedHandler;
		private object readSFlagBytesCompletedHandler;
		private object readVarBytesCompletedHandler;
		private object readDataBytesCompletedHandler;
		private object readDataWordsCompletedHandler;
		private object readTimerWordsCompletedHandler;
		private object readCounterWordsCompletedHandler;
		private object readMixCompletedHandler;
		private object writeInBytesCompletedHandler;
		private object writeOutBytesCompletedHandler;
		private object writePOutBytesCompletedHandler;
		private object writeFlagBytesCompletedHandler;
		private object writeSFlagBytesCompletedHandler;
		private object writeVarBytesCompletedHandler;
		private object writeDataBytesCompletedHandler;
		private object writeDataWordsCompletedHandler;
		private object writeCounterWordsCompletedHandler;
		private object writeTimerWordsCompletedHandler;
		private object optReadMixCompletedHandler;
		private object optReadMixExCompletedHandler;
		private object optWriteMixCompletedHandler;
		private object optWriteMixExCompletedHandler;
		private object rkSendCompletedHandler;
		private object rkSendExCompletedHandler;
		private object rkFetchCompletedHandler;
		private object rkFetchExCompletedHandler;
		private object sendRKFetchCompletedHandler;
		private object recvRKSendCompletedHandler;
		private object recvRKFetchCompletedHandler;
		private object send3964CompletedHandler;
		private object recv3964CompletedHandler;
		private object bReceiveCompletedHandler;
		private object bReceiveExCompletedHandler;
		private object bSendCompletedHandler;
		private object bSendExCompletedHandler;
		private object uSendCompletedHandler;
		private object uReceiveCompletedHandler;
		private object initOpStateMsgCompletedHandler;
		private object exitOpStateMsgCompletedHandler;
		private object getOpStateMsgCompletedHandler;
		private object initDiagMsgCompletedHandler;
		private object exitDiagMsgCompletedHandler;
		private object getDiagMsgCompletedHandler;
		private object initCyclicReadCompletedHandler;
		private object initCyclicReadExCompletedHandler;
		private object startCyclicReadCompletedHandler;
		private object exitCyclicReadCompletedHandler;
		private object getCyclicReadCompletedHandler;
		private object getCyclicReadExCompletedHandler;
		private object initScanMsgCompletedHandler;
		private object exitScanMsgCompletedHandler;
		private object getScanMsgCompletedHandler;
		private object hasAckTriggeredMsgCompletedHandler;
		private object exitAlarmMsgCompletedHandler;
		private object getAlarmMsgCompletedHandler;
		private object readOpenMsgCompletedHandler;
		private object getMsgStateChangeCompletedHandler;
		private object ackMsgCompletedHandler;
		private object unlockMsgCompletedHandler;
		private object initARSendCompletedHandler;
		private object exitARSendCompletedHandler;
		private object getARSendCompletedHandler;
		private object nckReadMixExCompletedHandler;
		private object nckWriteMixExCompletedHandler;
		private object nckCheckVarSizeCompletedHandler;
		private object nckInitCyclicReadExCompletedHandler;
		private object nckStartCyclicReadCompletedHandler;
		private object nckStopCyclicReadCompletedHandler;
		private object nckExitCyclicReadCompletedHandler;
		private object nckGetCyclicReadExCompletedHandler;
		private object nckPIStartAllCompletedHandler;
		private object nckPIExternCompletedHandler;
		private object nckPIExtModCompletedHandler;
		private object nckPISelectCompletedHandler;
		private object nckPIFDeleCompletedHandler;
		private object nckPIFXFerCompletedHandler;
		private object nckPIFProtCompletedHandler;
		private object nckPIFRenaCompletedHandler;
		private object nckPILoginCompletedHandler;
		private object nckPILogoutCompletedHandler;
		private object nckPIFOpenCompletedHandler;
		private object nckPIFOperCompletedHandler;
		private object nckPIFSeekCompletedHandler;
		private object nckPIFClosCompletedHandler;
		private object nckPICopyCompletedHandler;
		private object nckPIProrCompletedHandler;
		private object nckPICancelCompletedHandler;
		private object nckPICrcednCompletedHandler;
		private object nckPIDeleceCompletedHandler;
		private object nckPIDeletoCompletedHandler;
		private object nckPICreatoCompletedHandler;
		private object nckPIIbnSsCompletedHandler;
		private object nckPIMmcSemCompletedHandler;
		private object nckPITmcrtoCompletedHandler;
		private object nckPITmcrtcCompletedHandler;
		private object nckPITmmvtlCompletedHandler;
		private object nckCopyToNCCompletedHandler;
		private object nckCopyFromNCCompletedHandler;
		private object nckCopyFromNCAllocCompletedHandler;
		private object nckCopyFileToNCCompletedHandler;
		private object nckCopyFileFromNCCompletedHandler;
		private object asyncProgressHandler;
		private object driveReadMixCompletedHandler;
		private object driveReadMixExCompletedHandler;
		private object driveWriteMixCompletedHandler;
		private object driveWriteMixExCompletedHandler;
		private object plcBackupCompletedHandler;
		private object plcRestoreCompletedHandler;
		private object cachedValue160;

		private static object sharedInstance;

		/// <summary>
		/// Reads through connectionHandle cast to ConnectionHandle, so this needs the handle the
		/// constructor creates.
		/// </summary>
		public Melrelio.AGLink.State Connectionstate => ((ConnectionHandle)connectionHandle).Connectionstate;

		/// <summary>
		/// Passes both reads and writes through to the same ConnectionHandle, so the value lives on
		/// the handle and not on this client.
		/// </summary>
		public Melrelio.AGLink.State SuccessfullConnectstate
		{
			get
			{
				return ((ConnectionHandle)connectionHandle).SuccessfullConnectstate;
			}
			set
			{
				((ConnectionHandle)connectionHandle).SuccessfullConnectstate = value;
			}
		}

		/// <summary>
		/// The constructor calls Initialize before it builds the handle. A subclass override
		/// therefore runs before the derived constructor body and before connectionHandle is
		/// assigned here, so it must not use the handle.
		/// </summary>
		protected AgLinkClientBase()
		{
			Initialize();
			clientName = "MELRELIO-AGLink4 .NET";
			// Wraps plcConnection, cast to IPlcConnection, so that state and notification events
			// can be raised against this connection.
			connectionHandle = new PlcConnectionHandle((IPlcConnection)plcConnection);
			((ConnectionHandle)connectionHandle).AddStateChangedHandler(OnClientStateChanged);
			// The state handler is attached before the handle is registered, so any state change
			// raised from then on already clears this client's requests and jobs.
			ClientRegistry.GetInstance().RegisterClient((ConnectionHandle)connectionHandle);
			((ConnectionHandle)connectionHandle).AddConnectAbortedHandler(new NotificationHandler(NotifyConnectAborted));
			((ConnectionHandle)connectionHandle).AddConnectionErrorHandler(new NotificationHandler(NotifyConnectionError));
			((ConnectionHandle)connectionHandle).AddConnectedHandler(new NotificationHandler(NotifyConnected));
			((ConnectionHandle)connectionHandle).AddDisconnectedHandler(new NotificationHandler(NotifyDisconnected));
		}

		/// <summary>
		/// Clears queued requests and releases the scheduler jobs held under this connection
		/// number, job context and owner. This stops work queued under one connection state from
		/// waiting on the next.
		/// </summary>
		private void OnClientStateChanged(object sender, EventArgs args)
		{
			pendingRequests.Clear();
			JobScheduler.ReleaseJobs(ConnNr, jobContext, jobOwner);
		}

		/// <summary>
		/// Returns at once when no progress subscriber is set. Otherwise it copies Current and
		/// Total into an AsyncProgress and invokes the handler, with this client as the source and
		/// the current local time.
		/// </summary>
		public void RaiseAsyncProgress(Melrelio.AGLink.AGL4.ProgressInfo progress)
		{
			if (asyncProgressHandler == null)
			{
				return;
			}
			AsyncProgress asyncProgress = new AsyncProgress(progress.Current, progress.Total);
			((AsyncProgressDataEventHandler)asyncProgressHandler)(new AGLinkDynamicEventArgs<AsyncProgress>(asyncProgress, this, 1, -1, "", DateTime.Now));
		}

		/// <summary>
		/// Turns an asynchronous result into the client's error state and routes it on to job
		/// handling. The error code and message pass through an ApiCallRecord, and lastErrorCode
		/// and lastErrorMessage are then read back from that record.
		/// </summary>
		public void HandleResult(Melrelio.AGLink.AGL4.RESULT40 result, int jobId)
		{
			ApiCallRecord record = new ApiCallRecord();
			record.SetErrorCode(result.ErrCode);
			record.SetErrorMessage(result.SError);
			lastErrorMessage = record.GetErrorMessage();
			lastErrorCode = record.GetErrorCode();
			// Only a negative ErrCode sets hasError, and nothing in this method clears it. A true
			// value left over from an earlier call therefore still leads to ReportError at the
			// end.
			if (result.ErrCode < 0)
			{
				hasError = true;
			}
			// A result in state 4, 5 or 6 goes to ProcessResult, which takes the record by
			// reference. Any other state completes the scheduler job keyed by result.UserVal. For
			// example, State 5 calls ProcessResult, while State 2 calls CompleteJob(UserVal) and
			// skips ProcessResult.
			if (result.State == 4 || result.State == 5 || result.State == 6)
			{
				ProcessResult(result, ref record, jobId);
			}
			else
			{
				JobScheduler.CompleteJob(result.UserVal);
			}
			// The error is reported only after routing, so the record passed on holds whatever
			// ProcessResult put into it.
			if (hasError)
			{
				ReportError(record);
			}
		}

		/// <summary>
		/// Derived classes set up their per-instance state here. It is the first step of the base
		/// constructor and runs before clientName and connectionHandle are assigned.
		/// </summary>
		protected abstract void Initialize();
	}
}
