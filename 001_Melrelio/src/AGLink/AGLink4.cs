/*
 * Wraps the static AGL4 library calls in instance methods for talking to a PLC. Each method takes
 * either the device number or the connection number from _Connection, forwards its arguments, and
 * returns the library's integer code unchanged. Most operations come in pairs: the short overload
 * supplies the shared Timeout value, and the long one makes the call and passes the code, a
 * FunctionType and the timeout to CheckFunctionResult. Device-setup calls return their code
 * unchecked, or send negative codes to HandleErrorCode. Connection state lives in _Connection, the
 * _ErrorOcurred flag and _AGL_DataReceiver, and Connect and StopReconnecting change all of them.
 */
using System;
using System.Runtime.CompilerServices;

namespace Melrelio.AGLink
{
    internal abstract partial class AGLink4 : InternalBase, IAGLink4, IDisposable, IDataConsumer
    {
        /// <summary>
        /// Delegates for the outcome of a connect: one for a completed connection and one for a
        /// failed attempt. As delegate-typed fields they stay null until something assigns them.
        /// </summary>
        private ConnectionEventHandler m_AGLinkConnectedHandler;
        private ConnectionErrorEventHandler m_AGLinkConnectionErrorHandler;

        /// <summary>
        /// Same pairing as the connect fields above, here for a completed disconnect and a failed
        /// one.
        /// </summary>
        private ConnectionEventHandler m_AGLinkDisconnectedHandler;
        private ConnectionErrorEventHandler m_AGLinkDisconnectionErrorHandler;

