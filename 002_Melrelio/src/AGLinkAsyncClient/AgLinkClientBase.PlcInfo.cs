/*
 * Exposes PLC start, clock, identity, protection, password, diagnostic-buffer and block-count
 * operations of the session as thin wrappers over the static Melrelio.AGLink.AGL4 functions. Each
 * connected call casts the shared connectionHandle field to ConnectionHandle and passes its
 * ConnNr, so a handle of that type must be in place first. Whenever the library is called with a
 * connection, its return code is returned unchanged and also wrapped in an ApiCallRecord with a
 * FunctionType, then handed to AddErrorMessage with the timeout used. Most operations come in
 * pairs: the overload without a timeout forwards to the other with the instance's Timeout.
 */
using System;
using System.Threading;

namespace AGLinkAsyncClient {
    internal abstract partial class AgLinkClientBase:ClientCore.ConnectionBase, Melrelio.AGLink.IAGLink4,IDisposable, Contracts.IPlcSession {

        /// <summary>
        /// Unlike most operations here, HPLCStart has no overload that fills in Timeout, so callers
        /// always pass a timeout. The do/while(false) block runs its body exactly once and adds no
        /// retry.
        /// </summary>
        public int HPLCStart(int deviceType, int timeout) {
            int iRetVal = 0; do {
                // If connectionHandle is null or not a ConnectionHandle, this line throws before
                // the library is reached, so no code is returned or recorded.
                iRetVal = Melrelio.AGLink.AGL4.HPLCStart(((ConnectionHandle)connectionHandle).ConnNr, deviceType, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.HPLCStart, true), timeout);
            } while (false); return iRetVal;
        }
        /// <summary>
        /// Forwards with the instance's Timeout, so changing Timeout changes the wait for every
        /// forwarding overload in this class.
        /// </summary>
        public int HPLCColdStart(int deviceType) { return HPLCColdStart(deviceType, Timeout); }
        public int HPLCColdStart(int deviceType, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.HPLCColdStart(((ConnectionHandle)connectionHandle).ConnNr, deviceType, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.HPLCColdStart, true), timeout);
            } while (false); return iRetVal;
        }
        public int GetPLCClock(ref Melrelio.AGLink.AGL4.TOD tod) { return GetPLCClock(ref tod, Timeout); }
        /// <summary>
        /// tod is passed by ref, so the library works on the caller's TOD value directly rather
        /// than returning a new one.
        /// </summary>
        public int GetPLCClock(ref Melrelio.AGLink.AGL4.TOD tod, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.GetPLCClock(((ConnectionHandle)connectionHandle).ConnNr, ref tod, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.GetPLCClock, true), timeout);
            } while (false); return iRetVal;
        }
        public int SetPLCClock(ref Melrelio.AGLink.AGL4.TOD tod) { return SetPLCClock(ref tod, Timeout); }

        /// <summary>
        /// The TOD is passed by ref here too, matching the library signature used by GetPLCClock.
        /// </summary>
        public int SetPLCClock(ref Melrelio.AGLink.AGL4.TOD tod, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.SetPLCClock(((ConnectionHandle)connectionHandle).ConnNr, ref tod, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.SetPLCClock, true), timeout);
            } while (false); return iRetVal;
        }
        public int SyncPLCClock() { return SyncPLCClock(Timeout); }
        /// <summary>
        /// Needs only the connection and the timeout; no clock value is supplied by the caller.
        /// </summary>
        public int SyncPLCClock(int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.SyncPLCClock(((ConnectionHandle)connectionHandle).ConnNr, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.SyncPLCClock, true), timeout);
            } while (false); return iRetVal;
        }

        public int ReadMLFBNr(out string cMachineType) { return ReadMLFBNr(out cMachineType, Timeout); }
        /// <summary>
        /// The call is recorded as FunctionType.ReadMLFB, not ReadMLFBNr, so records do not carry
        /// this method's exact name.
        /// </summary>
        public int ReadMLFBNr(out string cMachineType, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.ReadMLFBNr(((ConnectionHandle)connectionHandle).ConnNr, out cMachineType, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadMLFB, true), timeout);
            } while (false); return iRetVal;
        }
        public int ReadMLFBNrEx(out string cMachineType, out ushort usType, out ushort usVersion) { return ReadMLFBNrEx(out cMachineType, out usType, out usVersion, Timeout); }
        /// <summary>
        /// Recorded as FunctionType.ReadMLFBEx; cMachineType, usType and usVersion are all out
        /// parameters filled by the library.
        /// </summary>
        public int ReadMLFBNrEx(out string cMachineType, out ushort usType, out ushort usVersion, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.ReadMLFBNrEx(((ConnectionHandle)connectionHandle).ConnNr, out cMachineType, out usType, out usVersion, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadMLFBEx, true), timeout);
            } while (false); return iRetVal;
        }
        public int ReadPLCInfo(ref Melrelio.AGLink.AGL4.PLCINFO plcInfo) { return ReadPLCInfo(ref plcInfo, Timeout); }
        /// <summary>
        /// plcInfo is passed by ref into the library and comes back through the same variable.
        /// </summary>
        public int ReadPLCInfo(ref Melrelio.AGLink.AGL4.PLCINFO plcInfo, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.ReadPLCInfo(((ConnectionHandle)connectionHandle).ConnNr, ref plcInfo, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadPLCInfo, true), timeout);
            } while (false); return iRetVal;
        }
        public int ReadCycleTime(ref Melrelio.AGLink.AGL4.CYCLETIME cycleTime) { return ReadCycleTime(ref cycleTime, Timeout); }
        /// <summary>
        /// cycleTime is passed by ref, following the same pattern as the other struct readers.
        /// </summary>
        public int ReadCycleTime(ref Melrelio.AGLink.AGL4.CYCLETIME cycleTime, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.ReadCycleTime(((ConnectionHandle)connectionHandle).ConnNr, ref cycleTime, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadCycleTime, true), timeout);
            } while (false); return iRetVal;
        }
        public int ReadProtLevel(ref Melrelio.AGLink.AGL4.PROTLEVEL protLevel) { return ReadProtLevel(ref protLevel, Timeout); }
        /// <summary>
        /// protLevel is passed by ref and recorded as FunctionType.ReadProtLevel.
        /// </summary>
        public int ReadProtLevel(ref Melrelio.AGLink.AGL4.PROTLEVEL protLevel, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.ReadProtLevel(((ConnectionHandle)connectionHandle).ConnNr, ref protLevel, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadProtLevel, true), timeout);
            } while (false); return iRetVal;
        }
        public int ReadS7Ident(string[] cIdent) { return ReadS7Ident(cIdent, Timeout); }
        /// <summary>
        /// Unlike the struct readers, cIdent is passed without ref, so the library can work with
        /// the caller's array but cannot replace it.
        /// </summary>
        public int ReadS7Ident(string[] cIdent, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.ReadS7Ident(((ConnectionHandle)connectionHandle).ConnNr, cIdent, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadS7Ident, true), timeout);
            } while (false); return iRetVal;
        }
        public int ReadS7LED(ref Melrelio.AGLink.AGL4.S7_LED s7Led) { return ReadS7LED(ref s7Led, Timeout); }
        /// <summary>
        /// s7Led is passed by ref and recorded under FunctionType.ReadS7LED.
        /// </summary>
        public int ReadS7LED(ref Melrelio.AGLink.AGL4.S7_LED s7Led, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.ReadS7LED(((ConnectionHandle)connectionHandle).ConnNr, ref s7Led, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadS7LED, true), timeout);
            } while (false); return iRetVal;
        }

        public int GetExtModuleInfo(ref Melrelio.AGLink.AGL4.EXT_MODULE_INFO extModInfo) { return GetExtModuleInfo(ref extModInfo, Timeout); }
        /// <summary>
        /// The parameter is spelled timeOut here, but it is used the same way as timeout elsewhere:
        /// passed to the library and recorded.
        /// </summary>
        public int GetExtModuleInfo(ref Melrelio.AGLink.AGL4.EXT_MODULE_INFO extModInfo, int timeOut) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.GetExtModuleInfo(((ConnectionHandle)connectionHandle).ConnNr, ref extModInfo, timeOut); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.GetExtModuleInfo, true), timeOut);
            } while (false); return iRetVal;
        }

        public int ReadSzl(int index, int num, ref byte[] szl, out int length) { return ReadSzl(index, num, ref szl, out length, Timeout); }
        /// <summary>
        /// Written without the do/while wrapper but keeps the same order: library call first, then
        /// the record. index and num are passed through unchecked.
        /// </summary>
        public int ReadSzl(int index, int num, ref byte[] szl, out int length, int timeout) {
            int iRetVal = 0;
            iRetVal = Melrelio.AGLink.AGL4.ReadSzl(((ConnectionHandle)connectionHandle).ConnNr, index, num, ref szl, out length, timeout);
            AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadSzl, true), timeout);
            return iRetVal;
        }
        public int IsPasswordReq(ref int nPasswordReq) { return IsPasswordReq(ref nPasswordReq, Timeout); }
        /// <summary>
        /// nPasswordReq is passed by ref and its value after the call comes from the library.
        /// </summary>
        public int IsPasswordReq(ref int nPasswordReq, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.IsPasswordReq(((ConnectionHandle)connectionHandle).ConnNr, ref nPasswordReq, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.IsPasswordReq, true), timeout);
            } while (false); return iRetVal;
        }
        public int SetPassword(string cPassword) { return SetPassword(cPassword, Timeout); }
        /// <summary>
        /// cPassword goes to the library as given, with no null or empty check in this method.
        /// </summary>
        public int SetPassword(string cPassword, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.SetPassword(((ConnectionHandle)connectionHandle).ConnNr, cPassword, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.SetPassword, true), timeout);
            } while (false); return iRetVal;
        }
        public int UnSetPassword() { return UnSetPassword(Timeout); }
        /// <summary>
        /// Takes no password; only the connection and the timeout reach the library.
        /// </summary>
        public int UnSetPassword(int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.UnSetPassword(((ConnectionHandle)connectionHandle).ConnNr, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.UnSetPassword, true), timeout);
            } while (false); return iRetVal;
        }
        public int ReadDiagBufferEntrys(out int nEntrys) { return ReadDiagBufferEntrys(out nEntrys, Timeout); }
        /// <summary>
        /// The count returned here can size the buffer for ReadDiagBuffer: 5 entries need 5 * 20 +
        /// 8 = 108 bytes.
        /// </summary>
        public int ReadDiagBufferEntrys(out int nEntrys, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.ReadDiagBufferEntrys(((ConnectionHandle)connectionHandle).ConnNr, out nEntrys, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadDiagBufferEntrys, true), timeout);
            } while (false); return iRetVal;
        }
        public int ReadDiagBuffer(ref int nEntrys, ref byte[] bData) { return ReadDiagBuffer(ref nEntrys, ref bData, Timeout); }
        /// <summary>
        /// nEntrys is read for the size check before the library call and is then passed by ref. A
        /// null bData throws on its Length before any call is made.
        /// </summary>
        public int ReadDiagBuffer(ref int nEntrys, ref byte[] bData, int timeout) {
            int iRetVal = 0;
            do {
                // The buffer must hold 8 bytes plus 20 per requested entry; e.g. 10 entries need
                // 208 bytes. If it is shorter, AGL40_PARAMETER_ERROR is returned and the library is never
                // called, so nothing is recorded for this call.
                if (bData.Length < nEntrys * 20 + 8) { iRetVal = Melrelio.AGLink.AGL4.AGL40_PARAMETER_ERROR; break; }
                // Reached only after the size check passes, so every recorded ReadDiagBuffer call
                // had a large enough buffer.
                iRetVal = Melrelio.AGLink.AGL4.ReadDiagBuffer(((ConnectionHandle)connectionHandle).ConnNr, ref nEntrys, ref bData, timeout);
                AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadDiagBuffer, true), timeout);
            } while (false);
            return iRetVal;
        }
        /// <summary>
        /// Uses neither the connection nor a timeout, works only on the caller's bData and nIndex,
        /// and is the only operation here whose result is not passed to AddErrorMessage.
        /// </summary>
        public int GetDiagBufferEntry(int nIndex, ref byte[] bData, out string cText) {
            //Funktion Aufruf
            int iRetVal = Melrelio.AGLink.AGL4.GetDiagBufferEntry(nIndex, ref bData, out cText);
            return iRetVal;
        }
        public int ReadDBCount(out int nCount) { return ReadDBCount(out nCount, Timeout); }
        /// <summary>
        /// nCount is an out parameter assigned through the library call and recorded as
        /// FunctionType.ReadDBCount.
        /// </summary>
        public int ReadDBCount(out int nCount, int timeout) {
            int iRetVal = 0; do {
                iRetVal = Melrelio.AGLink.AGL4.ReadDBCount(((ConnectionHandle)connectionHandle).ConnNr, out nCount, timeout); AddErrorMessage(new ApiCallRecord(iRetVal, Melrelio.AGLink.FunctionType.ReadDBCount, true), timeout);
            } while (false); return iRetVal;
        }
        /// <summary>
        /// Forwards with the instance's Timeout; DBList is passed without ref, so the caller's
        /// array itself is handed on.
        /// </summary>
        public int ReadDBList(ref int nCount, ushort[] DBList) { return ReadDBList(ref nCount, DBList, Timeout); }
    }
}
