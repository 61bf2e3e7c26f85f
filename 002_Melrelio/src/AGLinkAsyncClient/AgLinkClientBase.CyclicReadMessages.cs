/*
 * Wraps the AGL4 message and cyclic-read functions as instance methods bound to this client's
 * connection. The full forms take the connection number from the connection field cast to
 * ConnectionHandle, forward the caller's arguments to the matching AGL4 static call, and log an
 * ApiCallRecord built from the raw result. Calls for operating-state, diagnostic, scan,
 * ack-triggered and alarm messages log through AddMessageEvent; cyclic-read calls log through
 * AddCyclicEvent. The short overloads fill the missing uiMaxTimeout with the instance Timeout.
 */
using System;
using Melrelio.AGLink;
using ClientCore;
using Contracts;

#pragma warning disable
namespace AGLinkAsyncClient
{

    internal abstract partial class AgLinkClientBase : ConnectionBase, IAGLink4, IDisposable, IPlcSession
    {
        /// <summary>
        /// Has no short overload here, so callers must pass the timeout themselves.
        /// </summary>
        public int InitOpStateMsg(ref int wDiagEventId, int uiMaxTimeout)
        {
            // If connection is not a ConnectionHandle, the cast throws before the native call
            // runs, and no record is logged.
            int r = AGL4.InitOpStateMsg(((ConnectionHandle)connection).ConnNr, ref wDiagEventId, uiMaxTimeout);
            // The record is built after the call so it carries the result code r, together with
            // the function type and the timeout that was used. The result is returned unchanged,
            // so a nonzero code reaches the caller as a value, not as an exception.
            AddMessageEvent(new ApiCallRecord(r, FunctionType.InitOpStateMsg, true), uiMaxTimeout);
            return r;
        }

        /// <summary>
        /// wDiagEventId is passed by ref, so whatever the native call writes into it reaches the
        /// caller through this forwarding overload.
        /// </summary>
        public int ExitOpStateMsg(ref int wDiagEventId)
        {
            return ExitOpStateMsg(ref wDiagEventId, Timeout);
        }