        /// <summary>
        /// From here on, each field pairs a delegate type with one operation. The type is named
        /// after the shape of a result. Many operations share a type: every byte-area read and
        /// write uses AsyncByteFieldEventHandler, and every single-number result uses
        /// AsyncInt32EventHandler. Only the field name tells which operation a delegate belongs to,
        /// so swapping two fields of the same type still compiles but crosses the operations.
        /// </summary>
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_CheckModul;
        private AsyncByteEventHandler m_AsyncByteOut_AG_AcceptFault;
        private AsyncRedConnStateMsgEventHandler m_AsyncRedConnStateMsgOut_AG_GetRedConnStateMsg;
        private AsyncOpStateEventHandler m_AsyncOpStateOut_AG_ReadOpState;
        private AsyncOpStateExEventHandler m_AsyncOpStateExOut_AG_ReadOpStateEx;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_GetPLCStartOptions;
        /// <summary>
        /// AsyncEventHandler carries no result value. It is the type for the operations whose only
        /// outcome is success or failure, such as the start, stop, resume and clock-setting
        /// commands listed here.
        /// </summary>
        private AsyncEventHandler m_AsyncOut_AG_PLCStop;
        private AsyncEventHandler m_AsyncOut_AG_PLCStart;
        private AsyncEventHandler m_AsyncOut_AG_PLCResume;
        private AsyncEventHandler m_AsyncOut_AG_PLCColdStart;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_IsHPLC;
        private AsyncEventHandler m_AsyncOut_AG_HPLCStop;
        private AsyncEventHandler m_AsyncOut_AG_HPLCStart;
        private AsyncEventHandler m_AsyncOut_AG_HPLCColdStart;
        private AsyncTODEventHandler m_AsyncTODOut_AG_GetPLCClock;
        private AsyncEventHandler m_AsyncOut_AG_SetPLCClock;
        private AsyncEventHandler m_AsyncOut_AG_SyncPLCClock;
        private AsyncStringEventHandler m_AsyncStringOut_AG_ReadMLFB;
        private AsyncMLFBExDataEventHandler m_AsyncMLFBExDataOut_AG_ReadMLFBEx;
        private AsyncPLCInfoEventHandler m_AsyncPLCInfoOut_AG_ReadPLCInfo;
        private AsyncCycleTimeEventHandler m_AsyncCycleTimeOut_AG_ReadCycleTime;
        private AsyncProtLevelEventHandler m_AsyncProtLevelOut_AG_ReadProtLevel;
        private AsyncStringFieldEventHandler m_AsyncStringFieldOut_AG_ReadS7Ident;
        private AsyncS7LEDEventHandler m_AsyncS7LEDOut_AG_ReadS7LED;
        private AsyncExtModuleInfoEventHandler m_AsyncExtModuleInfoOut_AG_GetExtModuleInfo;
        private AsyncSzlDataEventHandler m_AsyncSzlDataOut_AG_ReadSzl;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_IsPasswordReq;
        private AsyncEventHandler m_AsyncOut_AG_SetPassword;
        private AsyncEventHandler m_AsyncOut_AG_UnSetPassword;
        /// <summary>
        /// The diagnostic-buffer pair uses different types: the entry count has an Int32 handler,
        /// while the buffer read has its own AsyncDiagBufferEventHandler.
        /// </summary>
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_ReadDiagBufferEntrys;
        private AsyncDiagBufferEventHandler m_AsyncDiagBufferOut_AG_ReadDiagBuffer;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_ReadDBCount;
        private AsyncDBListEventHandler m_AsyncDBListOut_AG_ReadDBList;
        private AsyncDBInfoEventHandler m_AsyncDBInfoOut_AG_ReadDBLen;
        private AsyncAllBlockCountEventHandler m_AsyncAllBlockCountOut_AG_ReadAllBlockCount;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_ReadBlockCount;
        private AsyncBlockListEventHandler m_AsyncBlockListOut_AG_ReadBlockList;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_ReadBlockLen;
        /// <summary>
        /// The six byte-area reads share one delegate type, and the matching writes further down
        /// reuse the same type. Read and write slots for an area differ only by field name.
        /// </summary>
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_ReadInBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_ReadPInBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_ReadOutBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_ReadFlagBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_ReadSFlagBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_ReadVarBytes;
        /// <summary>
        /// Data-block access has separate byte and word handler types. Timers and counters share
        /// AsyncUInt16FieldEventHandler.
        /// </summary>
        private AsyncDataBytesEventHandler m_AsyncDataBytesOut_AG_ReadDataBytes;
        private AsyncDataWordsEventHandler m_AsyncDataWordsOut_AG_ReadDataWords;
        private AsyncUInt16FieldEventHandler m_AsyncUInt16FieldOut_AG_ReadTimerWords;
        private AsyncUInt16FieldEventHandler m_AsyncUInt16FieldOut_AG_ReadCounterWords;
        /// <summary>
        /// Both the mix reads and the mix writes use AsyncDataRWEventHandler, four fields in all.
        /// </summary>
        private AsyncDataRWEventHandler m_AsyncDataRWOut_AG_ReadMix;
        private AsyncDataRWEventHandler m_AsyncDataRWOut_AG_ReadMixEx;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_WriteInBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_WritePInBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_WriteOutBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_WriteFlagBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_WriteSFlagBytes;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_WriteVarBytes;
        private AsyncDataBytesEventHandler m_AsyncDataBytesOut_AG_WriteDataBytes;
        private AsyncDataWordsEventHandler m_AsyncDataWordsOut_AG_WriteDataWords;
        private AsyncUInt16FieldEventHandler m_AsyncUInt16FieldOut_AG_WriteTimerWords;
        private AsyncUInt16FieldEventHandler m_AsyncUInt16FieldOut_AG_WriteCounterWords;
        private AsyncDataRWEventHandler m_AsyncDataRWOut_AG_WriteMix;
        private AsyncDataRWEventHandler m_AsyncDataRWOut_AG_WriteMixEx;
        /// <summary>
        /// Four optimized-mix variants share AsyncOptMixEventHandler. The two Nck variants that
        /// follow have their own AsyncNckOptMixEventHandler type.
        /// </summary>
        private AsyncOptMixEventHandler m_AsyncOptMixOut_AG_ReadOptMix;
        private AsyncOptMixEventHandler m_AsyncOptMixOut_AG_ReadOptMixEx;
        private AsyncOptMixEventHandler m_AsyncOptMixOut_AG_ReadOptMixV2;
        private AsyncOptMixEventHandler m_AsyncOptMixOut_AG_ReadOptMixExV2;
        private AsyncNckOptMixEventHandler m_AsyncNckOptMixOut_AG_ReadNckOptMix;
        private AsyncNckOptMixEventHandler m_AsyncNckOptMixOut_AG_ReadNckOptMixEx;
        /// <summary>
        /// Seven read variants, from ReadDataRK through ReadAreaExEx1, share
        /// AsyncDataRwRKEventHandler.
        /// </summary>
        private AsyncDataRwRKEventHandler m_AsyncDataRwRKOut_AG_ReadDataRK;
        private AsyncDataRwRKEventHandler m_AsyncDataRwRKOut_AG_ReadDataRKEx;
        private AsyncDataRwRKEventHandler m_AsyncDataRwRKOut_AG_ReadBitInWord;
        private AsyncDataRwRKEventHandler m_AsyncDataRwRKOut_AG_ReadArea;
        private AsyncDataRwRKEventHandler m_AsyncDataRwRKOut_AG_ReadAreaEx;
        private AsyncDataRwRKEventHandler m_AsyncDataRwRKOut_AG_ReadAreaEx1;
        private AsyncDataRwRKEventHandler m_AsyncDataRwRKOut_AG_ReadAreaExEx1;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_WriteAlarmMessage;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_ReadAlarmMessage;
        private AsyncByteFieldEventHandler m_AsyncByteFieldOut_AG_CreateProtocolText;
        private AsyncBReceiveExEventHandler m_AsyncBReceiveExOut_AG_BReceiveEx;
        private AsyncEventHandler m_AsyncOut_AG_BSend;
        private AsyncEventHandler m_AsyncOut_AG_Read;
        private AsyncEventHandler m_AsyncOut_AG_Write;
        private AsyncUSendReceiveEventHandler m_AsyncUSendReceiveOut_AG_USend;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_GetAGPath;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_GetConnRoute;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_GetProtocolType;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_EDRS;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_SetMode;
        private AsyncDiagMsgEventHandler m_AsyncDiagMsgOut_AG_GetDiagMsg;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_ADiagEvent;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_Synchronise;
        private AsyncEventHandler m_AsyncOut_AG_ActivateTrigger;
        private AsyncEventHandler m_AsyncOut_AG_StopScanning;
        private AsyncEventHandler m_AsyncOut_AG_StartScanning;
        /// <summary>
        /// The plain and extended cyclic reads share AsyncCyclicReadEventHandler. The Nck cyclic
        /// read further down has a separate type.
        /// </summary>
        private AsyncCyclicReadEventHandler m_AsyncCyclicReadOut_AG_CyclicRead;
        private AsyncCyclicReadEventHandler m_AsyncCyclicReadOut_AG_CyclicReadEx;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_AGetCallStatus;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_AGetOChar;
        private AsyncScanEventHandler m_AsyncScanOut_AG_StartEx;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_ABSend;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_DiagServerSignIn;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_DiagServerSignOut;
        private AsyncAlarmEventHandler m_AsyncAlarmOut_AG_GetAlarm;
        private AsyncOpenMsgEventHandler m_AsyncOpenMsgOut_AG_SDOpen;
        private AsyncRcvMsgStateEventHandler m_AsyncRcvMsgStateOut_AG_SDGetRcvMsgState;
        private AsyncChangeMsgStateFieldEventHandler m_AsyncChangeMsgStateFieldOut_AG_SDGetChangeMsgState;
        private AsyncChangeMsgStateFieldEventHandler m_AsyncChangeMsgStateFieldOut_AG_SDGetChangeMsgStateEx;
        private AsyncChangeMsgStateFieldEventHandler m_AsyncChangeMsgStateFieldOut_AG_SDGetChangeMsgStateEx2;
        private AsyncARInitEventHandler m_AsyncARInitOut_AG_ARInit;
        private AsyncChangeMsgStateFieldEventHandler m_AsyncChangeMsgStateFieldOut_AG_ARGetChangeMsgState;
        private AsyncARSendEventHandler m_AsyncARSendOut_AG_ARSend;
        /// <summary>
        /// The Nck data and program transfers share AsyncNckDataRwEventHandler. The mode and
        /// control commands after them mostly use the result-less AsyncEventHandler.
        /// </summary>
        private AsyncNckDataRwEventHandler m_AsyncNckDataRwOut_AG_NckReadData;
        private AsyncNckDataRwEventHandler m_AsyncNckDataRwOut_AG_NckReadProgram;
        private AsyncNckDataRwEventHandler m_AsyncNckDataRwOut_AG_NckWriteProgram;
        private AsyncInt32EventHandler m_AsyncInt32Out_AG_NckGetMachMode;
        private AsyncEventHandler m_AsyncOut_AG_NckMachModeTeachIn;
        private AsyncEventHandler m_AsyncOut_AG_NckMachModeJog;
        private AsyncEventHandler m_AsyncOut_AG_NckMachModeAutomatic;
        private AsyncNCKCyclicReadEventHandler m_AsyncNCKCyclicReadOut_AG_NCKCyclicRead;
        private AsyncEventHandler m_AsyncOut_AG_NckSelectProgram;
        private AsyncEventHandler m_AsyncOut_AG_NckSetStartMode;
        private AsyncEventHandler m_AsyncOut_AG_NckReset;
        private AsyncEventHandler m_AsyncOut_AG_NckStart;
        private AsyncEventHandler m_AsyncOut_AG_NckStop;
        private AsyncEventHandler m_AsyncOut_AG_NckInterrupt;
        private AsyncEventHandler m_AsyncOut_AG_NckCancelInterrupt;
        private AsyncEventHandler m_AsyncOut_AG_NckSaveProgram;
        private AsyncEventHandler m_AsyncOut_AG_NckDeleteProgram;
        private AsyncEventHandler m_AsyncOut_AG_NckSetProtection;
        private AsyncEventHandler m_AsyncOut_AG_NckUnSetProtection;
        private AsyncEventHandler m_AsyncOut_AG_NckMiniReset;
        private AsyncEventHandler m_AsyncOut_AG_NckMachModeHic;
        private AsyncEventHandler m_AsyncOut_AG_NckMachModeRef;
        /// <summary>
        /// Twelve numbered command fields, NckCommand1 to NckCommand12, all use AsyncEventHandler.
        /// </summary>
        private AsyncEventHandler m_AsyncOut_AG_NckCommand1;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand2;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand3;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand4;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand5;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand6;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand7;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand8;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand9;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand10;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand11;
        private AsyncEventHandler m_AsyncOut_AG_NckCommand12;
        /// <summary>
        /// The three Nck file-data operations share one type, while file deletion has no result
        /// value.
        /// </summary>
        private AsyncNCKFileDataEventHandler m_AsyncNCKFileDataOut_AG_NCKReadFileData;
        private AsyncNCKFileDataEventHandler m_AsyncNCKFileDataOut_AG_NCKReadFileDataEx;
        private AsyncNCKFileDataEventHandler m_AsyncNCKFileDataOut_AG_NCKWriteFileData;
        private AsyncEventHandler m_AsyncOut_AG_NCKDeleteFile;
        private AsyncEventHandler m_AsyncOut_AG_NckStopModFinish;
        private AsyncProgressDataEventHandler m_AsyncProgressDataOut_AG_NckGetProgressData;
        /// <summary>
        /// The four drive area operations, read and write on normal and RAM areas, share
        /// AsyncDataRWDriveEventHandler.
        /// </summary>
        private AsyncDataRWDriveEventHandler m_AsyncDataRWDriveOut_AG_DriveReadAreas;
        private AsyncDataRWDriveEventHandler m_AsyncDataRWDriveOut_AG_DriveWriteAreas;
        private AsyncDataRWDriveEventHandler m_AsyncDataRWDriveOut_AG_DriveReadRAMAreas;
        private AsyncDataRWDriveEventHandler m_AsyncDataRWDriveOut_AG_DriveWriteRAMAreas;
        /// <summary>
        /// The final NetPLC fields all use the result-less AsyncEventHandler.
        /// </summary>
        private AsyncEventHandler m_AsyncOut_AG_NetPLCSetProtection;
        private AsyncEventHandler m_AsyncOut_AG_NetPLCUnSetProtection;
        private AsyncEventHandler m_AsyncOut_AG_NetPLCDownload;

