/*
 * Forwards each NCK_PI_* operation to the matching static AGL4 method on the current connection.
 * Each timed overload reads the connection number from the shared conn object, calls AGL4 with its
 * arguments and the timeout, and passes the raw result code to CheckErrorThrowException inside an
 * ApiCallRecord tagged with that operation's FunctionType. It then hands the same code back
 * unchanged. The overloads without a timeout only forward to their timed twin, using the class's
 * Timeout member, so that member sets the default for every untimed call here. No state is kept in
 * this file beyond what conn and Timeout already hold for the rest of the partial class.
 */
using ClientCore;
using Melrelio.AGLink;
using Contracts;
using Ppn1IkAVESjJwNonfB9D;
using System;

namespace AGLinkAsyncClient
{
    abstract partial class AgLinkClientBase : ConnectionBase, IAGLink4, IDisposable, IPlcSession
    {
        // ============================================================
        // NCK_PI_EXTERN
        // ============================================================

        public int NCK_PI_EXTERN(int Function, string Parameter, int Timeout)
        {
            // The zero is overwritten at once by the AGL4 result, so it can never reach the caller
            // or the error check.
            int ret = 0;

            // conn.get_ConnNr() is read on every call, so the request goes to whatever connection
            // conn holds at that moment. Unlike the other operations here, NCK_PI_EXTERN has no
            // untimed overload, so callers must always pass a timeout.
            ret = AGL4.NCK_PI_EXTERN(conn.get_ConnNr(), Function, Parameter, Timeout);

            // The result code is returned only if CheckErrorThrowException returns normally. If
            // that call throws, the caller gets the exception instead of the code.
            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_EXTERN, true), Timeout);
            return ret;
        }

        // ============================================================
        // NCK_PI_EXTMOD
        // ============================================================

        public int NCK_PI_EXTMOD(int Function, string Modul)
        {
            // With the member Timeout at, say, 5000, NCK_PI_EXTMOD(1, "m") becomes
            // NCK_PI_EXTMOD(1, "m", 5000). That same 5000 then goes to both AGL4 and the error
            // check.
            return NCK_PI_EXTMOD(Function, Modul, Timeout);
        }

        /// <summary>
        /// Inside this body the Timeout parameter hides the class member of the same name, so only
        /// the caller's value is used.
        /// </summary>
        public int NCK_PI_EXTMOD(int Function, string Modul, int Timeout)
        {
            int ret = 0;

            ret = AGL4.NCK_PI_EXTMOD(conn.get_ConnNr(), Function, Modul, Timeout);

            // The FunctionType tag is what identifies the operation in the record. A copied block
            // that keeps the wrong tag would report its errors under another function's name.
            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_EXTMOD, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_SELECT
        // ============================================================

        public int NCK_PI_SELECT(int channel, string szBuffer)
        {
            // szBuffer is passed to AGL4 exactly as given. No null or empty check happens in this
            // wrapper.
            return NCK_PI_SELECT(channel, szBuffer, Timeout);
        }

        public int NCK_PI_SELECT(int channel, string szBuffer, int Timeout)
        {
            int ret = 0;

            // channel is not range-checked here, so any int, including zero or a negative value,
            // reaches AGL4 as given.
            ret = AGL4.NCK_PI_SELECT(conn.get_ConnNr(), channel, szBuffer, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_SELECT, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_F_DELE
        // ============================================================

        public int NCK_PI_F_DELE(string FileToDelete)
        {
            // The file name is forwarded unchanged, with the member Timeout as the default wait.
            return NCK_PI_F_DELE(FileToDelete, Timeout);
        }

        public int NCK_PI_F_DELE(string FileToDelete, int Timeout)
        {
            int ret = 0;

            // Only the name and timeout travel with the connection number. Whether a path is
            // accepted is decided by AGL4, and its verdict comes back through ret.
            ret = AGL4.NCK_PI_F_DELE(conn.get_ConnNr(), FileToDelete, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_DELE, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_F_XFER
        // ============================================================

        public int NCK_PI_F_XFER(string FileToCopy)
        {
            return NCK_PI_F_XFER(FileToCopy, Timeout);
        }

        public int NCK_PI_F_XFER(string FileToCopy, int Timeout)
        {
            int ret = 0;

            // The single FileToCopy argument is all this wrapper sends besides the connection
            // number and timeout.
            ret = AGL4.NCK_PI_F_XFER(conn.get_ConnNr(), FileToCopy, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_XFER, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_F_PROT
        // ============================================================

        public int NCK_PI_F_PROT(string source, string flags)
        {
            return NCK_PI_F_PROT(source, flags, Timeout);
        }

        public int NCK_PI_F_PROT(string source, string flags, int Timeout)
        {
            int ret = 0;

            // source and flags go to AGL4 in that order, matching the parameter order of this
            // method.
            ret = AGL4.NCK_PI_F_PROT(conn.get_ConnNr(), source, flags, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_PROT, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_F_RENA - Rename file
        // ============================================================

        public int NCK_PI_F_RENA(string source, string destination)
        {
            return NCK_PI_F_RENA(source, destination, Timeout);
        }

        public int NCK_PI_F_RENA(string source, string destination, int Timeout)
        {
            int ret = 0;

            // source is passed before destination. Swapping the arguments at a call site would not
            // be caught by this wrapper.
            ret = AGL4.NCK_PI_F_RENA(conn.get_ConnNr(), source, destination, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_RENA, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_LOGIN / NCK_PI_LOGOUT
        // ============================================================

        public int NCK_PI_LOGIN(string szBuffer)
        {
            return NCK_PI_LOGIN(szBuffer, Timeout);
        }

        public int NCK_PI_LOGIN(string szBuffer, int Timeout)
        {
            // The variable is named differently from the other methods, but it follows the same
            // call, check and return steps.
            int i32Ret = 0;

            i32Ret = AGL4.NCK_PI_LOGIN(conn.get_ConnNr(), szBuffer, Timeout);

            CheckErrorThrowException(new ApiCallRecord(i32Ret, FunctionType.NCK_PI_LOGIN, true), Timeout);

            return i32Ret;
        }

        public int NCK_PI_LOGOUT()
        {
            return NCK_PI_LOGOUT(Timeout);
        }

        public int NCK_PI_LOGOUT(int Timeout)
        {
            // Here the result is assigned directly at declaration instead of after a zero default,
            // which behaves the same.
            int i32Ret = AGL4.NCK_PI_LOGOUT(conn.get_ConnNr(), Timeout);

            // Logout is checked like every other call here, so a failing logout surfaces through
            // CheckErrorThrowException rather than through a silent return value.
            CheckErrorThrowException(new ApiCallRecord(i32Ret, FunctionType.NCK_PI_LOGOUT, true), Timeout);

            return i32Ret;
        }

        // ============================================================
        // NCK_PI_F_OPEN
        // ============================================================

        public int NCK_PI_F_OPEN(string FileToOpen, string Parameter)
        {
            return NCK_PI_F_OPEN(FileToOpen, Parameter, Timeout);
        }

        public int NCK_PI_F_OPEN(string FileToOpen, string Parameter, int Timeout)
        {
            int ret = 0;

            // FileToOpen and Parameter are both forwarded as plain strings. Any handle or status
            // from the open reaches the caller only through the int result code.
            ret = AGL4.NCK_PI_F_OPEN(conn.get_ConnNr(), FileToOpen, Parameter, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_OPEN, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_F_OPER
        // ============================================================

        public int NCK_PI_F_OPER(string Path, string FindStr)
        {
            return NCK_PI_F_OPER(Path, FindStr, Timeout);
        }

        public int NCK_PI_F_OPER(string Path, string FindStr, int Timeout)
        {
            int ret = 0;

            // Path and FindStr go to AGL4 in that order. Nothing is returned besides the int code.
            ret = AGL4.NCK_PI_F_OPER(conn.get_ConnNr(), Path, FindStr, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_OPER, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_F_SEEK
        // ============================================================

        public int NCK_PI_F_SEEK(string Handle, AGL4.SeekMode SeekMode, int Pos, int Lines, string Mem, int Len)
        {
            return NCK_PI_F_SEEK(Handle, SeekMode, Pos, Lines, Mem, Len, Timeout);
        }

        public int NCK_PI_F_SEEK(string Handle, AGL4.SeekMode SeekMode, int Pos, int Lines, string Mem, int Len, int Timeout)
        {
            int ret = 0;

            // Mem and Len are passed by value with no ref or out modifier, so nothing AGL4 does
            // can flow back through them. The status code is the only output. SeekMode is the
            // typed AGL4.SeekMode enum here.
            ret = AGL4.NCK_PI_F_SEEK(conn.get_ConnNr(), Handle, SeekMode, Pos, Lines, Mem, Len, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_SEEK, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_F_CLOS
        // ============================================================

        public int NCK_PI_F_CLOS(string FileToClose)
        {
            return NCK_PI_F_CLOS(FileToClose, Timeout);
        }

        public int NCK_PI_F_CLOS(string FileToClose, int Timeout)
        {
            int ret = 0;

            // The string that identifies the file to close is forwarded unchanged.
            ret = AGL4.NCK_PI_F_CLOS(conn.get_ConnNr(), FileToClose, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_CLOS, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_F_COPY
        // ============================================================

        public int NCK_PI_F_COPY(int SeekMode, string ReadHandle, string WriteHandle)
        {
            return NCK_PI_F_COPY(SeekMode, ReadHandle, WriteHandle, Timeout);
        }

        public int NCK_PI_F_COPY(int SeekMode, string ReadHandle, string WriteHandle, int Timeout)
        {
            int ret = 0;

            // Here SeekMode is a plain int rather than the AGL4.SeekMode enum used by
            // NCK_PI_F_SEEK, so any integer is accepted and passed on without an enum conversion.
            ret = AGL4.NCK_PI_F_COPY(conn.get_ConnNr(), SeekMode, ReadHandle, WriteHandle, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_COPY, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_F_PROR
        // ============================================================

        public int NCK_PI_F_PROR(string source, string flags)
        {
            return NCK_PI_F_PROR(source, flags, Timeout);
        }

        public int NCK_PI_F_PROR(string source, string flags, int Timeout)
        {
            int ret = 0;

            // Same argument shape as NCK_PI_F_PROT, with source before flags, but it is tagged
            // NCK_PI_F_PROR so errors are attributed to this operation.
            ret = AGL4.NCK_PI_F_PROR(conn.get_ConnNr(), source, flags, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_F_PROR, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_CANCEL
        // ============================================================

        public int NCK_PI_CANCEL()
        {
            return NCK_PI_CANCEL(Timeout);
        }

        public int NCK_PI_CANCEL(int Timeout)
        {
            int ret = 0;

            // Cancel carries no operation arguments of its own, only the connection number and the
            // timeout.
            ret = AGL4.NCK_PI_CANCEL(conn.get_ConnNr(), Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_CANCEL, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_CRCEDN
        // ============================================================

        public int NCK_PI_CRCEDN(int x32Number, int flag, int n32CRCRoughness)
        {
            return NCK_PI_CRCEDN(x32Number, flag, n32CRCRoughness, Timeout);
        }

        public int NCK_PI_CRCEDN(int x32Number, int flag, int n32CRCRoughness, int Timeout)
        {
            int ret = 0;

            // The three integers are forwarded in declaration order, so x32Number, flag and
            // n32CRCRoughness must line up with AGL4's parameter order.
            ret = AGL4.NCK_PI_CRCEDN(conn.get_ConnNr(), x32Number, flag, n32CRCRoughness, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_CRCEDN, true), Timeout);

            return ret;
        }

        // ============================================================
        // NCK_PI_DELECE / NCK_PI_DELETO / NCK_PI_CREATO / NCK_PI_IBN_SS
        // ============================================================

        public int NCK_PI_DELECE(int n32Channel, int flag1, int flag2)
        {
            return NCK_PI_DELECE(n32Channel, flag1, flag2, Timeout);
        }

        public int NCK_PI_DELECE(int n32Channel, int flag1, int flag2, int Timeout)
        {
            int ret = 0;

            // n32Channel, flag1 and flag2 reach AGL4 unvalidated. A zero or negative channel is
            // for AGL4 to accept or reject through ret.
            ret = AGL4.NCK_PI_DELECE(conn.get_ConnNr(), n32Channel, flag1, flag2, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_DELECE, true), Timeout);

            return ret;
        }

        public int NCK_PI_DELETO(int channel, int nType)
        {
            return NCK_PI_DELETO(channel, nType, Timeout);
        }

        public int NCK_PI_DELETO(int channel, int nType, int Timeout)
        {
            int ret = 0;

            // channel precedes nType, the same order NCK_PI_CREATO uses below.
            ret = AGL4.NCK_PI_DELETO(conn.get_ConnNr(), channel, nType, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_DELETO, true), Timeout);

            return ret;
        }

        public int NCK_PI_CREATO(int channel, int nType)
        {
            return NCK_PI_CREATO(channel, nType, Timeout);
        }

        public int NCK_PI_CREATO(int channel, int nType, int Timeout)
        {
            int ret = 0;

            // The arguments match NCK_PI_DELETO. Only the AGL4 entry point and the FunctionType
            // tag differ.
            ret = AGL4.NCK_PI_CREATO(conn.get_ConnNr(), channel, nType, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_CREATO, true), Timeout);

            return ret;
        }

        public int NCK_PI_IBN_SS(int nSource)
        {
            return NCK_PI_IBN_SS(nSource, Timeout);
        }

        public int NCK_PI_IBN_SS(int nSource, int Timeout)
        {
            int ret = 0;

            // nSource is the only operation argument besides the connection number and timeout,
            // and it is forwarded unchecked.
            ret = AGL4.NCK_PI_IBN_SS(conn.get_ConnNr(), nSource, Timeout);

            CheckErrorThrowException(new ApiCallRecord(ret, FunctionType.NCK_PI_IBN_SS, true), Timeout);

            return ret;
        }
    }
}
