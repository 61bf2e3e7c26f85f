/*
 * Exposes NCK, drive and PLC block services on AGLink4 as thin wrappers over static AGL4 native
 * calls, most of them keyed by the connection number of the single _Connection the constructor
 * creates. Most services come in pairs. The short overload passes the Timeout property. The long
 * overload calls AGL4, wraps the code in an ErrorDO tagged with its FunctionType, hands that to
 * CheckFunctionResult with the same timeout, and returns the raw code. Optimized read and write
 * jobs instead send negative codes to HandleErrorCode, and when init returns zero they attach a
 * notification from _AGL_DataReceiver to the job handle. RESULT40 and PROGRESS reports are handled
 * by PLCMessageReceived and NCKMessageReceived, which update error state, raise events or free job
 * memory.
 */
namespace Melrelio.AGLink
{
    using System;

    internal abstract partial class AGLink4 : InternalBase, IAGLink4, IDisposable, IDataConsumer
    {
        /// <summary>
        /// Only the timeout-taking form exists for this read. buff goes by ref straight into AGL4,
        /// so whatever array the native call leaves in it is what the caller gets back. The raw
        /// code is returned after CheckFunctionResult has run, so the caller still sees negative
        /// values.
        /// </summary>
        public int NCK_ReadMixEx(ref AGL4.NckDataRW[] buff, int timeout)
        {
            int returnVal = AGL4.NCK_ReadMixEx(_Connection.ConnNr, ref buff, timeout);
            // The ErrorDO pairs the raw code with FunctionType.NCK_ReadMixEx, and the timeout
            // actually used travels with it, not the Timeout property.
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_ReadMixEx, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// Short overloads read the Timeout property at the moment of the call, so a later change
        /// to Timeout affects only later calls.
        /// </summary>
        public int NCK_WriteMixEx(ref AGL4.NckDataRW[] buff)
        {
            return NCK_WriteMixEx(ref buff, Timeout);
        }

        public int NCK_WriteMixEx(ref AGL4.NckDataRW[] buff, int timeout)
        {
            // The write uses the same ref pass-through as the read, so the caller's array variable
            // may come back holding what AGL4 left there.
            int returnVal = AGL4.NCK_WriteMixEx(_Connection.ConnNr, ref buff, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_WriteMixEx, true), timeout);
            return returnVal;
        }

        public int NCK_CheckVarSize(ref AGL4.NckDataRW[] buff)
        {
            return NCK_CheckVarSize(ref buff, Timeout);
        }

        public int NCK_CheckVarSize(ref AGL4.NckDataRW[] buff, int timeout)
        {
            // The buffer is passed by ref and is neither read nor changed by this wrapper; any
            // sizes the native call reports come back through buff itself.
            int returnVal = AGL4.NCK_CheckVarSize(_Connection.ConnNr, ref buff, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_CheckVarSize, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// The handle AGL4 writes here is the value that NCK_StartCyclicRead, NCK_StopCyclicRead,
        /// NCK_ExitCyclicRead and NCK_GetCyclicReadEx take. Because it is an out parameter, it
        /// holds whatever AGL4 wrote even when returnVal is an error, so check the code before
        /// using it.
        /// </summary>
        public int NCK_InitCyclicReadEx(int cycleTime, bool onlyChanged, ref AGL4.NckDataRW[] buff, out int handle)
        {
            return NCK_InitCyclicReadEx(cycleTime, onlyChanged, ref buff, out handle, Timeout);
        }

        public int NCK_InitCyclicReadEx(int cycleTime, bool onlyChanged, ref AGL4.NckDataRW[] buff, out int handle, int timeout)
        {
            // cycleTime and onlyChanged go through unchanged. This wrapper does no range check, so
            // a zero or negative cycleTime reaches AGL4 as given.
            int returnVal = AGL4.NCK_InitCyclicReadEx(_Connection.ConnNr, cycleTime, onlyChanged, ref buff, out handle, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_InitCyclicReadEx, true), timeout);
            return returnVal;
        }

        public int NCK_StartCyclicRead(int handle)
        {
            return NCK_StartCyclicRead(handle, Timeout);
        }

        /// <summary>
        /// The start, stop and exit wrappers differ only in the AGL4 function and FunctionType.
        /// Each passes the handle by value and does not check it.
        /// </summary>
        public int NCK_StartCyclicRead(int handle, int timeout)
        {
            int returnVal = AGL4.NCK_StartCyclicRead(_Connection.ConnNr, handle, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_StartCyclicRead, true), timeout);
            return returnVal;
        }