        // <summary>
        // This function creates and instance of the internal used AGDataReceiver class.
        // </summary>
        protected abstract void CreateDataReceiver();

        /// <summary>
        /// Clears _ErrorOcurred before the attempt so an error recorded by an earlier attempt does
        /// not carry over into this one. The boolean result comes straight from
        /// _Connection.Connect.
        /// </summary>
        public bool Connect()
        {
            _ErrorOcurred = false;
            return _Connection.Connect();
        }

        /// <summary>
        /// Delegates entirely to _Connection. Unlike Connect and StopReconnecting, it leaves
        /// _ErrorOcurred as it is.
        /// </summary>
        public bool Disconnect()
        {
            return _Connection.Disconnect();
        }

        /// <summary>
        /// Marks the data receiver disconnected first, then stops the reconnection loop on
        /// _Connection, and clears the error flag last. The result is that no stale error state
        /// remains once reconnecting has been abandoned. This requires _AGL_DataReceiver to exist
        /// already, or the first line throws a NullReferenceException.
        /// </summary>
        public void StopReconnecting()
        {
            _AGL_DataReceiver.Connected = false;
            _Connection.StopReconnection();
            _ErrorOcurred = false;
        }

        /// <summary>
        /// A device-level setup call keyed by _Connection.DevNr rather than ConnNr. The library
        /// code comes back untouched, with no HandleErrorCode or CheckFunctionResult, so the caller
        /// has to interpret it.
        /// </summary>
        public int Config()
        {
            return AGL4.Config(_Connection.DevNr);
        }

        /// <summary>
        /// Same as Config, but also forwards the command-line argument string unchanged. The code
        /// is returned unchecked.
        /// </summary>
        public int ConfigEx(string commandLineArguments)
        {
            return AGL4.ConfigEx(_Connection.DevNr, commandLineArguments);
        }

        /// <summary>
        /// Generic form: S is passed on as the type argument, so the library receives the typed
        /// value. The object-based overloads below go through SetParas_intern and GetParas_intern
        /// instead.
        /// </summary>
        public int SetParas<S>(int paraType, S para)
        {
            return AGL4.SetParas<S>(_Connection.DevNr, paraType, para);
        }

