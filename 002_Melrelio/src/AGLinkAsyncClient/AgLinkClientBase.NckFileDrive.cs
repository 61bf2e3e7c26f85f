/*
 * Wraps static Melrelio.AGLink.AGL4 calls for NCK program-instance services, NC file transfer,
 * mixed drive reads and writes, and PLC backup, restore and block deletion. Each operation comes
 * as a pair: the short overload fills in the instance's Timeout, and the long one runs the native
 * call on the connection held in chjAQjd2XxJ. It then passes an ApiCallRecord of the result to
 * iEFAQLEUFKU and returns the raw result. The nested SyncStatePoster delivers a stored state to
 * the owner's ProcessResult. It posts through a SynchronizationContext when one is set and
 * otherwise calls ProcessResult directly.
 */
using System;
using System.Threading;


namespace AGLinkAsyncClient
{
	internal abstract partial class AgLinkClientBase : ClientCore.ConnectionBase, Melrelio.AGLink.IAGLink4, System.IDisposable, Contracts.IPlcSession
	{
		/// <summary>
		/// Forwards with the current Timeout value, read at call time. Every short overload in this
		/// class has this shape.
		/// </summary>
		public int NCK_PI_MMCSEM(int pProgramRefNr, int index, int memory)
		{
			return NCK_PI_MMCSEM(pProgramRefNr, index, memory, Timeout);
		}