        public int ExitOpStateMsg(ref int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                r = AGL4.ExitOpStateMsg(((ConnectionHandle)connection).ConnNr, ref wDiagEventId, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.ExitOpStateMsg, true), uiMaxTimeout);
            }
            return r;
        }

        public int GetOpStateMsg(ref int wDiagEventId)
        {
            return GetOpStateMsg(ref wDiagEventId, Timeout);
        }

        public int GetOpStateMsg(ref int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                // Sent to the message log, like the other operating-state calls, rather than to
                // the cyclic log.
                r = AGL4.GetOpStateMsg(((ConnectionHandle)connection).ConnNr, ref wDiagEventId, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.GetOpStateMsg, true), uiMaxTimeout);
            }
            return r;
        }

        public int InitDiagMsg(ref int wDiagEventId, int Mode)
        {
            return InitDiagMsg(ref wDiagEventId, Mode, Timeout);
        }

        public int InitDiagMsg(ref int wDiagEventId, int Mode, int uiMaxTimeout)
        {
            int r;
            {
                // Mode is passed through as given; this wrapper neither checks nor maps it.
                r = AGL4.InitDiagMsg(((ConnectionHandle)connection).ConnNr, ref wDiagEventId, Mode, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.InitDiagMsg, true), uiMaxTimeout);
            }
            return r;
        }

        public int ExitDiagMsg(ref int wDiagEventId)
        {
            return ExitDiagMsg(ref wDiagEventId, Timeout);
        }

        public int ExitDiagMsg(ref int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                r = AGL4.ExitDiagMsg(((ConnectionHandle)connection).ConnNr, ref wDiagEventId, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.ExitDiagMsg, true), uiMaxTimeout);
            }
            return r;
        }

        public int GetDiagMsg(ref AGL4.S7_DIAG_MSG DiagMsg)
        {
            return GetDiagMsg(ref DiagMsg, Timeout);
        }

        public int GetDiagMsg(ref AGL4.S7_DIAG_MSG DiagMsg, int uiMaxTimeout)
        {
            int r;
            {
                // DiagMsg is a ref struct, so the native call fills the caller's own variable in
                // place.
                r = AGL4.GetDiagMsg(((ConnectionHandle)connection).ConnNr, ref DiagMsg, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.GetDiagMsg, true), uiMaxTimeout);
            }
            return r;
        }

        /// <summary>
        /// Keeps BlockMode as a bool and calls the bool overload of the full form.
        /// InitCyclicReadEx's short bool overload converts it instead.
        /// </summary>
        public int InitCyclicRead(int wDeviceId, bool BlockMode, ref AGL4.DATA_RW40[] DataSet, out int wDiagEventId)
        {
            return InitCyclicRead(wDeviceId, BlockMode, ref DataSet, out wDiagEventId, Timeout);
        }

        public int InitCyclicRead(int wDeviceId, bool BlockMode, ref AGL4.DATA_RW40[] DataSet, out int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                // DataSet is passed by ref, so the native side can replace the caller's array
                // reference as well as fill its elements. wDiagEventId is out and is always
                // assigned on return.
                r = AGL4.InitCyclicRead(((ConnectionHandle)connection).ConnNr, wDeviceId, BlockMode, ref DataSet, out wDiagEventId, uiMaxTimeout);
                // Cyclic-read setup is logged through AddCyclicEvent, which keeps it apart from
                // the message-event log.
                AddCyclicEvent(new ApiCallRecord(r, FunctionType.InitCyclicRead, true), uiMaxTimeout);
            }
            return r;
        }

        public int InitCyclicRead(int wDeviceId, int BlockMode, ref AGL4.DATA_RW40[] DataSet, out int wDiagEventId)
        {
            return InitCyclicRead(wDeviceId, BlockMode, ref DataSet, out wDiagEventId, Timeout);
        }

        /// <summary>
        /// Lets callers pass the block mode as a raw integer instead of a flag. It still logs under
        /// the same InitCyclicRead function type as the bool form.
        /// </summary>
        public int InitCyclicRead(int wDeviceId, int BlockMode, ref AGL4.DATA_RW40[] DataSet, out int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                r = AGL4.InitCyclicRead(((ConnectionHandle)connection).ConnNr, wDeviceId, BlockMode, ref DataSet, out wDiagEventId, uiMaxTimeout);
                AddCyclicEvent(new ApiCallRecord(r, FunctionType.InitCyclicRead, true), uiMaxTimeout);
            }
            return r;
        }

        public int InitCyclicReadEx(int wDeviceId, bool BlockMode, ref AGL4.DATA_RW40[] DataSet, out int wDiagEventId)
        {
            // The flag is turned into an integer before forwarding, so BlockMode true calls the
            // int overload with 1 and false calls it with 0. The bool full form with a timeout is
            // not reached from here.
            return InitCyclicReadEx(wDeviceId, BlockMode ? 1 : 0, ref DataSet, out wDiagEventId, Timeout);
        }

        public int InitCyclicReadEx(int wDeviceId, bool BlockMode, ref AGL4.DATA_RW40[] DataSet, out int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                // Here the bool goes straight to AGL4.InitCyclicReadEx, unlike the short bool
                // overload, which routes through the int form.
                r = AGL4.InitCyclicReadEx(((ConnectionHandle)connection).ConnNr, wDeviceId, BlockMode, ref DataSet, out wDiagEventId, uiMaxTimeout);
                AddCyclicEvent(new ApiCallRecord(r, FunctionType.InitCyclicReadEx, true), uiMaxTimeout);
            }
            return r;
        }

        public int InitCyclicReadEx(int wDeviceId, int BlockMode, ref AGL4.DATA_RW40[] DataSet, out int wDiagEventId)
        {
            return InitCyclicReadEx(wDeviceId, BlockMode, ref DataSet, out wDiagEventId, Timeout);
        }

        public int InitCyclicReadEx(int wDeviceId, int BlockMode, ref AGL4.DATA_RW40[] DataSet, out int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                r = AGL4.InitCyclicReadEx(((ConnectionHandle)connection).ConnNr, wDeviceId, BlockMode, ref DataSet, out wDiagEventId, uiMaxTimeout);
                AddCyclicEvent(new ApiCallRecord(r, FunctionType.InitCyclicReadEx, true), uiMaxTimeout);
            }
            return r;
        }

        public int StartCyclicRead(int wDeviceId)
        {
            return StartCyclicRead(wDeviceId, Timeout);
        }

        public int StartCyclicRead(int wDeviceId, int uiMaxTimeout)
        {
            int r;
            {
                // The start and stop calls take only the device id, so the set of read entries is
                // whatever the earlier Init call registered.
                r = AGL4.StartCyclicRead(((ConnectionHandle)connection).ConnNr, wDeviceId, uiMaxTimeout);
                AddCyclicEvent(new ApiCallRecord(r, FunctionType.StartCyclicRead, true), uiMaxTimeout);
            }
            return r;
        }

        public int StopCyclicRead(int wDeviceId)
        {
            return StopCyclicRead(wDeviceId, Timeout);
        }

        public int StopCyclicRead(int wDeviceId, int uiMaxTimeout)
        {
            int r;
            {
                r = AGL4.StopCyclicRead(((ConnectionHandle)connection).ConnNr, wDeviceId, uiMaxTimeout);
                AddCyclicEvent(new ApiCallRecord(r, FunctionType.StopCyclicRead, true), uiMaxTimeout);
            }
            return r;
        }

        public int ExitCyclicRead(int wDeviceId)
        {
            return ExitCyclicRead(wDeviceId, Timeout);
        }

        public int ExitCyclicRead(int wDeviceId, int uiMaxTimeout)
        {
            int r;
            {
                // wDeviceId selects which cyclic-read registration is torn down on this
                // connection.
                r = AGL4.ExitCyclicRead(((ConnectionHandle)connection).ConnNr, wDeviceId, uiMaxTimeout);
                AddCyclicEvent(new ApiCallRecord(r, FunctionType.ExitCyclicRead, true), uiMaxTimeout);
            }
            return r;

        }

        /// <summary>
        /// max_wait_time is passed on unchanged, and only uiMaxTimeout is filled from Timeout, so
        /// the two waits stay separate values.
        /// </summary>
        public int GetCyclicRead(ref AGL4.DATA_RW40[] DataSet, int max_wait_time)
        {
            return GetCyclicRead(ref DataSet, max_wait_time, Timeout);
        }

        public int GetCyclicRead(ref AGL4.DATA_RW40[] DataSet, int max_wait_time, int uiMaxTimeout)
        {
            int r;
            {
                r = AGL4.GetCyclicRead(((ConnectionHandle)connection).ConnNr, ref DataSet, max_wait_time, uiMaxTimeout);
                // The log records uiMaxTimeout, not max_wait_time, so the logged timeout can
                // differ from the wait handed to the read.
                AddCyclicEvent(new ApiCallRecord(r, FunctionType.GetCyclicRead, true), uiMaxTimeout);
            }
            return r;
        }

        public int GetCyclicReadEx(ref AGL4.DATA_RW40[] DataSet, int max_wait_time)
        {
            return GetCyclicReadEx(ref DataSet, max_wait_time, Timeout);
        }

        public int GetCyclicReadEx(ref AGL4.DATA_RW40[] DataSet, int max_wait_time, int uiMaxTimeout)
        {
            int r;
            {
                // Uses the same argument layout and logging as GetCyclicRead, but with the Ex
                // native function and the GetCyclicReadEx function type.
                r = AGL4.GetCyclicReadEx(((ConnectionHandle)connection).ConnNr, ref DataSet, max_wait_time, uiMaxTimeout);
                AddCyclicEvent(new ApiCallRecord(r, FunctionType.GetCyclicReadEx, true), uiMaxTimeout);
            }
            return r;
        }

        public int InitScanMsg(ref int wDiagEventId)
        {
            return InitScanMsg(ref wDiagEventId, Timeout);
        }

        public int InitScanMsg(ref int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                // Scan-message setup is logged as a message event, not as a cyclic one, even
                // though it starts a recurring notification.
                r = AGL4.InitScanMsg(((ConnectionHandle)connection).ConnNr, ref wDiagEventId, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.InitScanMsg, true), uiMaxTimeout);
            }
            return r;
        }

        public int ExitScanMsg(ref int wDiagEventId)
        {
            return ExitScanMsg(ref wDiagEventId, Timeout);
        }

        public int ExitScanMsg(ref int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                r = AGL4.ExitScanMsg(((ConnectionHandle)connection).ConnNr, ref wDiagEventId, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.ExitScanMsg, true), uiMaxTimeout);
            }
            return r;
        }

        public int GetScanMsg(ref AGL4.S7_SCAN ScanMsg)
        {
            return GetScanMsg(ref ScanMsg, Timeout);
        }

        public int GetScanMsg(ref AGL4.S7_SCAN ScanMsg, int uiMaxTimeout)
        {
            int r;
            {
                // ScanMsg is filled in place through the ref struct. The caller reads the result
                // from its own variable once the return code is checked.
                r = AGL4.GetScanMsg(((ConnectionHandle)connection).ConnNr, ref ScanMsg, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.GetScanMsg, true), uiMaxTimeout);
            }
            return r;
        }

        public int HasAckTriggeredMsg(out int wDiagEventId)
        {
            return HasAckTriggeredMsg(out wDiagEventId, Timeout);
        }

        public int HasAckTriggeredMsg(out int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                // wDiagEventId is out here rather than ref, so the caller's incoming value is not
                // passed in. The native call must assign it.
                r = AGL4.HasAckTriggeredMsg(((ConnectionHandle)connection).ConnNr, out wDiagEventId, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.HasAckTriggeredMsg, true), uiMaxTimeout);
            }
            return r;
        }

        public int InitAlarmMsg(ref int wDiagEventId)
        {
            return InitAlarmMsg(ref wDiagEventId, Timeout);
        }

        public int InitAlarmMsg(ref int wDiagEventId, int uiMaxTimeout)
        {
            int r;
            {
                // Alarm-message registration takes the same ref id and timeout shape as the
                // operating-state and scan Init calls.
                r = AGL4.InitAlarmMsg(((ConnectionHandle)connection).ConnNr, ref wDiagEventId, uiMaxTimeout);
                AddMessageEvent(new ApiCallRecord(r, FunctionType.InitAlarmMsg, true), uiMaxTimeout);
            }
            return r;
        }

        /// <summary>
        /// Fills the timeout from Timeout and forwards to the two-argument ExitAlarmMsg overload.
        /// </summary>
        public int ExitAlarmMsg(ref int wDiagEventId)
        {
            return ExitAlarmMsg(ref wDiagEventId, Timeout);
        }
    }
}