        /// <summary>
        /// para is passed by ref, so the library call can overwrite the caller's variable. The
        /// return code is not checked here.
        /// </summary>
        public int GetParas<S>(int paraType, ref S para)
        {
            return AGL4.GetParas<S>(_Connection.DevNr, paraType, ref para);
        }

        /// <summary>
        /// Non-generic counterpart for callers who only have an object. The boxed value goes to
        /// SetParas_intern as is.
        /// </summary>
        public int SetParas(int paraType, object para)
        {
            return AGL4.SetParas_intern(_Connection.DevNr, paraType, para);
        }

        /// <summary>
        /// para is a ref object, so the call can replace the caller's reference with a different
        /// object.
        /// </summary>
        public int GetParas(int paraType, ref object para)
        {
            return AGL4.GetParas_intern(_Connection.DevNr, paraType, ref para);
        }

        /// <summary>
        /// One of the few setup calls that reports failures. A negative code is wrapped in an
        /// ErrorDO with FunctionType.SetDevType and false as its third argument, then handed to
        /// HandleErrorCode. Zero and positive values skip reporting. The code is returned either
        /// way.
        /// </summary>
        public int SetDevType(int devType)
        {
            int errCode = AGL4.SetDevType(_Connection.DevNr, devType);
            if (errCode < 0)
                HandleErrorCode(new ErrorDO(errCode, FunctionType.SetDevType, false));
            return errCode;
        }

        /// <summary>
        /// The single int carries both outcomes. A non-negative value goes back unchanged, while a
        /// negative one is first reported through HandleErrorCode. For example, -3 is reported and
        /// then returned, while 2 is only returned.
        /// </summary>
        public int GetDevType()
        {
            int errCode = AGL4.GetDevType(_Connection.DevNr);
            if (errCode < 0)
                HandleErrorCode(new ErrorDO(errCode, FunctionType.GetDevType, false));
            return errCode;
        }

        /// <summary>
        /// Takes only a paraType and has no value argument, unlike SetParas. The result is returned
        /// unchecked, as is WriteParas's below.
        /// </summary>
        public int ReadParas(int paraType)
        {
            return AGL4.ReadParas(_Connection.DevNr, paraType);
        }

        public int WriteParas(int paraType)
        {
            return AGL4.WriteParas(_Connection.DevNr, paraType);
        }

        /// <summary>
        /// ReadDevice and WriteDevice take nothing but the device number, and both return the
        /// library code unchecked.
        /// </summary>
        public int ReadDevice()
        {
            return AGL4.ReadDevice(_Connection.DevNr);
        }

        public int WriteDevice()
        {
            return AGL4.WriteDevice(_Connection.DevNr);
        }

        /// <summary>
        /// fileName is passed as given, and the wrapper does no path handling. A negative result is
        /// reported through HandleErrorCode in the same way as SetDevType, and WriteParasToFile
        /// below follows the same rule.
        /// </summary>
        public int ReadParasFromFile(string fileName)
        {
            int errCode = AGL4.ReadParasFromFile(_Connection.DevNr, fileName);
            if (errCode < 0)
                HandleErrorCode(new ErrorDO(errCode, FunctionType.ReadParasFromFile, false));
            return errCode;
        }

        public int WriteParasToFile(string fileName)
        {
            int errCode = AGL4.WriteParasToFile(_Connection.DevNr, fileName);
            if (errCode < 0)
                HandleErrorCode(new ErrorDO(errCode, FunctionType.WriteParasToFile, false));
            return errCode;
        }

        /// <summary>
        /// Keyed by DevNr and a caller-supplied job number. result is a ref struct the library call
        /// can write into, and the code is returned without a check.
        /// </summary>
        public int WaitForJobEx(int jobNr, ref AGL4.RESULT40 result)
        {
            return AGL4.WaitForJobEx(_Connection.DevNr, jobNr, ref result);
        }

        /// <summary>
        /// Same as WaitForJobEx but without a result struct. The code is returned unchecked.
        /// </summary>
        public int WaitForJob(int jobNr)
        {
            return AGL4.WaitForJob(_Connection.DevNr, jobNr);
        }

        /// <summary>
        /// Turns an error code into text. If the library supplies no message, the code itself is
        /// shown in hex instead, so the caller always gets a string to display.
        /// </summary>
        public string GetErrorMsg(int errorCode)
        {
            string msg;
            int res = AGL4.GetErrorMsg(errorCode, out msg);
            // The fallback applies only when the library call returns 0. Any other return value
            // leaves msg as the library set it.
            if (res == 0)
                msg = String.Format("{0:X4}", errorCode).ToUpper(); //4 digits
            return msg;
        }

        /// <summary>
        /// Uses the instance-wide Timeout so that both overloads share the checking path in the
        /// timeout version.
        /// </summary>
        public int GetLifeList(byte[] list)
        {
            return GetLifeList(list, Timeout);
        }