        public int NCK_StopCyclicRead(int handle)
        {
            return NCK_StopCyclicRead(handle, Timeout);
        }

        public int NCK_StopCyclicRead(int handle, int timeout)
        {
            int returnVal = AGL4.NCK_StopCyclicRead(_Connection.ConnNr, handle, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_StopCyclicRead, true), timeout);
            return returnVal;
        }

        public int NCK_ExitCyclicRead(int handle)
        {
            return NCK_ExitCyclicRead(handle, Timeout);
        }

        public int NCK_ExitCyclicRead(int handle, int timeout)
        {
            int returnVal = AGL4.NCK_ExitCyclicRead(_Connection.ConnNr, handle, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_ExitCyclicRead, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// The argument order here is buff before handle, while the native init call takes handle
        /// after buff as an out parameter.
        /// </summary>
        public int NCK_GetCyclicReadEx(ref AGL4.NckDataRW[] buff, int handle)
        {
            return NCK_GetCyclicReadEx(ref buff, handle, Timeout);
        }

        public int NCK_GetCyclicReadEx(ref AGL4.NckDataRW[] buff, int handle, int timeout)
        {
            // buff is passed by ref, so the caller's array variable may refer to what AGL4 left in
            // it after the read.
            int returnVal = AGL4.NCK_GetCyclicReadEx(_Connection.ConnNr, ref buff, handle, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_GetCyclicReadEx, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// para and command are forwarded as given. This wrapper does no null or length check on
        /// either of them.
        /// </summary>
        public int NCK_PI_StartAll(byte[] para, string command)
        {
            return NCK_PI_StartAll(para, command, Timeout);
        }

        public int NCK_PI_StartAll(byte[] para, string command, int timeout)
        {
            int returnVal = AGL4.NCK_PI_StartAll(_Connection.ConnNr, para, command, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_StartAll, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// The PI wrappers from here on share one shape. Channel, file, window and tool arguments
        /// go unchanged to the matching AGL4.NCK_PI_ function, and each long overload reports its
        /// own FunctionType.
        /// </summary>
        public int NCK_PI_EXTERN(int channel, string progName)
        {
            return NCK_PI_EXTERN(channel, progName, Timeout);
        }

        /// <summary>
        /// channel is a plain int with no range check here. For example, 0 or a negative value
        /// reaches AGL4 unchanged and any problem is reported back only through returnVal.
        /// </summary>
        public int NCK_PI_EXTERN(int channel, string progName, int timeout)
        {
            int returnVal = AGL4.NCK_PI_EXTERN(_Connection.ConnNr, channel, progName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_EXTERN, true), timeout);
            return returnVal;
        }

        public int NCK_PI_EXTMOD(int channel, string progName)
        {
            return NCK_PI_EXTMOD(channel, progName, Timeout);
        }

        public int NCK_PI_EXTMOD(int channel, string progName, int timeout)
        {
            int returnVal = AGL4.NCK_PI_EXTMOD(_Connection.ConnNr, channel, progName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_EXTMOD, true), timeout);
            return returnVal;
        }

        public int NCK_PI_SELECT(int channel, string progName)
        {
            return NCK_PI_SELECT(channel, progName, Timeout);
        }

        public int NCK_PI_SELECT(int channel, string progName, int timeout)
        {
            int returnVal = AGL4.NCK_PI_SELECT(_Connection.ConnNr, channel, progName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_SELECT, true), timeout);
            return returnVal;
        }

        public int NCK_PI_F_DELE(string fileName)
        {
            return NCK_PI_F_DELE(fileName, Timeout);
        }

        public int NCK_PI_F_DELE(string fileName, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_DELE(_Connection.ConnNr, fileName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_DELE, true), timeout);
            return returnVal;
        }

        public int NCK_PI_F_XFER(string fileName)
        {
            return NCK_PI_F_XFER(fileName, Timeout);
        }

        public int NCK_PI_F_XFER(string fileName, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_XFER(_Connection.ConnNr, fileName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_XFER, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// The parameter is spelled filename here, but it is still forwarded first, with protection
        /// second and the timeout last.
        /// </summary>
        public int NCK_PI_F_PROT(string filename, string protection)
        {
            return NCK_PI_F_PROT(filename, protection, Timeout);
        }

        public int NCK_PI_F_PROT(string filename, string protection, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_PROT(_Connection.ConnNr, filename, protection, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_PROT, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// Old name comes first and new name second in both overloads. Swapping the two strings
        /// compiles but asks AGL4 for the reverse rename.
        /// </summary>
        public int NCK_PI_F_RENA(string oldFilename, string newFilename)
        {
            return NCK_PI_F_RENA(oldFilename, newFilename, Timeout);
        }

        public int NCK_PI_F_RENA(string oldFilename, string newFilename, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_RENA(_Connection.ConnNr, oldFilename, newFilename, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_RENA, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// password is handed to AGL4 as a plain string. This wrapper does not keep it in any
        /// field, and the ErrorDO built below carries only the code and FunctionType.
        /// </summary>
        public int NCK_PI_LOGIN(string password)
        {
            return NCK_PI_LOGIN(password, Timeout);
        }

        public int NCK_PI_LOGIN(string password, int timeout)
        {
            int returnVal = AGL4.NCK_PI_LOGIN(_Connection.ConnNr, password, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_LOGIN, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// Takes no service arguments; only the timeout differs between the two overloads.
        /// </summary>
        public int NCK_PI_LOGOUT()
        {
            return NCK_PI_LOGOUT(Timeout);
        }

        public int NCK_PI_LOGOUT(int timeout)
        {
            int returnVal = AGL4.NCK_PI_LOGOUT(_Connection.ConnNr, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_LOGOUT, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// windowName is the same kind of string argument that NCK_PI_F_OPER, NCK_PI_F_SEEK and
        /// NCK_PI_F_CLOS take.
        /// </summary>
        public int NCK_PI_F_OPEN(string fileName, string windowName)
        {
            return NCK_PI_F_OPEN(fileName, windowName, Timeout);
        }

        public int NCK_PI_F_OPEN(string fileName, string windowName, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_OPEN(_Connection.ConnNr, fileName, windowName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_OPEN, true), timeout);
            return returnVal;
        }

        public int NCK_PI_F_OPER(string fileName, string windowName)
        {
            return NCK_PI_F_OPER(fileName, windowName, Timeout);
        }

        public int NCK_PI_F_OPER(string fileName, string windowName, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_OPER(_Connection.ConnNr, fileName, windowName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_OPER, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// All six arguments and the timeout go to AGL4 in the same order. seekMode is the
        /// AGL4.SeekMode enum, so a value outside its members can only arrive through a cast.
        /// </summary>
        public int NCK_PI_F_SEEK(string windowName, AGL4.SeekMode seekMode, int seekPointer, int windowSize, string compareString, int skipCount)
        {
            return NCK_PI_F_SEEK(windowName, seekMode, seekPointer, windowSize, compareString, skipCount, Timeout);
        }

        public int NCK_PI_F_SEEK(string windowName, AGL4.SeekMode seekMode, int seekPointer, int windowSize, string compareString, int skipCount, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_SEEK(_Connection.ConnNr, windowName, seekMode, seekPointer, windowSize, compareString, skipCount, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_SEEK, true), timeout);
            return returnVal;
        }

        public int NCK_PI_F_CLOS(string windowName)
        {
            return NCK_PI_F_CLOS(windowName, Timeout);
        }

        public int NCK_PI_F_CLOS(string windowName, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_CLOS(_Connection.ConnNr, windowName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_CLOS, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// direction is a plain int passed through, and this wrapper does not check its value.
        /// </summary>
        public int NCK_PI_F_COPY(int direction, string sourceFileName, string destinationFileName)
        {
            return NCK_PI_F_COPY(direction, sourceFileName, destinationFileName, Timeout);
        }

        public int NCK_PI_F_COPY(int direction, string sourceFileName, string destinationFileName, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_COPY(_Connection.ConnNr, direction, sourceFileName, destinationFileName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_COPY, true), timeout);
            return returnVal;
        }

        public int NCK_PI_F_PROR(string fileName, string protection)
        {
            return NCK_PI_F_PROR(fileName, protection, Timeout);
        }

        public int NCK_PI_F_PROR(string fileName, string protection, int timeout)
        {
            int returnVal = AGL4.NCK_PI_F_PROR(_Connection.ConnNr, fileName, protection, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_F_PROR, true), timeout);
            return returnVal;
        }

        public int NCK_PI_CANCEL()
        {
            return NCK_PI_CANCEL(Timeout);
        }

        public int NCK_PI_CANCEL(int timeout)
        {
            int returnVal = AGL4.NCK_PI_CANCEL(_Connection.ConnNr, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_CANCEL, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// toolArea, tNumber and dNumber are forwarded in that order. The edge-level calls CRCEDN
        /// and DELECE take the D number, while the tool-level calls DELETO and CREATO below take
        /// only area and T number.
        /// </summary>
        public int NCK_PI_CRCEDN(int toolArea, int tNumber, int dNumber)
        {
            return NCK_PI_CRCEDN(toolArea, tNumber, dNumber, Timeout);
        }

        public int NCK_PI_CRCEDN(int toolArea, int tNumber, int dNumber, int timeout)
        {
            int returnVal = AGL4.NCK_PI_CRCEDN(_Connection.ConnNr, toolArea, tNumber, dNumber, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_CRCEDN, true), timeout);
            return returnVal;
        }

        public int NCK_PI_DELECE(int toolArea, int tNumber, int dNumber)
        {
            return NCK_PI_DELECE(toolArea, tNumber, dNumber, Timeout);
        }

        public int NCK_PI_DELECE(int toolArea, int tNumber, int dNumber, int timeout)
        {
            int returnVal = AGL4.NCK_PI_DELECE(_Connection.ConnNr, toolArea, tNumber, dNumber, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_DELECE, true), timeout);
            return returnVal;
        }

        public int NCK_PI_DELETO(int toolArea, int tNumber)
        {
            return NCK_PI_DELETO(toolArea, tNumber, Timeout);
        }

        public int NCK_PI_DELETO(int toolArea, int tNumber, int timeout)
        {
            int returnVal = AGL4.NCK_PI_DELETO(_Connection.ConnNr, toolArea, tNumber, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_DELETO, true), timeout);
            return returnVal;
        }

        public int NCK_PI_CREATO(int toolArea, int tNumber)
        {
            return NCK_PI_CREATO(toolArea, tNumber, Timeout);
        }

        public int NCK_PI_CREATO(int toolArea, int tNumber, int timeout)
        {
            int returnVal = AGL4.NCK_PI_CREATO(_Connection.ConnNr, toolArea, tNumber, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_CREATO, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// switchTo is forwarded as a plain int with no check in this wrapper.
        /// </summary>
        public int NCK_PI_IBN_SS(int switchTo)
        {
            return NCK_PI_IBN_SS(switchTo, Timeout);
        }

        public int NCK_PI_IBN_SS(int switchTo, int timeout)
        {
            int returnVal = AGL4.NCK_PI_IBN_SS(_Connection.ConnNr, switchTo, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_IBN_SS, true), timeout);
            return returnVal;
        }

        public int NCK_PI_MMCSEM(int channelNumber, int functionNumber, int semaValue)
        {
            return NCK_PI_MMCSEM(channelNumber, functionNumber, semaValue, Timeout);
        }

        public int NCK_PI_MMCSEM(int channelNumber, int functionNumber, int semaValue, int timeout)
        {
            int returnVal = AGL4.NCK_PI_MMCSEM(_Connection.ConnNr, channelNumber, functionNumber, semaValue, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_MMCSEM, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// toolID is a string passed alongside the numeric tool and duplo numbers. NCK_PI_TMCRTC
        /// below adds edgeNumber after them in the same order.
        /// </summary>
        public int NCK_PI_TMCRTO(int toolArea, string toolID, int toolNumber, int duploNumber)
        {
            return NCK_PI_TMCRTO(toolArea, toolID, toolNumber, duploNumber, Timeout);
        }

        public int NCK_PI_TMCRTO(int toolArea, string toolID, int toolNumber, int duploNumber, int timeout)
        {
            int returnVal = AGL4.NCK_PI_TMCRTO(_Connection.ConnNr, toolArea, toolID, toolNumber, duploNumber, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_TMCRTO, true), timeout);
            return returnVal;
        }

        public int NCK_PI_TMCRTC(int toolArea, string toolID, int toolNumber, int duploNumber, int edgeNumber)
        {
            return NCK_PI_TMCRTC(toolArea, toolID, toolNumber, duploNumber, edgeNumber, Timeout);
        }

        public int NCK_PI_TMCRTC(int toolArea, string toolID, int toolNumber, int duploNumber, int edgeNumber, int timeout)
        {
            int returnVal = AGL4.NCK_PI_TMCRTC(_Connection.ConnNr, toolArea, toolID, toolNumber, duploNumber, edgeNumber, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_TMCRTC, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// The source place and magazine come before the destination ones, and in each pair the
        /// place comes before the magazine. Swapping these ints compiles but sends a different move
        /// to AGL4.
        /// </summary>
        public int NCK_PI_TMMVTL(int toolArea, int toolNumber, int sourcePlaceNumber, int sourceMagazineNumber, int destinationPlaceNumber, int destinationMagazineNumber)
        {
            return NCK_PI_TMMVTL(toolArea, toolNumber, sourcePlaceNumber, sourceMagazineNumber, destinationPlaceNumber, destinationMagazineNumber, Timeout);
        }

        public int NCK_PI_TMMVTL(int toolArea, int toolNumber, int sourcePlaceNumber, int sourceMagazineNumber, int destinationPlaceNumber, int destinationMagazineNumber, int timeout)
        {
            int returnVal = AGL4.NCK_PI_TMMVTL(_Connection.ConnNr, toolArea, toolNumber, sourcePlaceNumber, sourceMagazineNumber, destinationPlaceNumber, destinationMagazineNumber, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_PI_TMMVTL, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// buff is handed over as is, with no separate length argument.
        /// </summary>
        public int NCK_CopyToNC(string fileName, byte[] buff)
        {
            return NCK_CopyToNC(fileName, buff, Timeout);
        }

        public int NCK_CopyToNC(string fileName, byte[] buff, int timeout)
        {
            int returnVal = AGL4.NCK_CopyToNC(_Connection.ConnNr, fileName, buff, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_CopyToNC, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// buff is supplied by the caller, and neededLen is whatever AGL4 reports. This wrapper
        /// neither compares neededLen with buff.Length nor resizes buff.
        /// </summary>
        public int NCK_CopyFromNC(string fileName, byte[] buff, out int neededLen)
        {
            return NCK_CopyFromNC(fileName, buff, out neededLen, Timeout);
        }

        public int NCK_CopyFromNC(string fileName, byte[] buff, out int neededLen, int timeout)
        {
            int returnVal = AGL4.NCK_CopyFromNC(_Connection.ConnNr, fileName, buff, out neededLen, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_CopyFromNC, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// Unlike NCK_CopyFromNC, the array here is produced by AGL4 through the out parameter,
        /// with its length in buffLen, so the caller allocates nothing.
        /// </summary>
        public int NCK_CopyFromNCAlloc(string fileName, out byte[] buff, out int buffLen)
        {
            return NCK_CopyFromNCAlloc(fileName, out buff, out buffLen, Timeout);
        }

        public int NCK_CopyFromNCAlloc(string fileName, out byte[] buff, out int buffLen, int timeout)
        {
            int returnVal = AGL4.NCK_CopyFromNCAlloc(_Connection.ConnNr, fileName, out buff, out buffLen, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_CopyFromNCAlloc, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// The NC name comes first and the PC path second. NCK_CopyFileFromNC keeps the same order
        /// even though the copy runs the other way.
        /// </summary>
        public int NCK_CopyFileToNC(string ncFileName, string pcFileName)
        {
            return NCK_CopyFileToNC(ncFileName, pcFileName, Timeout);
        }

        public int NCK_CopyFileToNC(string ncFileName, string pcFileName, int timeout)
        {
            int returnVal = AGL4.NCK_CopyFileToNC(_Connection.ConnNr, ncFileName, pcFileName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_CopyFileToNC, true), timeout);
            return returnVal;
        }

        public int NCK_CopyFileFromNC(string ncFileName, string pcFileName)
        {
            return NCK_CopyFileFromNC(ncFileName, pcFileName, Timeout);
        }

        public int NCK_CopyFileFromNC(string ncFileName, string pcFileName, int timeout)
        {
            int returnVal = AGL4.NCK_CopyFileFromNC(_Connection.ConnNr, ncFileName, pcFileName, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_CopyFileFromNC, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// Takes no timeout and skips CheckFunctionResult. A negative code goes straight to
        /// HandleErrorCode. Zero attaches a notification to the new job. A positive code does
        /// neither.
        /// </summary>
        public int NCK_InitOptReadMixEx(AGL4.NckDataRW[] buff, ref IntPtr opt)
        {
            int returnVal = AGL4.NCK_InitOptReadMixEx(_Connection.ConnNr, buff, ref opt);
            if (returnVal < 0)
            {
                HandleErrorCode(new ErrorDO(returnVal, FunctionType.NCK_InitOptReadMixEx, true));
            }
            else if (returnVal == 0)
            {
                // A fresh NOTIFICATION is built for each job and passed by ref with the opt handle
                // the native init just filled in. The handle is used only after the zero check, so
                // an opt left unset by a failing init never reaches NCK_SetOptNotification.
                AGL4.NOTIFICATION notification = _AGL_DataReceiver.CreatePLCNotification();
                AGL4.NCK_SetOptNotification(opt, ref notification);
            }

            return returnVal;
        }

        /// <summary>
        /// opt is the handle NCK_InitOptReadMixEx filled in. It is passed by value here and not
        /// checked.
        /// </summary>
        public int NCK_ReadOptReadMixEx(IntPtr opt, AGL4.NckDataRW[] buff)
        {
            return NCK_ReadOptReadMixEx(opt, buff, Timeout);
        }

        public int NCK_ReadOptReadMixEx(IntPtr opt, AGL4.NckDataRW[] buff, int timeout)
        {
            int returnVal = AGL4.NCK_ReadOptReadMixEx(_Connection.ConnNr, opt, buff, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_ReadOptReadMixEx, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// Only the job handle reaches AGL4 here, with no connection number or timeout. A negative
        /// code goes to HandleErrorCode and is still returned to the caller.
        /// </summary>
        public int NCK_EndOptReadMixEx(IntPtr opt)
        {
            int returnVal = AGL4.NCK_EndOptReadMixEx(opt);

            if (returnVal < 0)
            {
                HandleErrorCode(new ErrorDO(returnVal, FunctionType.NCK_EndOptReadMixEx, true));
            }

            return returnVal;
        }

        /// <summary>
        /// Mirrors NCK_InitOptReadMixEx for writes. For example, a return of 0 gets a notification
        /// attached, while -1 goes to HandleErrorCode and leaves opt without one.
        /// </summary>
        public int NCK_InitOptWriteMixEx(AGL4.NckDataRW[] buff, ref IntPtr opt)
        {
            int returnVal = AGL4.NCK_InitOptWriteMixEx(_Connection.ConnNr, buff, ref opt);
            if (returnVal < 0)
            {
                HandleErrorCode(new ErrorDO(returnVal, FunctionType.NCK_InitOptWriteMixEx, true));
            }
            else if (returnVal == 0)
            {
                AGL4.NOTIFICATION notification = _AGL_DataReceiver.CreatePLCNotification();
                AGL4.NCK_SetOptNotification(opt, ref notification);
            }

            return returnVal;
        }

        /// <summary>
        /// opt is the handle NCK_InitOptWriteMixEx filled in. buff is passed by value here, unlike
        /// the by-ref NCK_WriteMixEx.
        /// </summary>
        public int NCK_WriteOptWriteMixEx(IntPtr opt, AGL4.NckDataRW[] buff)
        {
            return NCK_WriteOptWriteMixEx(opt, buff, Timeout);
        }

        public int NCK_WriteOptWriteMixEx(IntPtr opt, AGL4.NckDataRW[] buff, int timeout)
        {
            int returnVal = AGL4.NCK_WriteOptWriteMixEx(_Connection.ConnNr, opt, buff, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.NCK_WriteOptWriteMixEx, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// Like NCK_EndOptReadMixEx, this takes only the handle and routes a negative code through
        /// HandleErrorCode before returning it.
        /// </summary>
        public int NCK_EndOptWriteMixEx(IntPtr opt)
        {
            int returnVal = AGL4.NCK_EndOptWriteMixEx(opt);

            if (returnVal < 0)
            {
                HandleErrorCode(new ErrorDO(returnVal, FunctionType.NCK_EndOptWriteMixEx, true));
            }

            return returnVal;
        }

        /// <summary>
        /// The native code is returned without building an ErrorDO, so a negative result reaches
        /// only the caller.
        /// </summary>
        public int NCK_WaitForOptJob(IntPtr opt)
        {
            return AGL4.NCK_WaitForOptJob(_Connection.ConnNr, opt);
        }

        /// <summary>
        /// A negative code is passed to HandleErrorCode and then returned. No timeout is involved.
        /// </summary>
        public int NCK_DeleteOptJob(IntPtr opt)
        {
            int returnVal = AGL4.NCK_DeleteOptJob(ConnNr, opt);

            if (returnVal < 0)
            {
                HandleErrorCode(new ErrorDO(returnVal, FunctionType.NCK_DeleteOptJob, true));
            }

            return returnVal;
        }

        /// <summary>
        /// pResult is filled by AGL4 through the out parameter. On a negative code, HandleErrorCode
        /// runs before the caller sees the struct.
        /// </summary>
        public int NCK_GetOptJobResult(IntPtr opt, out AGL4.RESULT40 pResult)
        {
            int returnVal = AGL4.NCK_GetOptJobResult(ConnNr, opt, out pResult);

            if (returnVal < 0)
            {
                HandleErrorCode(new ErrorDO(returnVal, FunctionType.NCK_GetOptJobResult, true));
            }

            return returnVal;
        }

        /// <summary>
        /// Drive calls take an explicit count alongside the array. The wrapper does not compare
        /// count with buff.Length, so AGL4 receives both exactly as given.
        /// </summary>
        public int Drive_ReadMix(AGL4.DATA_RW40_DRIVE[] buff, int count)
        {
            return Drive_ReadMix(buff, count, Timeout);
        }

        public int Drive_ReadMix(AGL4.DATA_RW40_DRIVE[] buff, int count, int timeout)
        {
            int returnVal = AGL4.Drive_ReadMix(_Connection.ConnNr, buff, count, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.Drive_ReadMix, true), timeout);
            return returnVal;
        }

        public int Drive_ReadMixEx(AGL4.DATA_RW40_DRIVE[] buff, int count)
        {
            return Drive_ReadMixEx(buff, count, Timeout);
        }

        public int Drive_ReadMixEx(AGL4.DATA_RW40_DRIVE[] buff, int count, int timeout)
        {
            int returnVal = AGL4.Drive_ReadMixEx(_Connection.ConnNr, buff, count, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.Drive_ReadMixEx, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// The write variants mirror the reads, and buff is passed by value rather than by ref.
        /// </summary>
        public int Drive_WriteMix(AGL4.DATA_RW40_DRIVE[] buff, int count)
        {
            return Drive_WriteMix(buff, count, Timeout);
        }

        public int Drive_WriteMix(AGL4.DATA_RW40_DRIVE[] buff, int count, int timeout)
        {
            int returnVal = AGL4.Drive_WriteMix(_Connection.ConnNr, buff, count, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.Drive_WriteMix, true), timeout);
            return returnVal;
        }

        public int Drive_WriteMixEx(AGL4.DATA_RW40_DRIVE[] buff, int count)
        {
            return Drive_WriteMixEx(buff, count, Timeout);
        }

        public int Drive_WriteMixEx(AGL4.DATA_RW40_DRIVE[] buff, int count, int timeout)
        {
            int returnVal = AGL4.Drive_WriteMixEx(_Connection.ConnNr, buff, count, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.Drive_WriteMixEx, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// handle is an IntPtr passed through untouched, and blocks is a string handed to AGL4 as
        /// given.
        /// </summary>
        public int PLC_Backup(IntPtr handle, string blocks)
        {
            return PLC_Backup(handle, blocks, Timeout);
        }

        public int PLC_Backup(IntPtr handle, string blocks, int timeout)
        {
            int returnVal = AGL4.PLC_Backup(_Connection.ConnNr, handle, blocks, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.PLC_Backup, true), timeout);
            return returnVal;
        }

        public int PLC_Restore(IntPtr handle, string blocks)
        {
            return PLC_Restore(handle, blocks, Timeout);
        }

        public int PLC_Restore(IntPtr handle, string blocks, int timeout)
        {
            int returnVal = AGL4.PLC_Restore(_Connection.ConnNr, handle, blocks, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.PLC_Restore, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// Only the block string and timeout are forwarded; unlike backup and restore, no handle is
        /// involved.
        /// </summary>
        public int PLC_DeleteBlocks(string blocks)
        {
            return PLC_DeleteBlocks(blocks, Timeout);
        }

        public int PLC_DeleteBlocks(string blocks, int timeout)
        {
            int returnVal = AGL4.PLC_DeleteBlocks(_Connection.ConnNr, blocks, timeout);
            CheckFunctionResult(new ErrorDO(returnVal, FunctionType.PLC_DeleteBlocks, true), timeout);
            return returnVal;
        }

        /// <summary>
        /// Read live from _Connection on each access; this class caches nothing.
        /// </summary>
        public State Connectionstate
        {
            get
            {
                return _Connection.Connectionstate;
            }
        }

        /// <summary>
        /// Both accessors go straight to _Connection, so a value set here is held by the same
        /// Connection object that was attached to ConnectionManager.
        /// </summary>
        public State SuccessfullConnectstate
        {
            get
            {
                return _Connection.SuccessfullConnectstate;
            }
            set
            {
                _Connection.SuccessfullConnectstate = value;
            }
        }

        protected AGLink4()
        {
            // This must run first because _AGL_DataReceiver is handed to the Connection
            // constructor two lines below. Reordering would pass whatever _AGL_DataReceiver held
            // before.
            CreateDataReceiver();
            _Name = "MELRELIO-AGLink4 .NET";
            _Connection = new Connection(_AGL_DataReceiver);
            // OnJobsInvalidated is subscribed before the connection is attached to
            // ConnectionManager, and the four connection-state handlers after it.
            _Connection.OnJobsInvalidated += _Connection_OnJobsInvalidated;
            ConnectionManager.Instance().Attach(_Connection);
            _Connection.OnConnAborted += _Conn_OnConnAborted;
            _Connection.OnConnError += _Conn_OnConnError;
            _Connection.OnConnected += _Conn_OnConnected;
            _Connection.OnDisconnected += _Conn_OnDisconnected;
        }

        /// <summary>
        /// Clears the retry bookkeeping first and then releases job memory for this connection
        /// number. Both _Jobs and _CyclicJobs go to MemoryManager.ClearJobs.
        /// </summary>
        private void _Connection_OnJobsInvalidated(object sender, EventArgs e)
        {
            _JobRetries.Clear();
            MemoryManager.ClearJobs(ConnNr, _Jobs, _CyclicJobs);
        }

    /// <summary>
    /// Converts a native progress report into AsyncProgress, current value first and maximum
    /// second, and raises it only when _ProgressChanged is not null.
    /// </summary>
    public void NCKMessageReceived(AGL4.PROGRESS progress)
    {
        if (_ProgressChanged != null)
        {
            AsyncProgress progress2 = new AsyncProgress(progress.AktVal, progress.MaxVal);
            // The event args carry this instance as sender and DateTime.Now, the local time at
            // which the event is raised.
            this._ProgressChanged(new AGLinkDynamicEventArgs<AsyncProgress>(progress2, this, 1, -1, "", DateTime.Now));
        }
    }

        /// <summary>
        /// Records the result's error number and message on every call, then either raises the
        /// function event or frees the job's user memory, and finally runs error handling if the
        /// error flag is set.
        /// </summary>
        public void PLCMessageReceived(AGL4.RESULT40 result, int jobNr)
        {
            // ErrorMessage is read only after both ErrorNumber and SErrorNumber have been set on
            // this ErrorDO.
            ErrorDO errorDO = new ErrorDO();
            errorDO.ErrorNumber = result.ErrCode;
            errorDO.SErrorNumber = result.SError;

            // These fields are overwritten for every result, successful ones included, so after
            // this call they hold this result's values.
            _ErrMessage = errorDO.ErrorMessage;
            _ErrorCode = errorDO.ErrorNumber;

            // The flag is set here only for a negative ErrCode, and this method never clears it.
            // Once true, it makes later calls run HandleErrorCode too, even for a result with
            // ErrCode 0.
            if (result.ErrCode < 0)
            {
                _ErrorOcurred = true;
            }

            // States 4, 5 and 6 go to InvokeFunctionEvent with errorDO by ref, so any change made
            // there is what HandleErrorCode receives below. Any other state frees result.UserVal
            // instead.
            if ((result.State == 4) || (result.State == 5) || (result.State == 6))
            {
                InvokeFunctionEvent(result, ref errorDO, jobNr);
            }
            else
            {
                MemoryManager.FreeMemory(result.UserVal);
            }

            if (_ErrorOcurred)
            {
                HandleErrorCode(errorDO);
            }
        }
    }
}