		/// <summary>
		/// Reads ConnNr by casting chjAQjd2XxJ to ConnectionHandle. A null field makes the ConnNr
		/// access throw NullReferenceException, and any other type makes the cast throw
		/// InvalidCastException. In both cases nothing reaches iEFAQLEUFKU, and the same holds for
		/// every wrapper below.
		/// </summary>
		public int NCK_PI_MMCSEM(int pProgramRefNr, int index, int memory, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.NCK_PI_MMCSEM(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pProgramRefNr, index, memory, pTimeout);
			// The record is built only after the native call returns, so it carries the actual
			// result code. The record and iEFAQLEUFKU receive the same pTimeout that AGL4 got, and
			// no step here checks the result before returning it.
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.NCK_PI_MMCSEM, true), pTimeout);
			return result;
		}

		public int NCK_PI_TMCRTO(int pProgramRefNr, string pProgramName, int size, int type)
		{
			return NCK_PI_TMCRTO(pProgramRefNr, pProgramName, size, type, Timeout);
		}

		/// <summary>
		/// Passes pProgramName, size and type to NCK_PI_TMCRTO unchanged and in the same order.
		/// </summary>
		public int NCK_PI_TMCRTO(int pProgramRefNr, string pProgramName, int size, int type, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.NCK_PI_TMCRTO(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pProgramRefNr, pProgramName, size, type, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.NCK_PI_TMCRTO, true), pTimeout);
			return result;
		}

		public int CreatePiCyclicTimer(int pProgramRefNr, string pProgramName, int size, int type, int lnr)
		{
			return CreatePiCyclicTimer(pProgramRefNr, pProgramName, size, type, lnr, Timeout);
		}

		/// <summary>
		/// Calls NCK_PI_TMCRTC and records under FunctionType.NCK_PI_TMCRTC, so entries for this
		/// method carry that function type rather than the method's own name.
		/// </summary>
		public int CreatePiCyclicTimer(int pProgramRefNr, string pProgramName, int size, int type, int lnr, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.NCK_PI_TMCRTC(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pProgramRefNr, pProgramName, size, type, lnr, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.NCK_PI_TMCRTC, true), pTimeout);
			return result;
		}

		public int MovePiTimerToLimit(int pProgramRefNr, int indexPath, int indexPos, int indexTp, int psizePath, int psizePos)
		{
			return MovePiTimerToLimit(pProgramRefNr, indexPath, indexPos, indexTp, psizePath, psizePos, Timeout);
		}

		/// <summary>
		/// Hands all six numeric arguments to NCK_PI_TMMVTL in their given order and records under
		/// FunctionType.NCK_PI_TMMVTL.
		/// </summary>
		public int MovePiTimerToLimit(int pProgramRefNr, int indexPath, int indexPos, int indexTp, int psizePath, int psizePos, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.NCK_PI_TMMVTL(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pProgramRefNr, indexPath, indexPos, indexTp, psizePath, psizePos, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.NCK_PI_TMMVTL, true), pTimeout);
			return result;
		}

		public int NCK_CopyToNC(string pFileName, byte[] pMemory)
		{
			return NCK_CopyToNC(pFileName, pMemory, Timeout);
		}

		/// <summary>
		/// The caller's pMemory array goes straight to NCK_CopyToNC, with no copy or length check
		/// in this wrapper.
		/// </summary>
		public int NCK_CopyToNC(string pFileName, byte[] pMemory, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.NCK_CopyToNC(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pFileName, pMemory, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.NCK_CopyToNC, true), pTimeout);
			return result;
		}

		public int NCK_CopyFromNC(string pFileName, byte[] pMemory, out int psize)
		{
			return NCK_CopyFromNC(pFileName, pMemory, out psize, Timeout);
		}

		/// <summary>
		/// The caller owns and sizes pMemory. psize is assigned only by AGL4.NCK_CopyFromNC through
		/// its out parameter before the record is made.
		/// </summary>
		public int NCK_CopyFromNC(string pFileName, byte[] pMemory, out int psize, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.NCK_CopyFromNC(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pFileName, pMemory, out psize, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.NCK_CopyFromNC, true), pTimeout);
			return result;
		}

		public int NCK_CopyFromNCAlloc(string pFileName, out byte[] pMemory, out int psize)
		{
			return NCK_CopyFromNCAlloc(pFileName, out pMemory, out psize, Timeout);
		}

		/// <summary>
		/// Unlike NCK_CopyFromNC, no buffer is passed in: both the array and its size come back
		/// from AGL4.NCK_CopyFromNCAlloc through out parameters.
		/// </summary>
		public int NCK_CopyFromNCAlloc(string pFileName, out byte[] pMemory, out int psize, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.NCK_CopyFromNCAlloc(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pFileName, out pMemory, out psize, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.NCK_CopyFromNCAlloc, true), pTimeout);
			return result;
		}

		public int NCK_CopyFileToNC(string pFileSource, string pFileDest)
		{
			return NCK_CopyFileToNC(pFileSource, pFileDest, Timeout);
		}

		/// <summary>
		/// Source and destination names reach NCK_CopyFileToNC unchanged and in the same order, so
		/// swapping them here swaps them in the native call.
		/// </summary>
		public int NCK_CopyFileToNC(string pFileSource, string pFileDest, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.NCK_CopyFileToNC(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pFileSource, pFileDest, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.NCK_CopyFileToNC, true), pTimeout);
			return result;
		}

		public int NCK_CopyFileFromNC(string pFileSource, string pFileDest)
		{
			return NCK_CopyFileFromNC(pFileSource, pFileDest, Timeout);
		}

		/// <summary>
		/// Mirrors NCK_CopyFileToNC with NCK_CopyFileFromNC, keeping source before destination.
		/// </summary>
		public int NCK_CopyFileFromNC(string pFileSource, string pFileDest, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.NCK_CopyFileFromNC(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pFileSource, pFileDest, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.NCK_CopyFileFromNC, true), pTimeout);
			return result;
		}

		public int Drive_ReadMix(Melrelio.AGLink.AGL4.DATA_RW40_DRIVE[] pDrivesRead, int pSpindleNoInPartlist)
		{
			return Drive_ReadMix(pDrivesRead, pSpindleNoInPartlist, Timeout);
		}

		/// <summary>
		/// The pDrivesRead array and pSpindleNoInPartlist go to Drive_ReadMix as given, and the
		/// wrapper never inspects the array.
		/// </summary>
		public int Drive_ReadMix(Melrelio.AGLink.AGL4.DATA_RW40_DRIVE[] pDrivesRead, int pSpindleNoInPartlist, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.Drive_ReadMix(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pDrivesRead, pSpindleNoInPartlist, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.Drive_ReadMix, true), pTimeout);
			return result;
		}

		public int Drive_ReadMixEx(Melrelio.AGLink.AGL4.DATA_RW40_DRIVE[] pDrivesRead, int pSpindleNoInPartlist)
		{
			return Drive_ReadMixEx(pDrivesRead, pSpindleNoInPartlist, Timeout);
		}

		/// <summary>
		/// Identical in shape to Drive_ReadMix, but it calls and records Drive_ReadMixEx.
		/// </summary>
		public int Drive_ReadMixEx(Melrelio.AGLink.AGL4.DATA_RW40_DRIVE[] pDrivesRead, int pSpindleNoInPartlist, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.Drive_ReadMixEx(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pDrivesRead, pSpindleNoInPartlist, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.Drive_ReadMixEx, true), pTimeout);
			return result;
		}

		public int Drive_WriteMix(Melrelio.AGLink.AGL4.DATA_RW40_DRIVE[] pDrivesWrite, int pSpindleNoInPartlist)
		{
			return Drive_WriteMix(pDrivesWrite, pSpindleNoInPartlist, Timeout);
		}

		/// <summary>
		/// Passes pDrivesWrite and pSpindleNoInPartlist to Drive_WriteMix as given.
		/// </summary>
		public int Drive_WriteMix(Melrelio.AGLink.AGL4.DATA_RW40_DRIVE[] pDrivesWrite, int pSpindleNoInPartlist, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.Drive_WriteMix(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pDrivesWrite, pSpindleNoInPartlist, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.Drive_WriteMix, true), pTimeout);
			return result;
		}

		public int Drive_WriteMixEx(Melrelio.AGLink.AGL4.DATA_RW40_DRIVE[] pDrivesWrite, int pSpindleNoInPartlist)
		{
			return Drive_WriteMixEx(pDrivesWrite, pSpindleNoInPartlist, Timeout);
		}

		/// <summary>
		/// Same as Drive_WriteMix, but it calls and records Drive_WriteMixEx.
		/// </summary>
		public int Drive_WriteMixEx(Melrelio.AGLink.AGL4.DATA_RW40_DRIVE[] pDrivesWrite, int pSpindleNoInPartlist, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.Drive_WriteMixEx(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pDrivesWrite, pSpindleNoInPartlist, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.Drive_WriteMixEx, true), pTimeout);
			return result;
		}

		public int PLC_Backup(IntPtr pProgramId, string pFilename)
		{
			return PLC_Backup(pProgramId, pFilename, Timeout);
		}

		/// <summary>
		/// pProgramId is an IntPtr passed through untouched, and the wrapper neither allocates nor
		/// frees what it points to.
		/// </summary>
		public int PLC_Backup(IntPtr pProgramId, string pFilename, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.PLC_Backup(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pProgramId, pFilename, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.PLC_Backup, true), pTimeout);
			return result;
		}

		public int PLC_Restore(IntPtr pProgramId, string pFilename)
		{
			return PLC_Restore(pProgramId, pFilename, Timeout);
		}

		/// <summary>
		/// Takes the same IntPtr and file name shape as PLC_Backup, but it calls and records
		/// PLC_Restore.
		/// </summary>
		public int PLC_Restore(IntPtr pProgramId, string pFilename, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.PLC_Restore(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pProgramId, pFilename, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.PLC_Restore, true), pTimeout);
			return result;
		}

		public int PLC_DeleteBlocks(string pBlockType)
		{
			return PLC_DeleteBlocks(pBlockType, Timeout);
		}

		/// <summary>
		/// pBlockType is forwarded as a raw string to PLC_DeleteBlocks without any validation here.
		/// </summary>
		public int PLC_DeleteBlocks(string pBlockType, int pTimeout)
		{
			int result = Melrelio.AGLink.AGL4.PLC_DeleteBlocks(((WyTHryA2K0wk0r1CqUC5.ConnectionHandle)chjAQjd2XxJ).ConnNr, pBlockType, pTimeout);
			iEFAQLEUFKU(new Ppn1IkAVESjJwNonfB9D.ApiCallRecord(result, Melrelio.AGLink.FunctionType.PLC_DeleteBlocks, true), pTimeout);
			return result;
		}

		/// <summary>
		/// Holds everything needed to hand one state object to owner.ProcessResult later, so a
		/// single instance method with an object parameter can serve as the callback.
		/// </summary>
		private sealed class SyncStatePoster
		{
			/// <summary>
			/// When null, delivery falls back to a direct call on whichever thread runs
			/// PostToSyncContext.
			/// </summary>
			public SynchronizationContext syncContext;

			/// <summary>
			/// Carries the payload that reaches ProcessResult, since the callback's own argument is
			/// ignored.
			/// </summary>
			public object state;

			/// <summary>
			/// Must be set before PostToSyncContext runs, because both branches dereference it.
			/// </summary>
			public AgLinkClientBase owner;

			/// <summary>
			/// The parameter o is never read; only the fields decide what is delivered and where.
			/// </summary>
			public void PostToSyncContext(object o)
			{
				// Blocks the calling thread for 10 milliseconds before either branch runs, so
				// every delivery is delayed by at least that long.
				Thread.Sleep(10);
				if (syncContext != null)
				{
					// Post is asynchronous: ProcessResult runs later on the context's own thread
					// with the stored state, and this method returns without waiting.
					syncContext.Post(owner.ProcessResult, state);
				}
				else
				{
					// With no context, ProcessResult runs synchronously on the current thread
					// right after the sleep.
					owner.ProcessResult(state);
				}
			}
		}
	}
}