        /// <summary>
        /// Keyed by DevNr rather than ConnNr, yet its result still goes to CheckFunctionResult with
        /// the timeout, unlike the setup calls above. list is filled by the library call, so its
        /// size is the caller's concern.
        /// </summary>
        public int GetLifeList(byte[] list, int timeout)
        {
            int errCode = AGL4.GetLifeList(_Connection.DevNr, list, timeout);
            // Every CheckFunctionResult call here builds its ErrorDO with true as the third
            // argument, while the HandleErrorCode paths use false. The timeout travels alongside
            // the error.
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.GetLifeList, true), timeout);
            return errCode;
        }

        /// <summary>
        /// plc is an out parameter, so C# guarantees it holds a value on return even when errCode
        /// signals failure. Check errCode before using plc.
        /// </summary>
        public int GetDirectPLC(out byte plc)
        {
            return GetDirectPLC(out plc, Timeout);
        }

        /// <summary>
        /// The second DevNr call that is checked. Its reporting path matches GetLifeList.
        /// </summary>
        public int GetDirectPLC(out byte plc, int timeout)
        {
            int errCode = AGL4.GetDirectPLC(_Connection.DevNr, out plc, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.GetDirectPLC, true), timeout);
            return errCode;
        }

        /// <summary>
        /// Uses ConnNr but has no timeout overload and no result check. The library's int goes back
        /// unchanged.
        /// </summary>
        public int ReadMaxPacketSize()
        {
            return AGL4.ReadMaxPacketSize(_Connection.ConnNr);
        }

        /// <summary>
        /// state is a ref struct, so it is the caller's own instance that the library call writes
        /// into.
        /// </summary>
        public int GetRedConnStateMsg(ref AGL4.RED_CONN_STATE state)
        {
            return GetRedConnStateMsg(ref state, Timeout);
        }

        public int GetRedConnStateMsg(ref AGL4.RED_CONN_STATE state, int timeout)
        {
            int errCode = AGL4.GetRedConnStateMsg(_Connection.ConnNr, ref state, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.GetRedConnStateMsg, true), timeout);
            return errCode;
        }

        public int ReadOpState(out int state)
        {
            return ReadOpState(out state, Timeout);
        }

        /// <summary>
        /// The typical connection-level pattern: call AGL4 with ConnNr and the timeout, report
        /// through CheckFunctionResult, then return the same code. Most of the methods below follow
        /// it, changing only the AGL4 function, the FunctionType and the argument list.
        /// </summary>
        public int ReadOpState(out int state, int timeout)
        {
            int errCode = AGL4.ReadOpState(_Connection.ConnNr, out state, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadOpState, true), timeout);
            return errCode;
        }

        public int ReadOpStateEx(out int state)
        {
            return ReadOpStateEx(out state, Timeout);
        }

        /// <summary>
        /// Same shape as ReadOpState. The separate FunctionType lets error reports tell the two
        /// variants apart.
        /// </summary>
        public int ReadOpStateEx(out int state, int timeout)
        {
            int errCode = AGL4.ReadOpStateEx(_Connection.ConnNr, out state, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadOpStateEx, true), timeout);
            return errCode;
        }

        public int GetPLCStartOptions(out int startoptions)
        {
            return GetPLCStartOptions(out startoptions, Timeout);
        }

        /// <summary>
        /// startoptions comes back through out, and the return value is only the error code.
        /// </summary>
        public int GetPLCStartOptions(out int startoptions, int timeout)
        {
            int errCode = AGL4.GetPLCStartOptions(_Connection.ConnNr, out startoptions, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.GetPLCStartOptions, true), timeout);
            return errCode;
        }

        public int PLCStop()
        {
            return PLCStop(Timeout);
        }

        /// <summary>
        /// A command with no output value. The return code is the only sign of the outcome, and it
        /// has also been passed to CheckFunctionResult before the method returns.
        /// </summary>
        public int PLCStop(int timeout)
        {
            int errCode = AGL4.PLCStop(_Connection.ConnNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.PLCStop, true), timeout);
            return errCode;
        }

        public int PLCStart()
        {
            return PLCStart(Timeout);
        }

        /// <summary>
        /// Identical in shape to PLCStop. Only the AGL4 call and the FunctionType differ.
        /// </summary>
        public int PLCStart(int timeout)
        {
            int errCode = AGL4.PLCStart(_Connection.ConnNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.PLCStart, true), timeout);
            return errCode;
        }

        public int PLCResume()
        {
            return PLCResume(Timeout);
        }

        /// <summary>
        /// Resume variant. Same reporting path as PLCStart.
        /// </summary>
        public int PLCResume(int timeout)
        {
            int errCode = AGL4.PLCResume(_Connection.ConnNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.PLCResume, true), timeout);
            return errCode;
        }

        public int PLCColdStart()
        {
            return PLCColdStart(Timeout);
        }

        /// <summary>
        /// Cold-start variant. Same reporting path as PLCStart.
        /// </summary>
        public int PLCColdStart(int timeout)
        {
            int errCode = AGL4.PLCColdStart(_Connection.ConnNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.PLCColdStart, true), timeout);
            return errCode;
        }

        public int IsHPLC(out int isHplc)
        {
            return IsHPLC(out isHplc, Timeout);
        }

        /// <summary>
        /// The answer arrives in the out int isHplc, while the return value is the error code.
        /// Reading the return value as the answer would be a mistake.
        /// </summary>
        public int IsHPLC(out int isHplc, int timeout)
        {
            int errCode = AGL4.IsHPLC(_Connection.ConnNr, out isHplc, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.IsHPLC, true), timeout);
            return errCode;
        }

        public int HPLCStop(int cpuNr)
        {
            return HPLCStop(cpuNr, Timeout);
        }

        /// <summary>
        /// cpuNr chooses which CPU the command targets. It is forwarded without any range check in
        /// this method, and HPLCStart and HPLCColdStart below do the same.
        /// </summary>
        public int HPLCStop(int cpuNr, int timeout)
        {
            int errCode = AGL4.HPLCStop(_Connection.ConnNr, cpuNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.HPLCStop, true), timeout);
            return errCode;
        }

        public int HPLCStart(int cpuNr)
        {
            return HPLCStart(cpuNr, Timeout);
        }

        public int HPLCStart(int cpuNr, int timeout)
        {
            int errCode = AGL4.HPLCStart(_Connection.ConnNr, cpuNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.HPLCStart, true), timeout);
            return errCode;
        }

        public int HPLCColdStart(int cpuNr)
        {
            return HPLCColdStart(cpuNr, Timeout);
        }

        public int HPLCColdStart(int cpuNr, int timeout)
        {
            int errCode = AGL4.HPLCColdStart(_Connection.ConnNr, cpuNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.HPLCColdStart, true), timeout);
            return errCode;
        }

        public int GetPLCClock(ref AGL4.TOD tod)
        {
            return GetPLCClock(ref tod, Timeout);
        }

        /// <summary>
        /// tod is a ref struct that the library call can fill with the clock value. Its contents
        /// matter only when errCode indicates success.
        /// </summary>
        public int GetPLCClock(ref AGL4.TOD tod, int timeout)
        {
            int errCode = AGL4.GetPLCClock(_Connection.ConnNr, ref tod, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.GetPLCClock, true), timeout);
            return errCode;
        }

        public int SetPLCClock(ref AGL4.TOD tod)
        {
            return SetPLCClock(ref tod, Timeout);
        }

        /// <summary>
        /// tod is passed by ref even though it is the input here. The call can therefore still
        /// write to the caller's struct.
        /// </summary>
        public int SetPLCClock(ref AGL4.TOD tod, int timeout)
        {
            int errCode = AGL4.SetPLCClock(_Connection.ConnNr, ref tod, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.SetPLCClock, true), timeout);
            return errCode;
        }

        public int SyncPLCClock()
        {
            return SyncPLCClock(Timeout);
        }

        /// <summary>
        /// Takes no data apart from the timeout. Any clock value it uses is decided inside the
        /// library call.
        /// </summary>
        public int SyncPLCClock(int timeout)
        {
            int errCode = AGL4.SyncPLCClock(_Connection.ConnNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.SyncPLCClock, true), timeout);
            return errCode;
        }

        public int ReadMLFBNr(out string mlfbNr)
        {
            return ReadMLFBNr(out mlfbNr, Timeout);
        }

        /// <summary>
        /// Reported under FunctionType.ReadMLFB, not a name ending in Nr. Search by that value when
        /// tracing its errors.
        /// </summary>
        public int ReadMLFBNr(out string mlfbNr, int timeout)
        {
            int errCode = AGL4.ReadMLFBNr(_Connection.ConnNr, out mlfbNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadMLFB, true), timeout);
            return errCode;
        }

        public int ReadMLFBNrEx(out string mlfbNr, out ushort plcVer, out ushort pGasVer)
        {
            return ReadMLFBNrEx(out mlfbNr, out plcVer, out pGasVer, Timeout);
        }

        /// <summary>
        /// Three out values come back together, and the error is reported under
        /// FunctionType.ReadMLFBEx.
        /// </summary>
        public int ReadMLFBNrEx(out string mlfbNr, out ushort plcVer, out ushort pGasVer, int timeout)
        {
            int errCode = AGL4.ReadMLFBNrEx(_Connection.ConnNr, out mlfbNr, out plcVer, out pGasVer, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadMLFBEx, true), timeout);
            return errCode;
        }

        public int ReadPLCInfo(ref AGL4.PLCINFO plcInfo)
        {
            return ReadPLCInfo(ref plcInfo, Timeout);
        }

        /// <summary>
        /// plcInfo is a caller-owned ref struct that the library call writes into. ReadCycleTime,
        /// ReadProtLevel, ReadS7LED and GetExtModuleInfo below follow the same ref-struct pattern.
        /// </summary>
        public int ReadPLCInfo(ref AGL4.PLCINFO plcInfo, int timeout)
        {
            int errCode = AGL4.ReadPLCInfo(_Connection.ConnNr, ref plcInfo, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadPLCInfo, true), timeout);
            return errCode;
        }

        public int ReadCycleTime(ref AGL4.CYCLETIME cycleTime)
        {
            return ReadCycleTime(ref cycleTime, Timeout);
        }

        public int ReadCycleTime(ref AGL4.CYCLETIME cycleTime, int timeout)
        {
            int errCode = AGL4.ReadCycleTime(_Connection.ConnNr, ref cycleTime, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadCycleTime, true), timeout);
            return errCode;
        }

        public int ReadProtLevel(ref AGL4.PROTLEVEL protLevel)
        {
            return ReadProtLevel(ref protLevel, Timeout);
        }

        public int ReadProtLevel(ref AGL4.PROTLEVEL protLevel, int timeout)
        {
            int errCode = AGL4.ReadProtLevel(_Connection.ConnNr, ref protLevel, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadProtLevel, true), timeout);
            return errCode;
        }

        public int ReadS7Ident(string[] s7Ident)
        {
            return ReadS7Ident(s7Ident, Timeout);
        }

        /// <summary>
        /// s7Ident is a caller-allocated array passed as is. Its length is set by whoever creates
        /// it, not by this wrapper.
        /// </summary>
        public int ReadS7Ident(string[] s7Ident, int timeout)
        {
            int errCode = AGL4.ReadS7Ident(_Connection.ConnNr, s7Ident, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadS7Ident, true), timeout);
            return errCode;
        }

        public int ReadS7LED(ref AGL4.S7_LED leds)
        {
            return ReadS7LED(ref leds, Timeout);
        }

        public int ReadS7LED(ref AGL4.S7_LED leds, int timeout)
        {
            int errCode = AGL4.ReadS7LED(_Connection.ConnNr, ref leds, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadS7LED, true), timeout);
            return errCode;
        }

        public int GetExtModuleInfo(ref AGL4.EXT_MODULE_INFO moduleinfo)
        {
            return GetExtModuleInfo(ref moduleinfo, Timeout);
        }

        public int GetExtModuleInfo(ref AGL4.EXT_MODULE_INFO moduleinfo, int timeout)
        {
            int errCode = AGL4.GetExtModuleInfo(_Connection.ConnNr, ref moduleinfo, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.GetExtModuleInfo, true), timeout);
            return errCode;
        }

        public int ReadSzl(int szlId, int index, ref byte[] buff, out int buffLength)
        {
            return ReadSzl(szlId, index, ref buff, out buffLength, Timeout);
        }

        /// <summary>
        /// buff is by ref, so the library call can replace the array itself, and buffLength is a
        /// separate out value. szlId and index are forwarded unchanged.
        /// </summary>
        public int ReadSzl(int szlId, int index, ref byte[] buff, out int buffLength, int timeout)
        {
            int errCode = AGL4.ReadSzl(_Connection.ConnNr, szlId, index, ref buff, out buffLength, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadSzl, true), timeout);
            return errCode;
        }

        public int IsPasswordReq(ref int pwReq)
        {
            return IsPasswordReq(ref pwReq, Timeout);
        }

        /// <summary>
        /// pwReq is ref, not out, so C# requires the caller to initialise it before the call.
        /// </summary>
        public int IsPasswordReq(ref int pwReq, int timeout)
        {
            int errCode = AGL4.IsPasswordReq(_Connection.ConnNr, ref pwReq, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.IsPasswordReq, true), timeout);
            return errCode;
        }

        public int SetPassword(string password)
        {
            return SetPassword(password, Timeout);
        }

        /// <summary>
        /// The password string is forwarded as given, and this wrapper keeps no copy of it.
        /// </summary>
        public int SetPassword(string password, int timeout)
        {
            int errCode = AGL4.SetPassword(_Connection.ConnNr, password, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.SetPassword, true), timeout);
            return errCode;
        }

        public int UnSetPassword()
        {
            return UnSetPassword(Timeout);
        }

        /// <summary>
        /// Takes no password argument, only the timeout.
        /// </summary>
        public int UnSetPassword(int timeout)
        {
            int errCode = AGL4.UnSetPassword(_Connection.ConnNr, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.UnSetPassword, true), timeout);
            return errCode;
        }

        public int ReadDiagBufferEntrys(out int entries)
        {
            return ReadDiagBufferEntrys(out entries, Timeout);
        }

        /// <summary>
        /// The count comes back as an out int, the same int form that ReadDiagBuffer takes by ref.
        /// </summary>
        public int ReadDiagBufferEntrys(out int entries, int timeout)
        {
            int errCode = AGL4.ReadDiagBufferEntrys(_Connection.ConnNr, out entries, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadDiagBufferEntrys, true), timeout);
            return errCode;
        }

        public int ReadDiagBuffer(ref int entries, ref byte[] diagBuff)
        {
            return ReadDiagBuffer(ref entries, ref diagBuff, Timeout);
        }

        /// <summary>
        /// Checks the buffer size before any library call. On failure it returns
        /// AGL40_PARAMETER_ERROR directly, without CheckFunctionResult, so nothing is reported. A
        /// null diagBuff throws when its Length is read.
        /// </summary>
        public int ReadDiagBuffer(ref int entries, ref byte[] diagBuff, int timeout)
        {
            // The rule is 20 bytes per requested entry plus 8 more. For 10 entries, 10 * 20 + 8 =
            // 208 bytes are needed, and even 0 entries needs 8.
            if (diagBuff.Length < entries * 20 + 8)
                return AGL4.AGL40_PARAMETER_ERROR;

            // entries is by ref, so the library call can change the count the caller asked for.
            // diagBuff is by ref as well.
            int errCode = AGL4.ReadDiagBuffer(_Connection.ConnNr, ref entries, ref diagBuff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadDiagBuffer, true), timeout);
            return errCode;
        }

        public int GetDiagBufferEntry(int index, ref byte[] diagBuff, out string text)
        {
            // Works only on an already-read buffer. It uses no connection number and no timeout,
            // and the result goes back unchecked.
            return AGL4.GetDiagBufferEntry(index, ref diagBuff, out text);
        }

        public int ReadDBCount(out int dbCount)
        {
            return ReadDBCount(out dbCount, Timeout);
        }

        public int ReadDBCount(out int dbCount, int timeout)
        {
            // dbCount is an out int. Only the error code goes through CheckFunctionResult.
            int errCode = AGL4.ReadDBCount(_Connection.ConnNr, out dbCount, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadDBCount, true), timeout);
            return errCode;
        }

        public int ReadDBList(ref int dbCount, ushort[] dbList)
        {
            return ReadDBList(ref dbCount, dbList, Timeout);
        }

        public int ReadDBList(ref int dbCount, ushort[] dbList, int timeout)
        {
            // dbList is a caller-allocated ushort array passed as is. dbCount goes in and can come
            // back changed because it is ref.
            int errCode = AGL4.ReadDBList(_Connection.ConnNr, ref dbCount, dbList, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadDBList, true), timeout);
            return errCode;
        }

        public int ReadDBLen(int dbNr, out int dbLen)
        {
            return ReadDBLen(dbNr, out dbLen, Timeout);
        }

        public int ReadDBLen(int dbNr, out int dbLen, int timeout)
        {
            // dbNr names the block to measure, and the length comes back through out dbLen.
            int errCode = AGL4.ReadDBLen(_Connection.ConnNr, dbNr, out dbLen, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadDBLen, true), timeout);
            return errCode;
        }

        public int ReadAllBlockCount(ref AGL4.ALL_BLOCK_COUNT allblockcount)
        {
            return ReadAllBlockCount(ref allblockcount, Timeout);
        }

        public int ReadAllBlockCount(ref AGL4.ALL_BLOCK_COUNT allblockcount, int timeout)
        {
            // allblockcount is a ref struct that the library call can fill.
            int errCode = AGL4.ReadAllBlockCount(_Connection.ConnNr, ref allblockcount, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadAllBlockCount, true), timeout);
            return errCode;
        }

        public int ReadBlockCount(int blocktype, out int blockcount)
        {
            return ReadBlockCount(blocktype, out blockcount, Timeout);
        }

        public int ReadBlockCount(int blocktype, out int blockcount, int timeout)
        {
            // blocktype is forwarded unchanged, and the count returns through out.
            int errCode = AGL4.ReadBlockCount(_Connection.ConnNr, blocktype, out blockcount, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadBlockCount, true), timeout);
            return errCode;
        }

        public int ReadBlockList(int blocktype, ref int blockcount, out ushort[] blocklist)
        {
            return ReadBlockList(blocktype, ref blockcount, out blocklist, Timeout);
        }

        public int ReadBlockList(int blocktype, ref int blockcount, out ushort[] blocklist, int timeout)
        {
            // blocklist is out here, so the library supplies the array itself. ReadDBList, by
            // contrast, takes a caller-allocated array.
            int errCode = AGL4.ReadBlockList(_Connection.ConnNr, blocktype, ref blockcount, out blocklist, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadBlockList, true), timeout);
            return errCode;
        }

        public int ReadBlockLen(int blocktype, int blocknr, out int blocklen)
        {
            return ReadBlockLen(blocktype, blocknr, out blocklen, Timeout);
        }

        public int ReadBlockLen(int blocktype, int blocknr, out int blocklen, int timeout)
        {
            // Both blocktype and blocknr are forwarded unchanged, and the length returns through
            // out blocklen.
            int errCode = AGL4.ReadBlockLen(_Connection.ConnNr, blocktype, blocknr, out blocklen, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadBlockLen, true), timeout);
            return errCode;
        }

        public int ReadInBytes(int start, int count, byte[] buff)
        {
            return ReadInBytes(start, count, buff, Timeout);
        }

        public int ReadInBytes(int start, int count, byte[] buff, int timeout)
        {
            // start, count and buff go to the library as given. This and the next five area reads
            // differ only in the AGL4 function and the FunctionType they use.
            int errCode = AGL4.ReadInBytes(_Connection.ConnNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadInBytes, true), timeout);
            return errCode;
        }

        public int ReadPInBytes(int start, int count, byte[] buff)
        {
            return ReadPInBytes(start, count, buff, Timeout);
        }

        public int ReadPInBytes(int start, int count, byte[] buff, int timeout)
        {
            // Same shape as ReadInBytes, with FunctionType.ReadPInBytes.
            int errCode = AGL4.ReadPInBytes(_Connection.ConnNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadPInBytes, true), timeout);
            return errCode;
        }

        public int ReadOutBytes(int start, int count, byte[] buff)
        {
            return ReadOutBytes(start, count, buff, Timeout);
        }

        public int ReadOutBytes(int start, int count, byte[] buff, int timeout)
        {
            // Same shape as ReadInBytes, with FunctionType.ReadOutBytes.
            int errCode = AGL4.ReadOutBytes(_Connection.ConnNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadOutBytes, true), timeout);
            return errCode;
        }

        public int ReadFlagBytes(int start, int count, byte[] buff)
        {
            return ReadFlagBytes(start, count, buff, Timeout);
        }

        public int ReadFlagBytes(int start, int count, byte[] buff, int timeout)
        {
            // Same shape as ReadInBytes, with FunctionType.ReadFlagBytes.
            int errCode = AGL4.ReadFlagBytes(_Connection.ConnNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadFlagBytes, true), timeout);
            return errCode;
        }

        public int ReadSFlagBytes(int start, int count, byte[] buff)
        {
            return ReadSFlagBytes(start, count, buff, Timeout);
        }

        public int ReadSFlagBytes(int start, int count, byte[] buff, int timeout)
        {
            // Same shape as ReadInBytes, with FunctionType.ReadSFlagBytes.
            int errCode = AGL4.ReadSFlagBytes(_Connection.ConnNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadSFlagBytes, true), timeout);
            return errCode;
        }

        public int ReadVarBytes(int start, int count, byte[] buff)
        {
            return ReadVarBytes(start, count, buff, Timeout);
        }

        public int ReadVarBytes(int start, int count, byte[] buff, int timeout)
        {
            // Same shape as ReadInBytes, with FunctionType.ReadVarBytes.
            int errCode = AGL4.ReadVarBytes(_Connection.ConnNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadVarBytes, true), timeout);
            return errCode;
        }

        public int ReadDataBytes(int dbNr, int start, int count, byte[] buff)
        {
            return ReadDataBytes(dbNr, start, count, buff, Timeout);
        }

        public int ReadDataBytes(int dbNr, int start, int count, byte[] buff, int timeout)
        {
            // Adds dbNr in front of start and count. Otherwise it matches the byte-area reads.
            int errCode = AGL4.ReadDataBytes(_Connection.ConnNr, dbNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadDataBytes, true), timeout);
            return errCode;
        }

        public int ReadDataWords(int dbNr, int start, int count, ushort[] buff)
        {
            return ReadDataWords(dbNr, start, count, buff, Timeout);
        }

        public int ReadDataWords(int dbNr, int start, int count, ushort[] buff, int timeout)
        {
            // Same as ReadDataBytes but fills a ushort array. Only buff's element type differs in
            // the signature.
            int errCode = AGL4.ReadDataWords(_Connection.ConnNr, dbNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadDataWords, true), timeout);
            return errCode;
        }

        public int ReadTimerWords(int start, int count, ushort[] buff)
        {
            return ReadTimerWords(start, count, buff, Timeout);
        }

        public int ReadTimerWords(int start, int count, ushort[] buff, int timeout)
        {
            // Uses the same ushort buffer type as ReadCounterWords below. Only the AGL4 call and
            // the FunctionType set them apart.
            int errCode = AGL4.ReadTimerWords(_Connection.ConnNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadTimerWords, true), timeout);
            return errCode;
        }

        public int ReadCounterWords(int start, int count, ushort[] buff)
        {
            return ReadCounterWords(start, count, buff, Timeout);
        }

        public int ReadCounterWords(int start, int count, ushort[] buff, int timeout)
        {
            // Same shape as ReadTimerWords.
            int errCode = AGL4.ReadCounterWords(_Connection.ConnNr, start, count, buff, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadCounterWords, true), timeout);
            return errCode;
        }

        public int ReadMix(AGL4.DATA_RW40[] buff, int count)
        {
            return ReadMix(buff, count, Timeout);
        }

        public int ReadMix(AGL4.DATA_RW40[] buff, int count, int timeout)
        {
            // buff is an array of DATA_RW40 entries, and count travels as a separate argument. The
            // same array reaches the library, so any data it writes ends up in the caller's array.
            int errCode = AGL4.ReadMix(_Connection.ConnNr, buff, count, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadMix, true), timeout);
            return errCode;
        }

        public int ReadMixEx(AGL4.DATA_RW40[] buff, int count)
        {
            return ReadMixEx(buff, count, Timeout);
        }

        public int ReadMixEx(AGL4.DATA_RW40[] buff, int count, int timeout)
        {
            // Same shape as ReadMix, reported under FunctionType.ReadMixEx.
            int errCode = AGL4.ReadMixEx(_Connection.ConnNr, buff, count, timeout);
            CheckFunctionResult(new ErrorDO(errCode, FunctionType.ReadMixEx, true), timeout);
            return errCode;
        }

        /// <summary>
        /// Writes mirror the reads. This overload fills in Timeout and hands off to the
        /// four-argument WriteInBytes.
        /// </summary>
        public int WriteInBytes(int start, int count, byte[] buff)
        {
            return WriteInBytes(start, count, buff, Timeout);
        }
    }
}
