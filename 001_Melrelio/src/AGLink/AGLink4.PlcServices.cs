/*
 * Forwards PLC write, optimized mixed read/write, RK 512, 3964, unstructured send/receive, S7
 * block, status, diagnostic, cyclic-read, alarm, message and AR calls to the static AGL4
 * functions, each bound to the connection held in _Connection. Most calls share one shape: an
 * overload without a timeout passes the shared Timeout property, and the timed overload calls
 * AGL4, wraps the raw code in an ErrorDO flagged true, hands it with the same timeout to
 * CheckFunctionResult (CheckCyclicFunctionResult for the cyclic-read group), then returns the raw
 * code unchanged. The optimized-job groups need an order of calls: an Init call fills the opt
 * handle by ref and, on a zero result, attaches a PLC notification from _AGL_DataReceiver to it;
 * the matching Read or Write call then uses that handle; the matching End call is given the same
 * handle. Init and End calls skip the timeout check and pass only negative results to
 * HandleErrorCode.
 */
namespace Melrelio.AGLink
{
	// abstract class to implement the interface IAGLink4 -----------------------------
	// -> the interface defines all needed methods
	// -> this class is taken to overload the methods
	internal abstract partial class AGLink4 : InternalBase, IAGLink4, System.IDisposable, IDataConsumer
	{
		#region public functions() - IN/OUT-Buffer
		/// <summary>
		/// start, count and buff go to AGL4 unchecked, so any mismatch between count and
		/// buff.Length shows up only as the library's return code. That code is returned as is, so
		/// a caller sees the same number that CheckFunctionResult was given.
		/// </summary>
		public int WriteInBytes(int start, int count, byte[] buff, int timeout)
		{
			// The connection number is read from _Connection on every call, so calls always use
			// whatever connection the object holds at that moment.
			int nFuncResult = AGL4.WriteInBytes(_Connection.ConnNr, start, count, buff, timeout);
			// Checking runs after the library call and before the return. The ErrorDO carries the
			// result, the FunctionType naming this call and the flag true, and the timeout is
			// passed along so the checker knows the limit that applied.
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteInBytes, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// The timeout comes from the Timeout property, read at call time, so a change to Timeout
		/// affects every later call made through an overload like this one.
		/// </summary>
		public int WriteOutBytes(int start, int count, byte[] buff)
		{
			return WriteOutBytes(start, count, buff, Timeout);
		}

		/// <summary>
		/// Same call, check, return sequence as WriteInBytes, aimed at AGL4.WriteOutBytes; only the
		/// AGL4 entry and the FunctionType tag differ.
		/// </summary>
		public int WriteOutBytes(int start, int count, byte[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteOutBytes(_Connection.ConnNr, start, count, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteOutBytes, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards to the overload below with Timeout.
		/// </summary>
		public int WritePOutBytes(int start, int count, byte[] buff)
		{
			return WritePOutBytes(start, count, buff, Timeout);
		}

		/// <summary>
		/// The FunctionType tag passed here must match the AGL4 call above it, because that tag is
		/// the only thing in the ErrorDO that tells which call produced the code.
		/// </summary>
		public int WritePOutBytes(int start, int count, byte[] buff, int timeout)
		{
			int nFuncResult = AGL4.WritePOutBytes(_Connection.ConnNr, start, count, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WritePOutBytes, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Flag
		/// <summary>
		/// Untimed form for flag bytes; it forwards with Timeout.
		/// </summary>
		public int WriteFlagBytes(int start, int count, byte[] buff)
		{
			return WriteFlagBytes(start, count, buff, Timeout);
		}

		/// <summary>
		/// Flag area write; start, count and buff pass through unchanged, and the result goes
		/// through CheckFunctionResult like the other writes.
		/// </summary>
		public int WriteFlagBytes(int start, int count, byte[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteFlagBytes(_Connection.ConnNr, start, count, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteFlagBytes, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int WriteSFlagBytes(int start, int count, byte[] buff)
		{
			return WriteSFlagBytes(start, count, buff, Timeout);
		}

		/// <summary>
		/// Same sequence as WriteFlagBytes with its own AGL4 entry and FunctionType.WriteSFlagBytes
		/// tag.
		/// </summary>
		public int WriteSFlagBytes(int start, int count, byte[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteSFlagBytes(_Connection.ConnNr, start, count, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteSFlagBytes, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Data
		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int WriteVarBytes(int start, int count, byte[] buff)
		{
			return WriteVarBytes(start, count, buff, Timeout);
		}

		/// <summary>
		/// Same sequence, using AGL4.WriteVarBytes and its matching FunctionType tag.
		/// </summary>
		public int WriteVarBytes(int start, int count, byte[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteVarBytes(_Connection.ConnNr, start, count, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteVarBytes, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// dbNr selects the data block; the untimed form forwards all four arguments with Timeout.
		/// </summary>
		public int WriteDataBytes(int dbNr, int start, int count, byte[] buff)
		{
			return WriteDataBytes(dbNr, start, count, buff, Timeout);
		}

		/// <summary>
		/// dbNr is passed right after the connection number and before start and count, matching
		/// the argument order of AGL4.WriteDataBytes.
		/// </summary>
		public int WriteDataBytes(int dbNr, int start, int count, byte[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteDataBytes(_Connection.ConnNr, dbNr, start, count, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteDataBytes, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed word form; it forwards with Timeout.
		/// </summary>
		public int WriteDataWords(int dbNr, int start, int count, ushort[] buff)
		{
			return WriteDataWords(dbNr, start, count, buff, Timeout);
		}

		/// <summary>
		/// The buffer is ushort[] rather than byte[]; count is passed on exactly as given, with no
		/// conversion between bytes and words here.
		/// </summary>
		public int WriteDataWords(int dbNr, int start, int count, ushort[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteDataWords(_Connection.ConnNr, dbNr, start, count, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteDataWords, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Timer + Counter
		/// <summary>
		/// Untimed form for timer words; it forwards with Timeout.
		/// </summary>
		public int WriteTimerWords(int start, int count, ushort[] buff)
		{
			return WriteTimerWords(start, count, buff, Timeout);
		}

		/// <summary>
		/// Same sequence with a ushort[] buffer, using AGL4.WriteTimerWords.
		/// </summary>
		public int WriteTimerWords(int start, int count, ushort[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteTimerWords(_Connection.ConnNr, start, count, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteTimerWords, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form for counter words; it forwards with Timeout.
		/// </summary>
		public int WriteCounterWords(int start, int count, ushort[] buff)
		{
			return WriteCounterWords(start, count, buff, Timeout);
		}

		/// <summary>
		/// Same sequence with a ushort[] buffer, using AGL4.WriteCounterWords.
		/// </summary>
		public int WriteCounterWords(int start, int count, ushort[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteCounterWords(_Connection.ConnNr, start, count, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteCounterWords, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Beliebige Datenquellen
		/// <summary>
		/// buff holds DATA_RW40 entries for one mixed write; count travels separately and is never
		/// compared with buff.Length here.
		/// </summary>
		public int WriteMix(AGL4.DATA_RW40[] buff, int count)
		{
			return WriteMix(buff, count, Timeout);
		}

		/// <summary>
		/// One library call writes all entries; the single return code covers the whole call and is
		/// checked once under FunctionType.WriteMix.
		/// </summary>
		public int WriteMix(AGL4.DATA_RW40[] buff, int count, int timeout)
		{
			int nFuncResult = AGL4.WriteMix(_Connection.ConnNr, buff, count, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteMix, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - extended Defines
		/// <summary>
		/// Untimed form of the extended mixed write; it forwards with Timeout.
		/// </summary>
		public int WriteMixEx(AGL4.DATA_RW40[] buff, int count)
		{
			return WriteMixEx(buff, count, Timeout);
		}

		/// <summary>
		/// Uses the same DATA_RW40 entries as WriteMix but a separate AGL4 entry and FunctionType
		/// tag.
		/// </summary>
		public int WriteMixEx(AGL4.DATA_RW40[] buff, int count, int timeout)
		{
			int nFuncResult = AGL4.WriteMixEx(_Connection.ConnNr, buff, count, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteMixEx, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Optimierung + Sonderfunktions - Read
		/// <summary>
		/// First step of an optimized read: the handle produced here must be passed to
		/// ReadOptReadMix and then to EndOptReadMix. No timeout is involved, so the result skips
		/// CheckFunctionResult and is branched on directly.
		/// </summary>
		public int InitOptReadMix(AGL4.DATA_RW40[] buff, ref System.IntPtr opt)
		{
			// opt goes by ref, so the handle AGL4 leaves in it is what the caller holds
			// afterwards.
			int nFuncResult = AGL4.InitOptReadMix(_Connection.ConnNr, buff, ref opt);
			// Three outcomes, traced: a result of -1 goes to HandleErrorCode and gets no
			// notification; 0 creates a notification and attaches it to opt; a positive value such
			// as 3 is returned with no further action here.
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.InitOptReadMix, true));
			}
			else if (nFuncResult == 0)
			{
				// A fresh NOTIFICATION is built from _AGL_DataReceiver on each successful init, so
				// every handle gets its own copy wired to the same receiver.
				AGL4.NOTIFICATION n = _AGL_DataReceiver.CreatePLCNotification();
				// SetOptNotification receives n by ref and opt by value; its return value is not
				// looked at.
				AGL4.SetOptNotification(opt, ref n);
			}
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards the handle and buffer with Timeout.
		/// </summary>
		public int ReadOptReadMix(System.IntPtr opt, AGL4.DATA_RW40[] buff)
		{
			return ReadOptReadMix(opt, buff, Timeout);
		}

		/// <summary>
		/// Needs an opt handle from InitOptReadMix; buff is passed by value as an array reference,
		/// and the result is checked under FunctionType.ReadOptReadMix.
		/// </summary>
		public int ReadOptReadMix(System.IntPtr opt, AGL4.DATA_RW40[] buff, int timeout)
		{
			int nFuncResult = AGL4.ReadOptReadMix(_Connection.ConnNr, opt, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.ReadOptReadMix, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Takes only the handle, with no connection number and no timeout; only a negative result
		/// reaches HandleErrorCode, and zero or positive results return silently.
		/// </summary>
		public int EndOptReadMix(System.IntPtr opt)
		{
			int nFuncResult = AGL4.EndOptReadMix(opt);
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.EndOptReadMix, true));
			}
			return nFuncResult;
		}
		#endregion

		#region public functions() - Optimierung + Sonderfunktions - Extended OptRead
		/// <summary>
		/// Extended twin of InitOptReadMix with the same three-way branch on the result; handles
		/// from here belong with ReadOptReadMixEx and EndOptReadMixEx.
		/// </summary>
		public int InitOptReadMixEx(AGL4.DATA_RW40[] buff, ref System.IntPtr opt)
		{
			int nFuncResult = AGL4.InitOptReadMixEx(_Connection.ConnNr, buff, ref opt);
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.InitOptReadMixEx, true));
			}
			else if (nFuncResult == 0)
			{
				// The notification is attached only on an exact zero result, as in the plain
				// variant.
				AGL4.NOTIFICATION n = _AGL_DataReceiver.CreatePLCNotification();
				AGL4.SetOptNotification(opt, ref n);
			}
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int ReadOptReadMixEx(System.IntPtr opt, AGL4.DATA_RW40[] buff)
		{
			return ReadOptReadMixEx(opt, buff, Timeout);
		}

		/// <summary>
		/// Reads through a handle from InitOptReadMixEx and checks the code under its own
		/// FunctionType tag.
		/// </summary>
		public int ReadOptReadMixEx(System.IntPtr opt, AGL4.DATA_RW40[] buff, int timeout)
		{
			int nFuncResult = AGL4.ReadOptReadMixEx(_Connection.ConnNr, opt, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.ReadOptReadMixEx, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Closing step for the extended read handle; only negative results are reported.
		/// </summary>
		public int EndOptReadMixEx(System.IntPtr opt)
		{
			int nFuncResult = AGL4.EndOptReadMixEx(opt);
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.EndOptReadMixEx, true));
			}
			return nFuncResult;
		}
		#endregion

		#region public functions() - Optimierung + Sonderfunktions - Write
		/// <summary>
		/// Write-side counterpart of InitOptReadMix: it fills opt by ref, reports negative results,
		/// and attaches a receiver notification only when the result is 0.
		/// </summary>
		public int InitOptWriteMix(AGL4.DATA_RW40[] buff, ref System.IntPtr opt)
		{
			int nFuncResult = AGL4.InitOptWriteMix(_Connection.ConnNr, buff, ref opt);
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.InitOptWriteMix, true));
			}
			else if (nFuncResult == 0)
			{
				AGL4.NOTIFICATION n = _AGL_DataReceiver.CreatePLCNotification();
				AGL4.SetOptNotification(opt, ref n);
			}
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int WriteOptWriteMix(System.IntPtr opt, AGL4.DATA_RW40[] buff)
		{
			return WriteOptWriteMix(opt, buff, Timeout);
		}

		/// <summary>
		/// Sends the DATA_RW40 entries through the opt handle created by InitOptWriteMix.
		/// </summary>
		public int WriteOptWriteMix(System.IntPtr opt, AGL4.DATA_RW40[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteOptWriteMix(_Connection.ConnNr, opt, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteOptWriteMix, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Ends the write handle; only negative results are reported, through HandleErrorCode.
		/// </summary>
		public int EndOptWriteMix(System.IntPtr opt)
		{
			int nFuncResult = AGL4.EndOptWriteMix(opt);
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.EndOptWriteMix, true));
			}
			return nFuncResult;
		}
		#endregion

		#region public functions() - Optimierung + Sonderfunktions - Extended OptWrite
		/// <summary>
		/// Extended write init with the same branch: negative goes to the error handler, zero
		/// attaches a notification, positive is returned untouched.
		/// </summary>
		public int InitOptWriteMixEx(AGL4.DATA_RW40[] buff, ref System.IntPtr opt)
		{
			int nFuncResult = AGL4.InitOptWriteMixEx(_Connection.ConnNr, buff, ref opt);
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.InitOptWriteMixEx, true));
			}
			else if (nFuncResult == 0)
			{
				AGL4.NOTIFICATION n = _AGL_DataReceiver.CreatePLCNotification();
				AGL4.SetOptNotification(opt, ref n);
			}
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int WriteOptWriteMixEx(System.IntPtr opt, AGL4.DATA_RW40[] buff)
		{
			return WriteOptWriteMixEx(opt, buff, Timeout);
		}

		/// <summary>
		/// Writes through a handle from InitOptWriteMixEx.
		/// </summary>
		public int WriteOptWriteMixEx(System.IntPtr opt, AGL4.DATA_RW40[] buff, int timeout)
		{
			int nFuncResult = AGL4.WriteOptWriteMixEx(_Connection.ConnNr, opt, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.WriteOptWriteMixEx, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Closing step for the extended write handle; it follows the same negative-only reporting
		/// as the other End calls.
		/// </summary>
		public int EndOptWriteMixEx(System.IntPtr opt)
		{
			int nFuncResult = AGL4.EndOptWriteMixEx(opt);
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.EndOptWriteMixEx, true));
			}
			return nFuncResult;
		}
		#endregion

		#region public functions() - Optimierung - Job handling
		/// <summary>
		/// The code from AGL4.WaitForOptJob is returned raw, with no ErrorDO and no error handler,
		/// so a caller has to read a negative value itself.
		/// </summary>
		public int WaitForOptJob(System.IntPtr opt)
		{
			return AGL4.WaitForOptJob(_Connection.ConnNr, opt);
		}

		/// <summary>
		/// The connection number comes from the ConnNr property here, not from _Connection.ConnNr
		/// as in the calls above; only negative results are reported.
		/// </summary>
		public int DeleteOptJob(System.IntPtr opt)
		{
			int nFuncResult = AGL4.DeleteOptJob(ConnNr, opt);
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.DeleteOptJob, true));
			}
			return nFuncResult;
		}

		/// <summary>
		/// pResult is an out parameter of the AGL4 call, so it is always assigned when that call
		/// returns, even when nFuncResult is negative and the error handler then runs.
		/// </summary>
		public int GetOptJobResult(System.IntPtr opt, out AGL4.RESULT40 pResult)
		{
			int nFuncResult = AGL4.GetOptJobResult(ConnNr, opt, out pResult);
			if (nFuncResult < 0)
			{
				HandleErrorCode(new ErrorDO(nFuncResult, FunctionType.GetOptJobResult, true));
			}
			return nFuncResult;
		}
		#endregion

		#region public functions() - Klassisches Kommunikation mit RK 512
		/// <summary>
		/// Untimed RK send; it forwards with Timeout.
		/// </summary>
		public int RKSend(AGL4.DATA_RW40_RK[] buff)
		{
			return RKSend(buff, Timeout);
		}

		/// <summary>
		/// The whole DATA_RW40_RK array goes in one call and gets one checked result.
		/// </summary>
		public int RKSend(AGL4.DATA_RW40_RK[] buff, int timeout)
		{
			int nFuncResult = AGL4.RKSend(_Connection.ConnNr, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.RKSend, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Extended RK Receive Defines
		/// <summary>
		/// Untimed form of the extended RK send; it forwards with Timeout.
		/// </summary>
		public int RKSendEx(AGL4.DATA_RW40_RK[] buff)
		{
			return RKSendEx(buff, Timeout);
		}

		/// <summary>
		/// Same sequence as RKSend with its own AGL4 entry and FunctionType tag.
		/// </summary>
		public int RKSendEx(AGL4.DATA_RW40_RK[] buff, int timeout)
		{
			int nFuncResult = AGL4.RKSendEx(_Connection.ConnNr, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.RKSendEx, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Klassisches Kommunikation mit RK 512 - RK Fetch
		/// <summary>
		/// Untimed RK fetch; it forwards with Timeout.
		/// </summary>
		public int RKFetch(AGL4.DATA_RW40_RK[] buff)
		{
			return RKFetch(buff, Timeout);
		}

		/// <summary>
		/// Same array type as RKSend; the result is checked under FunctionType.RKFetch.
		/// </summary>
		public int RKFetch(AGL4.DATA_RW40_RK[] buff, int timeout)
		{
			int nFuncResult = AGL4.RKFetch(_Connection.ConnNr, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.RKFetch, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Extended RK Fetch Defines
		/// <summary>
		/// Untimed extended fetch; it forwards with Timeout.
		/// </summary>
		public int RKFetchEx(AGL4.DATA_RW40_RK[] buff)
		{
			return RKFetchEx(buff, Timeout);
		}

		/// <summary>
		/// Same sequence as RKFetch with its own AGL4 entry and FunctionType tag.
		/// </summary>
		public int RKFetchEx(AGL4.DATA_RW40_RK[] buff, int timeout)
		{
			int nFuncResult = AGL4.RKFetchEx(_Connection.ConnNr, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.RKFetchEx, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - RK Kommunikation Konnektor, 1. Paket senden, und 2. lesen und umgekehrt
		/// <summary>
		/// Starts the paired RK exchanges below, all built on the same DATA_RW40_RK array type and
		/// the same call, check, return sequence.
		/// </summary>
		public int Send_RKFetch(AGL4.DATA_RW40_RK[] buff)
		{
			return Send_RKFetch(buff, Timeout);
		}

		/// <summary>
		/// Each of these paired calls has its own FunctionType tag, so errors can be told apart
		/// even though the argument lists match.
		/// </summary>
		public int Send_RKFetch(AGL4.DATA_RW40_RK[] buff, int timeout)
		{
			int nFuncResult = AGL4.Send_RKFetch(_Connection.ConnNr, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.Send_RKFetch, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int Recv_RKSend(AGL4.DATA_RW40_RK[] buff)
		{
			return Recv_RKSend(buff, Timeout);
		}

		/// <summary>
		/// Receive side of an RK send: the buffer array is handed to AGL4, and the code is checked
		/// like a write.
		/// </summary>
		public int Recv_RKSend(AGL4.DATA_RW40_RK[] buff, int timeout)
		{
			int nFuncResult = AGL4.Recv_RKSend(_Connection.ConnNr, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.Recv_RKSend, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int Recv_RKFetch(AGL4.DATA_RW40_RK[] buff)
		{
			return Recv_RKFetch(buff, Timeout);
		}

		/// <summary>
		/// Receive side of an RK fetch, with the same call, check, return sequence.
		/// </summary>
		public int Recv_RKFetch(AGL4.DATA_RW40_RK[] buff, int timeout)
		{
			int nFuncResult = AGL4.Recv_RKFetch(_Connection.ConnNr, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.Recv_RKFetch, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Kommunikation Konnektor mit 3964(R) Prozedur
		/// <summary>
		/// Untimed 3964 send; it forwards the raw byte buffer with Timeout.
		/// </summary>
		public int Send_3964(byte[] buff)
		{
			return Send_3964(buff, Timeout);
		}

		/// <summary>
		/// The byte array goes to AGL4 as is; its whole length is the only size information this
		/// wrapper supplies.
		/// </summary>
		public int Send_3964(byte[] buff, int timeout)
		{
			int nFuncResult = AGL4.Send_3964(_Connection.ConnNr, buff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.Send_3964, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// buffLength goes by ref, so the value AGL4 leaves in it is visible to the caller after
		/// the call.
		/// </summary>
		public int Recv_3964(byte[] buff, ref int buffLength)
		{
			return Recv_3964(buff, ref buffLength, Timeout);
		}

		public int Recv_3964(byte[] buff, ref int buffLength, int timeout)
		{
			// Checking happens after buffLength may have been changed, so a caller can read both
			// the code and the length it got back.
			int nFuncResult = AGL4.Recv_3964(_Connection.ConnNr, buff, ref buffLength, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.Recv_3964, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Unstrukturierte Kommunikation Konnektor
		/// <summary>
		/// Untimed unstructured send; it forwards with Timeout.
		/// </summary>
		public int BSend(byte[] abBuff)
		{
			return BSend(abBuff, Timeout);
		}

		/// <summary>
		/// No count argument is passed, only the array, so the array itself marks the amount handed
		/// to AGL4.
		/// </summary>
		public int BSend(byte[] abBuff, int timeout)
		{
			int nFuncResult = AGL4.BSend(_Connection.ConnNr, abBuff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.BSend, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int BReceive(byte[] abBuff)
		{
			return BReceive(abBuff, Timeout);
		}

		/// <summary>
		/// Receives into the caller's array, which is passed by value as a reference, and checks
		/// the code under FunctionType.BReceive.
		/// </summary>
		public int BReceive(byte[] abBuff, int timeout)
		{
			int nFuncResult = AGL4.BReceive(_Connection.ConnNr, abBuff, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.BReceive, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Extended unstructured Defines
		/// <summary>
		/// R_ID is passed along unchanged; the untimed form forwards with Timeout.
		/// </summary>
		public int BSendEx(byte[] abBuff, int R_ID)
		{
			return BSendEx(abBuff, R_ID, Timeout);
		}

		/// <summary>
		/// Same sequence as BSend, with R_ID between the buffer and the timeout, as AGL4.BSendEx
		/// expects.
		/// </summary>
		public int BSendEx(byte[] abBuff, int R_ID, int timeout)
		{
			int nFuncResult = AGL4.BSendEx(_Connection.ConnNr, abBuff, R_ID, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.BSendEx, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// The buffer is passed by ref and R_ID and usedLen are out, so after the call the caller's
		/// variables hold what AGL4 left in them.
		/// </summary>
		public int BReceiveEx(ref byte[] abBuff, out int R_ID, out int usedLen)
		{
			return this.BReceiveEx(ref abBuff, out R_ID, out usedLen, Timeout);
		}

		public int BReceiveEx(ref byte[] abBuff, out int R_ID, out int usedLen, int timeout)
		{
			// usedLen and R_ID are assigned by the out parameters of the AGL4 call before the
			// result is checked.
			int nFuncResult = AGL4.BReceiveEx(_Connection.ConnNr, ref abBuff, out R_ID, out usedLen, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.BReceiveEx, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Kommunikation Konnektor mit S7-Bausteinen der CPU
		/// <summary>
		/// The S7_USEND_URCV struct is passed by value, so changes made by AGL4 do not come back to
		/// the caller.
		/// </summary>
		public int USend(AGL4.S7_USEND_URCV uSendUrcv)
		{
			return USend(uSendUrcv, Timeout);
		}

		/// <summary>
		/// Timed send; it uses the call, check, return sequence.
		/// </summary>
		public int USend(AGL4.S7_USEND_URCV uSendUrcv, int timeout)
		{
			int nFuncResult = AGL4.USend(_Connection.ConnNr, uSendUrcv, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.USend, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Unlike USend, the struct goes by ref, so received content lands in the caller's
		/// variable.
		/// </summary>
		public int UReceive(ref AGL4.S7_USEND_URCV uSendUrcv)
		{
			return UReceive(ref uSendUrcv, Timeout);
		}

		/// <summary>
		/// The timeout used for the call is the same one given to CheckCyclicFunctionResult's
		/// sibling CheckFunctionResult here.
		/// </summary>
		public int UReceive(ref AGL4.S7_USEND_URCV uSendUrcv, int timeout)
		{
			int nFuncResult = AGL4.UReceive(_Connection.ConnNr, ref uSendUrcv, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.UReceive, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Statusfunktionen
		/// <summary>
		/// opState goes by ref in this group; Init, Get and Exit each hand it to AGL4 and leave the
		/// returned value in the caller's variable.
		/// </summary>
		public int InitOpStateMsg(ref int opState)
		{
			return InitOpStateMsg(ref opState, Timeout);
		}

		public int InitOpStateMsg(ref int opState, int timeout)
		{
			// Registers for operating-state messages on this connection; the code is checked under
			// FunctionType.InitOpStateMsg.
			int nFuncResult = AGL4.InitOpStateMsg(_Connection.ConnNr, ref opState, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.InitOpStateMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int ExitOpStateMsg(ref int opState)
		{
			return ExitOpStateMsg(ref opState, Timeout);
		}

		public int ExitOpStateMsg(ref int opState, int timeout)
		{
			// Counterpart of InitOpStateMsg; it uses the same ref parameter and checking.
			int nFuncResult = AGL4.ExitOpStateMsg(_Connection.ConnNr, ref opState, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.ExitOpStateMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int GetOpStateMsg(ref int opState)
		{
			return GetOpStateMsg(ref opState, Timeout);
		}

		public int GetOpStateMsg(ref int opState, int timeout)
		{
			// Reads a state value into opState through the connection set up by InitOpStateMsg.
			int nFuncResult = AGL4.GetOpStateMsg(_Connection.ConnNr, ref opState, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.GetOpStateMsg, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - 'funktionales Diagnose'
		/// <summary>
		/// diagMask is passed through unchanged after opState; the untimed form forwards with
		/// Timeout.
		/// </summary>
		public int InitDiagMsg(ref int opState, int diagMask)
		{
			return InitDiagMsg(ref opState, diagMask, Timeout);
		}

		public int InitDiagMsg(ref int opState, int diagMask, int timeout)
		{
			// Same sequence as the status group, with the mask added to the AGL4 call.
			int nFuncResult = AGL4.InitDiagMsg(_Connection.ConnNr, ref opState, diagMask, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.InitDiagMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int ExitDiagMsg(ref int opState)
		{
			return ExitDiagMsg(ref opState, Timeout);
		}

		public int ExitDiagMsg(ref int opState, int timeout)
		{
			// Ends diagnostic messages using the same ref opState convention.
			int nFuncResult = AGL4.ExitDiagMsg(_Connection.ConnNr, ref opState, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.ExitDiagMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int GetDiagMsg(ref AGL4.S7_DIAG_MSG diagMsg)
		{
			return GetDiagMsg(ref diagMsg, Timeout);
		}

		public int GetDiagMsg(ref AGL4.S7_DIAG_MSG diagMsg, int timeout)
		{
			// Fills the caller's S7_DIAG_MSG struct by ref, then checks the code.
			int nFuncResult = AGL4.GetDiagMsg(_Connection.ConnNr, ref diagMsg, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.GetDiagMsg, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Zyklisches Lesen functions
		/// <summary>
		/// The bool overload without a timeout stays on the bool path, forwarding to the timed bool
		/// overload below.
		/// </summary>
		public int InitCyclicRead(int cycleTime, bool start, ref AGL4.DATA_RW40[] buff, out int handle)
		{
			return InitCyclicRead(cycleTime, start, ref buff, out handle, Timeout);
		}

		public int InitCyclicRead(int cycleTime, bool start, ref AGL4.DATA_RW40[] buff, out int handle, int timeout)
		{
			// buff goes by ref and handle is out; the handle produced here is what
			// StartCyclicRead, StopCyclicRead, GetCyclicRead and ExitCyclicRead take.
			int nFuncResult = AGL4.InitCyclicRead(_Connection.ConnNr, cycleTime, start, ref buff, out handle, timeout);
			// Cyclic-read calls use CheckCyclicFunctionResult instead of CheckFunctionResult; scan
			// and alarm calls further down go back to CheckFunctionResult.
			CheckCyclicFunctionResult(new ErrorDO(nFuncResult, FunctionType.InitCyclicRead, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Integer start variant of the same init; it forwards with Timeout.
		/// </summary>
		public int InitCyclicRead(int cycleTime, int start, ref AGL4.DATA_RW40[] buff, out int handle)
		{
			return InitCyclicRead(cycleTime, start, ref buff, out handle, Timeout);
		}

		public int InitCyclicRead(int cycleTime, int start, ref AGL4.DATA_RW40[] buff, out int handle, int timeout)
		{
			// Same AGL4 name with an int start, chosen by overload resolution on the argument
			// type.
			int nFuncResult = AGL4.InitCyclicRead(_Connection.ConnNr, cycleTime, start, ref buff, out handle, timeout);
			CheckCyclicFunctionResult(new ErrorDO(nFuncResult, FunctionType.InitCyclicRead, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Unlike InitCyclicRead, this bool form converts start to 1 or 0 and goes to the int
		/// overload, so the timed bool overload is reached only when a caller passes a timeout. For
		/// example, start true becomes 1.
		/// </summary>
		public int InitCyclicReadEx(int cycleTime, bool start, ref AGL4.DATA_RW40[] buff, out int handle)
		{
			return InitCyclicReadEx(cycleTime, start ? 1 : 0, ref buff, out handle, Timeout);
		}

		public int InitCyclicReadEx(int cycleTime, bool start, ref AGL4.DATA_RW40[] buff, out int handle, int timeout)
		{
			// Passes the bool straight to AGL4.InitCyclicReadEx and checks under
			// FunctionType.InitCyclicReadEx.
			int nFuncResult = AGL4.InitCyclicReadEx(_Connection.ConnNr, cycleTime, start, ref buff, out handle, timeout);
			CheckCyclicFunctionResult(new ErrorDO(nFuncResult, FunctionType.InitCyclicReadEx, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed int form; it forwards with Timeout.
		/// </summary>
		public int InitCyclicReadEx(int cycleTime, int start, ref AGL4.DATA_RW40[] buff, out int handle)
		{
			return InitCyclicReadEx(cycleTime, start, ref buff, out handle, Timeout);
		}

		public int InitCyclicReadEx(int cycleTime, int start, ref AGL4.DATA_RW40[] buff, out int handle, int timeout)
		{
			// Int-start extended init; it produces the handle used by GetCyclicReadEx.
			int nFuncResult = AGL4.InitCyclicReadEx(_Connection.ConnNr, cycleTime, start, ref buff, out handle, timeout);
			CheckCyclicFunctionResult(new ErrorDO(nFuncResult, FunctionType.InitCyclicReadEx, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards the handle with Timeout.
		/// </summary>
		public int StartCyclicRead(int handle)
		{
			return StartCyclicRead(handle, Timeout);
		}

		public int StartCyclicRead(int handle, int timeout)
		{
			// Starts a cyclic read set up earlier, for example one created with start false, using
			// the handle from an init call.
			int nFuncResult = AGL4.StartCyclicRead(_Connection.ConnNr, handle, timeout);
			CheckCyclicFunctionResult(new ErrorDO(nFuncResult, FunctionType.StartCyclicRead, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int StopCyclicRead(int handle)
		{
			return StopCyclicRead(handle, Timeout);
		}

		public int StopCyclicRead(int handle, int timeout)
		{
			// Stops the cyclic job with the given handle; the result goes through the cyclic
			// checker.
			int nFuncResult = AGL4.StopCyclicRead(_Connection.ConnNr, handle, timeout);
			CheckCyclicFunctionResult(new ErrorDO(nFuncResult, FunctionType.StopCyclicRead, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int ExitCyclicRead(int handle)
		{
			return ExitCyclicRead(handle, Timeout);
		}

		public int ExitCyclicRead(int handle, int timeout)
		{
			// Ends the cyclic job with the given handle; the result goes through the cyclic
			// checker.
			int nFuncResult = AGL4.ExitCyclicRead(_Connection.ConnNr, handle, timeout);
			CheckCyclicFunctionResult(new ErrorDO(nFuncResult, FunctionType.ExitCyclicRead, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// buff goes by ref, so AGL4 can hand back the entries read for the handle.
		/// </summary>
		public int GetCyclicRead(ref AGL4.DATA_RW40[] buff, int handle)
		{
			return GetCyclicRead(ref buff, handle, Timeout);
		}

		public int GetCyclicRead(ref AGL4.DATA_RW40[] buff, int handle, int timeout)
		{
			// The buffer comes before the handle here, the reverse of the init calls.
			int nFuncResult = AGL4.GetCyclicRead(_Connection.ConnNr, ref buff, handle, timeout);
			CheckCyclicFunctionResult(new ErrorDO(nFuncResult, FunctionType.GetCyclicRead, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed extended form; it forwards with Timeout.
		/// </summary>
		public int GetCyclicReadEx(ref AGL4.DATA_RW40[] buff, int handle)
		{
			return GetCyclicReadEx(ref buff, handle, Timeout);
		}

		public int GetCyclicReadEx(ref AGL4.DATA_RW40[] buff, int handle, int timeout)
		{
			// Reads results for a handle created by InitCyclicReadEx.
			int nFuncResult = AGL4.GetCyclicReadEx(_Connection.ConnNr, ref buff, handle, timeout);
			CheckCyclicFunctionResult(new ErrorDO(nFuncResult, FunctionType.GetCyclicReadEx, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Zustandsmeldungen functions
		/// <summary>
		/// Scan messages follow the same Init, Get, Exit pattern with ref opState.
		/// </summary>
		public int InitScanMsg(ref int opState)
		{
			return InitScanMsg(ref opState, Timeout);
		}

		public int InitScanMsg(ref int opState, int timeout)
		{
			// The code is checked with CheckFunctionResult, not the cyclic checker.
			int nFuncResult = AGL4.InitScanMsg(_Connection.ConnNr, ref opState, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.InitScanMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int ExitScanMsg(ref int opState)
		{
			return ExitScanMsg(ref opState, Timeout);
		}

		public int ExitScanMsg(ref int opState, int timeout)
		{
			// Ends scan messages; opState goes by ref as in InitScanMsg.
			int nFuncResult = AGL4.ExitScanMsg(_Connection.ConnNr, ref opState, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.ExitScanMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int GetScanMsg(ref AGL4.S7_SCAN scan)
		{
			return GetScanMsg(ref scan, Timeout);
		}

		public int GetScanMsg(ref AGL4.S7_SCAN scan, int timeout)
		{
			// Fills the caller's S7_SCAN struct by ref, then checks the code.
			int nFuncResult = AGL4.GetScanMsg(_Connection.ConnNr, ref scan, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.GetScanMsg, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Alarmmeldungen
		/// <summary>
		/// mode is an out parameter, so it is always assigned when the call returns.
		/// </summary>
		public int HasAckTriggeredMsg(out int mode)
		{
			return HasAckTriggeredMsg(out mode, Timeout);
		}

		public int HasAckTriggeredMsg(out int mode, int timeout)
		{
			// Checking follows the usual sequence, with mode already set.
			int nFuncResult = AGL4.HasAckTriggeredMsg(_Connection.ConnNr, out mode, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.HasAckTriggeredMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Alarm messages follow the same Init, Get, Exit pattern with ref opState.
		/// </summary>
		public int InitAlarmMsg(ref int opState)
		{
			return InitAlarmMsg(ref opState, Timeout);
		}

		public int InitAlarmMsg(ref int opState, int timeout)
		{
			// Registers alarm messages; the code is checked under FunctionType.InitAlarmMsg.
			int nFuncResult = AGL4.InitAlarmMsg(_Connection.ConnNr, ref opState, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.InitAlarmMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int ExitAlarmMsg(ref int opState)
		{
			return ExitAlarmMsg(ref opState, Timeout);
		}

		public int ExitAlarmMsg(ref int opState, int timeout)
		{
			// Ends alarm messages for this connection.
			int nFuncResult = AGL4.ExitAlarmMsg(_Connection.ConnNr, ref opState, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.ExitAlarmMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int GetAlarmMsg(ref AGL4.S7_ALARM alarm)
		{
			return GetAlarmMsg(ref alarm, Timeout);
		}

		public int GetAlarmMsg(ref AGL4.S7_ALARM alarm, int timeout)
		{
			// Fills the caller's S7_ALARM struct by ref.
			int nFuncResult = AGL4.GetAlarmMsg(_Connection.ConnNr, ref alarm, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.GetAlarmMsg, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - Meldungsquittierung
		/// <summary>
		/// state and msgCount both go by ref, so the array and the count AGL4 leaves behind reach
		/// the caller; msgType is passed by value.
		/// </summary>
		public int ReadOpenMsg(ref AGL4.S7_OPEN_MSG_STATE[] state, ref int msgCount, int msgType)
		{
			return ReadOpenMsg(ref state, ref msgCount, msgType, Timeout);
		}

		public int ReadOpenMsg(ref AGL4.S7_OPEN_MSG_STATE[] state, ref int msgCount, int msgType, int timeout)
		{
			// A single checked call covers the whole array.
			int nFuncResult = AGL4.ReadOpenMsg(_Connection.ConnNr, ref state, ref msgCount, msgType, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.ReadOpenMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int GetMsgStateChange(ref AGL4.S7_RCV_MSG_STATE state)
		{
			return GetMsgStateChange(ref state, Timeout);
		}

		public int GetMsgStateChange(ref AGL4.S7_RCV_MSG_STATE state, int timeout)
		{
			// Fills the caller's S7_RCV_MSG_STATE by ref, then checks the code.
			int nFuncResult = AGL4.GetMsgStateChange(_Connection.ConnNr, ref state, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.GetMsgStateChange, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// AckMsg, LockMsg and UnlockMsg share one signature: a ref array of S7_CHANGE_MSG_STATE
		/// plus msgType.
		/// </summary>
		public int AckMsg(ref AGL4.S7_CHANGE_MSG_STATE[] msg, int msgType)
		{
			return AckMsg(ref msg, msgType, Timeout);
		}

		public int AckMsg(ref AGL4.S7_CHANGE_MSG_STATE[] msg, int msgType, int timeout)
		{
			// The array goes by ref, so any entries AGL4 rewrites are visible to the caller.
			int nFuncResult = AGL4.AckMsg(_Connection.ConnNr, ref msg, msgType, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.AckMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int LockMsg(ref AGL4.S7_CHANGE_MSG_STATE[] msg, int msgType)
		{
			return LockMsg(ref msg, msgType, Timeout);
		}

		public int LockMsg(ref AGL4.S7_CHANGE_MSG_STATE[] msg, int msgType, int timeout)
		{
			// Same sequence as AckMsg under FunctionType.LockMsg.
			int nFuncResult = AGL4.LockMsg(_Connection.ConnNr, ref msg, msgType, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.LockMsg, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int UnlockMsg(ref AGL4.S7_CHANGE_MSG_STATE[] msg, int msgType)
		{
			return UnlockMsg(ref msg, msgType, Timeout);
		}

		public int UnlockMsg(ref AGL4.S7_CHANGE_MSG_STATE[] msg, int msgType, int timeout)
		{
			// Same sequence as AckMsg under FunctionType.UnlockMsg.
			int nFuncResult = AGL4.UnlockMsg(_Connection.ConnNr, ref msg, msgType, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.UnlockMsg, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - AR Kommunikation - AR Send Defines
		/// <summary>
		/// handle goes by ref here, so the value AGL4 leaves in it is what ExitARSend later takes
		/// by value.
		/// </summary>
		public int InitARSend(ref AGL4.S7_CHANGE_MSG_STATE[] msg, ref int handle)
		{
			return InitARSend(ref msg, ref handle, Timeout);
		}

		public int InitARSend(ref AGL4.S7_CHANGE_MSG_STATE[] msg, ref int handle, int timeout)
		{
			// Sets up AR send and checks the code under FunctionType.InitARSend.
			int nFuncResult = AGL4.InitARSend(_Connection.ConnNr, ref msg, ref handle, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.InitARSend, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// Untimed form; it forwards with Timeout.
		/// </summary>
		public int ExitARSend(ref AGL4.S7_CHANGE_MSG_STATE[] msg, int handle)
		{
			return ExitARSend(ref msg, handle, Timeout);
		}

		public int ExitARSend(ref AGL4.S7_CHANGE_MSG_STATE[] msg, int handle, int timeout)
		{
			// Takes the handle produced by InitARSend.
			int nFuncResult = AGL4.ExitARSend(_Connection.ConnNr, ref msg, handle, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.ExitARSend, true), timeout);
			return nFuncResult;
		}

		/// <summary>
		/// abBuff and AR_ID go by ref, so received bytes and the id come back through the caller's
		/// variables.
		/// </summary>
		public int GetARSend(ref byte[] abBuff, ref int AR_ID)
		{
			return GetARSend(ref abBuff, ref AR_ID, Timeout);
		}

		public int GetARSend(ref byte[] abBuff, ref int AR_ID, int timeout)
		{
			// Checks the code after the by-ref arguments have been filled.
			int nFuncResult = AGL4.GetARSend(_Connection.ConnNr, ref abBuff, ref AR_ID, timeout);
			CheckFunctionResult(new ErrorDO(nFuncResult, FunctionType.GetARSend, true), timeout);
			return nFuncResult;
		}
		#endregion

		#region public functions() - PLC info
		/// <summary>
		/// Uses the device number from _Connection, not the connection number, and returns the AGL4
		/// value without any error handling.
		/// </summary>
		public int GetPLCType(int PlcNr)
		{
			int nFuncResult = AGL4.GetPLCType(_Connection.DevNr, PlcNr);
			return nFuncResult;
		}

		public int HasFunc(int PlcNr, int Func)
		{
			// Same device-number call with no error check; the result goes straight back to the
			// caller.
			int nFuncResult = AGL4.HasFunc(_Connection.DevNr, PlcNr, Func);
			return nFuncResult;
		}
		#endregion

		#region public functions() - NCK Access
		/// <summary>
		/// buff goes by ref to the timed overload, with the instance's Timeout supplied.
		/// </summary>
		public int NCK_ReadMixEx(ref AGL4.NckDataRW[] buff)
		{
			return NCK_ReadMixEx(ref buff, Timeout);
		}
		#endregion
	}
}
