/*
 * Wraps the AGL4 alarm-message, alarm-send and NCK data functions for one open connection. Each
 * overload that takes a timeout passes the connection number from _connection.get_ConnNr() to the
 * matching AGL4 function. It then hands the result code, a FunctionType tag and the timeout to
 * ReportCall, and returns the code as AGL4 gave it. Each overload without a timeout forwards the
 * Timeout property. GetPlcType and HasFunction instead query by device number and are not
 * reported. For cyclic NCK reads, the handle that NCK_InitCyclicReadEx writes out is the value the
 * start, stop, get and exit calls take.
 */
using Melrelio.AGLink;
using Ppn1IkAVESjJwNonfB9D;
using System;

namespace AGLinkAsyncClient
{
    #region  BOAGL
    abstract partial class AgLinkClientBase : ClientCore.ConnectionBase, IAGLink4, IDisposable, Contracts.IPlcSession
    {
        /// <summary>
        /// Unlike the other message calls, this one has no overload that fills in the Timeout
        /// property. value is passed by ref so that AGL4 can write back into the caller's variable.
        /// </summary>
        public int ExitAlarmMsg(ref int value, int timeout)
        {
            // The connection number is read from _connection on every call rather than stored, so
            // the value current at call time is used.
            int result = AGL4.ExitAlarmMsg(_connection.get_ConnNr(), ref value, timeout);
            // The record is built from the raw result before returning, so reporting sees every
            // outcome, success or error code alike.
            ReportCall(new ApiCallRecord(result, FunctionType.ExitAlarmMsg, true), timeout);
            return result;
        }
        /// <summary>
        /// Timeout is read when this overload runs, so a later change to the property affects
        /// subsequent calls.
        /// </summary>
        public int GetAlarmMsg(ref AGL4.S7_ALARM alarm)
        {
            return GetAlarmMsg(ref alarm, Timeout);
        }
        public int GetAlarmMsg(ref AGL4.S7_ALARM alarm, int timeout)
        {
            int result = AGL4.GetAlarmMsg(_connection.get_ConnNr(), ref alarm, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.GetAlarmMsg, true), timeout);
            return result;
        }
        /// <summary>
        /// Both the array and count are by ref, so AGL4 may replace the caller's array reference
        /// and update count.
        /// </summary>
        public int ReadOpenMsg(ref AGL4.S7_OPEN_MSG_STATE[] states, ref int count, int msgKind)
        {
            return ReadOpenMsg(ref states, ref count, msgKind, Timeout);
        }
        public int ReadOpenMsg(ref AGL4.S7_OPEN_MSG_STATE[] states, ref int count, int msgKind, int timeout)
        {
            int result = AGL4.ReadOpenMsg(_connection.get_ConnNr(), ref states, ref count, msgKind, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.ReadOpenMsg, true), timeout);
            return result;
        }
        public int GetMsgStateChange(ref AGL4.S7_RCV_MSG_STATE state)
        {
            return GetMsgStateChange(ref state, Timeout);
        }
        /// <summary>
        /// state is filled in place through the ref parameter, and the code is returned after
        /// reporting.
        /// </summary>
        public int GetMsgStateChange(ref AGL4.S7_RCV_MSG_STATE state, int timeout)
        {
            int result = AGL4.GetMsgStateChange(_connection.get_ConnNr(), ref state, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.GetMsgStateChange, true), timeout);
            return result;
        }
        /// <summary>
        /// count is passed by value and is not checked here against states.Length; AGL4 receives
        /// both unchanged.
        /// </summary>
        public int AckMsg(ref AGL4.S7_CHANGE_MSG_STATE[] states, int count)
        {
            return AckMsg(ref states, count, Timeout);
        }
        public int AckMsg(ref AGL4.S7_CHANGE_MSG_STATE[] states, int count, int timeout)
        {
            int result = AGL4.AckMsg(_connection.get_ConnNr(), ref states, count, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.AckMsg, true), timeout);
            return result;
        }
        /// <summary>
        /// Same shape as AckMsg: the array by ref, count by value, and Timeout as the default.
        /// </summary>
        public int LockMsg(ref AGL4.S7_CHANGE_MSG_STATE[] states, int count)
        {
            return LockMsg(ref states, count, Timeout);
        }
        public int LockMsg(ref AGL4.S7_CHANGE_MSG_STATE[] states, int count, int timeout)
        {
            int result = AGL4.LockMsg(_connection.get_ConnNr(), ref states, count, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.LockMsg, true), timeout);
            return result;
        }
        public int UnlockMsg(ref AGL4.S7_CHANGE_MSG_STATE[] states, int count)
        {
            return UnlockMsg(ref states, count, Timeout);
        }
        public int UnlockMsg(ref AGL4.S7_CHANGE_MSG_STATE[] states, int count, int timeout)
        {
            int result = AGL4.UnlockMsg(_connection.get_ConnNr(), ref states, count, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.UnlockMsg, true), timeout);
            return result;
        }
        /// <summary>
        /// Here count is by ref, unlike ExitARSend, so AGL4 can report back a count through the
        /// caller's variable.
        /// </summary>
        public int InitARSend(ref AGL4.S7_CHANGE_MSG_STATE[] states, ref int count)
        {
            return InitARSend(ref states, ref count, Timeout);
        }
        public int InitARSend(ref AGL4.S7_CHANGE_MSG_STATE[] states, ref int count, int timeout)
        {
            int result = AGL4.InitARSend(_connection.get_ConnNr(), ref states, ref count, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.InitARSend, true), timeout);
            return result;
        }
        public int ExitARSend(ref AGL4.S7_CHANGE_MSG_STATE[] states, int count)
        {
            return ExitARSend(ref states, count, Timeout);
        }
        public int ExitARSend(ref AGL4.S7_CHANGE_MSG_STATE[] states, int count, int timeout)
        {
            int result = AGL4.ExitARSend(_connection.get_ConnNr(), ref states, count, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.ExitARSend, true), timeout);
            return result;
        }
        /// <summary>
        /// buffer and length are both by ref, so the caller's array reference and length variable
        /// may be changed by AGL4.
        /// </summary>
        public int GetARSend(ref byte[] buffer, ref int length)
        {
            return GetARSend(ref buffer, ref length, Timeout);
        }
        public int GetARSend(ref byte[] buffer, ref int length, int timeout)
        {
            int result = AGL4.GetARSend(_connection.get_ConnNr(), ref buffer, ref length, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.GetARSend, true), timeout);
            return result;
        }
        /// <summary>
        /// Uses _connection.DevNr instead of the connection number, takes no timeout and calls no
        /// ReportCall, so these queries leave no record in the reported calls.
        /// </summary>
        public int GetPlcType(int plcNr)
        {
            return AGL4.GetPLCType(_connection.DevNr, plcNr);
        }
        /// <summary>
        /// The int returned by AGL4.HasFunc is passed straight back without interpretation.
        /// </summary>
        public int HasFunction(int plcNr, int function)
        {
            return AGL4.HasFunc(_connection.DevNr, plcNr, function);
        }
        /// <summary>
        /// items is by ref so the read results can come back in the caller's array.
        /// </summary>
        public int NCK_ReadMixEx(ref AGL4.NckDataRW[] items)
        {
            return NCK_ReadMixEx(ref items, Timeout);
        }
        public int NCK_ReadMixEx(ref AGL4.NckDataRW[] items, int timeout)
        {
            int result = AGL4.NCK_ReadMixEx(_connection.get_ConnNr(), ref items, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.NCK_ReadMixEx, true), timeout);
            return result;
        }
        public int NCK_WriteMixEx(ref AGL4.NckDataRW[] items)
        {
            return NCK_WriteMixEx(ref items, Timeout);
        }
        /// <summary>
        /// Writes go through the same NckDataRW array type as reads. The array is by ref here as
        /// well.
        /// </summary>
        public int NCK_WriteMixEx(ref AGL4.NckDataRW[] items, int timeout)
        {
            int result = AGL4.NCK_WriteMixEx(_connection.get_ConnNr(), ref items, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.NCK_WriteMixEx, true), timeout);
            return result;
        }
        public int NCK_CheckVarSize(ref AGL4.NckDataRW[] items)
        {
            return NCK_CheckVarSize(ref items, Timeout);
        }
        /// <summary>
        /// Reported under its own FunctionType, like every other timed NCK call.
        /// </summary>
        public int NCK_CheckVarSize(ref AGL4.NckDataRW[] items, int timeout)
        {
            int result = AGL4.NCK_CheckVarSize(_connection.get_ConnNr(), ref items, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.NCK_CheckVarSize, true), timeout);
            return result;
        }
        /// <summary>
        /// handle is an out parameter, so the timeout overload must assign it before returning. It
        /// is the value later cyclic calls take.
        /// </summary>
        public int NCK_InitCyclicReadEx(int cycleTime, bool onlyChanged, ref AGL4.NckDataRW[] items, out int handle)
        {
            return NCK_InitCyclicReadEx(cycleTime, onlyChanged, ref items, out handle, Timeout);
        }
        public int NCK_InitCyclicReadEx(int cycleTime, bool onlyChanged, ref AGL4.NckDataRW[] items, out int handle, int timeout)
        {
            // cycleTime and onlyChanged are forwarded unchanged; no range check is made on
            // cycleTime here.
            int result = AGL4.NCK_InitCyclicReadEx(_connection.get_ConnNr(), cycleTime, onlyChanged, ref items, out handle, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.NCK_InitCyclicReadEx, true), timeout);
            return result;
        }
        /// <summary>
        /// handle is expected to be one written out by NCK_InitCyclicReadEx.
        /// </summary>
        public int NCK_StartCyclicRead(int handle)
        {
            return NCK_StartCyclicRead(handle, Timeout);
        }
        public int NCK_StartCyclicRead(int handle, int timeout)
        {
            int result = AGL4.NCK_StartCyclicRead(_connection.get_ConnNr(), handle, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.NCK_StartCyclicRead, true), timeout);
            return result;
        }
        public int NCK_StopCyclicRead(int handle)
        {
            return NCK_StopCyclicRead(handle, Timeout);
        }
        /// <summary>
        /// Stop and exit are separate calls, each reported with its own FunctionType.
        /// </summary>
        public int NCK_StopCyclicRead(int handle, int timeout)
        {
            int result = AGL4.NCK_StopCyclicRead(_connection.get_ConnNr(), handle, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.NCK_StopCyclicRead, true), timeout);
            return result;
        }
        public int NCK_ExitCyclicRead(int handle)
        {
            return NCK_ExitCyclicRead(handle, Timeout);
        }
        public int NCK_ExitCyclicRead(int handle, int timeout)
        {
            int result = AGL4.NCK_ExitCyclicRead(_connection.get_ConnNr(), handle, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.NCK_ExitCyclicRead, true), timeout);
            return result;
        }
        /// <summary>
        /// Parameter order is items then handle, the same order used in the AGL4 call below.
        /// </summary>
        public int NCK_GetCyclicReadEx(ref AGL4.NckDataRW[] items, int handle)
        {
            return NCK_GetCyclicReadEx(ref items, handle, Timeout);
        }
        public int NCK_GetCyclicReadEx(ref AGL4.NckDataRW[] items, int handle, int timeout)
        {
            int result = AGL4.NCK_GetCyclicReadEx(_connection.get_ConnNr(), ref items, handle, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.NCK_GetCyclicReadEx, true), timeout);
            return result;
        }
        /// <summary>
        /// Neither parameters nor piName is by ref, so nothing is written back to the caller.
        /// </summary>
        public int NCK_PI_StartAll(byte[] parameters, string piName)
        {
            return NCK_PI_StartAll(parameters, piName, Timeout);
        }
        public int NCK_PI_StartAll(byte[] parameters, string piName, int timeout)
        {
            int result = AGL4.NCK_PI_StartAll(_connection.get_ConnNr(), parameters, piName, timeout);
            ReportCall(new ApiCallRecord(result, FunctionType.NCK_PI_StartAll, true), timeout);
            return result;
        }
        /// <summary>
        /// Forwards value and name together with the Timeout property to the overload that takes a
        /// timeout.
        /// </summary>
        public int NCK_PI_EXTERN(int value, string name)
        {
            return NCK_PI_EXTERN(value, name, Timeout);
        }
    }
    #endregion
}
