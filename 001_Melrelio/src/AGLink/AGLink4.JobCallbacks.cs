/*
 * Turns the completion of an asynchronous PLC, NCK or drive job into a typed .NET event, and
 * releases the memory the job was posted with. The job is found by the result's UserVal and taken
 * out of the pending and cyclic lists and the retry table. A switch on its function type then
 * reads the job's stored Data in the layout its posting method used: a single GCHandle, an object
 * array of handles and plain values, or a native IntPtr. The data is converted into a managed
 * result, the matching event is raised when a handler is subscribed, and in most cases the job
 * memory is freed afterwards. Cyclic-read cases register and unregister cyclic jobs in
 * MemoryManager. A completion that matches no pending job is retried after 10 ms through
 * JobReSearch on the captured synchronization context.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Text;
using static Melrelio.AGLink.AGL4;
using System.Collections.Generic;

namespace Melrelio.AGLink
{
	/// <summary>
	/// Abstract class that implements the base structure of plcs and the special ones of a simens S7 or S5
	/// </summary>
	internal abstract partial class AGLink4 : InternalBase, IAGLink4, IDisposable, IDataConsumer
	{
		/// <summary>
		/// Frees the native buffer of each of the first count fields of an enhanced mix job. The
		/// completions call it when no handler is subscribed, since only a handler's conversion
		/// frees them otherwise.
		/// </summary>
		private static void FreeFieldBuffers<T>(T[] fields, int count, Func<T, IntPtr> buffer)
		{
			// Only the first count entries are visited, so a job whose array has five slots with
			// count 2 frees fields[0] and fields[1] and leaves the other three alone; a count of
			// zero frees nothing.
			for (int k = 0; k < count; k++)
			{
				// The selector lets one loop serve DATA_RW40_, DATA_RW40_DRIVE_ and NckDataRW_
				// arrays, since each keeps its native pointer in a Buff field that the callers
				// pick with field => field.Buff.
				NativeMemoryFunctions.FreeHGlobal(buffer(fields[k]));
			}
		}

		/// <summary>
		/// This method invokes the associated event (of a posted job) with the result of the job call if one exists. (Callback Version)
		/// </summary>
		/// <param name="result">Job Call Result structure</param>
		/// <param name="errordetails">Error Details</param>
		/// <param name="jobNr">Job-Number returned of the method that has been called</param>
		private void InvokeFunctionEvent(RESULT40 result, ref ErrorDO errordetails, int jobNr)
		{
			// result.UserVal is the key the job was stored under when it was posted. The
			// MemoryObject found holds the function type, job number, connection number and the
			// Data that the cases below unpack. A null here skips the whole dispatch and leads to
			// the delayed re-search block at the end of the method.
			MemoryObject mo = MemoryManager.GetJob(result.UserVal);
			if(mo != null)
			{
				// A job counts as pending when its number is in either the one-shot list or the
				// cyclic list. If it is in neither, no event is raised and control falls through
				// to the delayed re-search instead.
				if(MemoryManager.ContainsJob(mo.JobNr, _Jobs) || MemoryManager.ContainsJob(mo.JobNr, _CyclicJobs))
				{
					// Both removals run without checking which list held the number, so the job
					// leaves whichever list contains it and the other call finds nothing to
					// remove.
					MemoryManager.RemoveJobFromList(mo.JobNr,_Jobs);
					MemoryManager.RemoveJobFromList(mo.JobNr,_CyclicJobs);
					// Dropping the retry entry here means a completed job no longer has a retry
					// count kept for it in _JobRetries.
					if(_JobRetries.ContainsKey(mo.JobNr))
					{
						_JobRetries.Remove(mo.JobNr);
					}

					// The execution time is worked out once from the result and handed to
					// whichever event the switch raises.
					DateTime exectime = GetExecutionTime(result);
					if(mo != null)
					{
						// Each case reads mo.Data in the layout its posting method stored, raises
						// its event only when a handler is attached, then releases the job through
						// MemoryManager with result.UserVal. Casting Data to the wrong shape
						// throws an InvalidCastException, so a change to how a job stores its data
						// must be mirrored in its case here. A function type without a case raises
						// nothing and releases nothing.
						switch(mo.Func)
						{
							case FunctionType.GetLifeList:
								if(_GetLifeList != null)
								{
									// mo.Data is a single GCHandle whose Target is the byte array
									// given to the native call, and the handler receives that same
									// array object.
									GCHandle handle = (GCHandle)mo.Data;
									byte[] ll = (byte[])handle.Target;
									// Every event built in this switch gets the same trailing
									// values: this instance, result.ErrCode, the job number from
									// the stored MemoryObject rather than the jobNr parameter, the
									// error number and message from errordetails, and the
									// execution time.
									_GetLifeList(new AGLinkDynamicEventArgs<Byte[]>(ll,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								// FreeMemory comes after the handler check, so it runs whether or
								// not a handler is subscribed, and only once the handler has
								// returned.
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetDirectPLC:
								if(_GetDirectPLC != null)
								{
									GCHandle handle = (GCHandle)mo.Data;
									// The result is a boxed byte behind the handle and is unboxed
									// into the event value.
									byte g = (Byte)handle.Target;
									_GetDirectPLC(new AGLinkDynamicEventArgs<Byte>(g,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadPLCInfo:
								if(_ReadPLCInfo != null)
								{
									GCHandle handle = (GCHandle)mo.Data;
									// The handle's Target is a boxed PLCINFO, so the cast copies
									// the struct value into cb, and the handler gets that copy.
									PLCINFO cb = (PLCINFO)handle.Target;
									_ReadPLCInfo(new AGLinkDynamicEventArgs<PLCINFO>(cb,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadDataBytes:
								if(_ReadDataBytes != null)
								{
									// Here mo.Data is an object array: arr[0] is the handle of the
									// byte buffer and arr[1] a plain int with the number of bytes
									// used. DataBytes pairs the whole buffer with that count, for
									// example a 256-byte buffer with 10 used bytes.
									object[] arr = (object[]) mo.Data;
									GCHandle handle = (GCHandle)arr[0];
									byte[] arr2 = (byte[])handle.Target;
									int usedByteCount = (int)arr[1];
									DataBytes db = new DataBytes(arr2,usedByteCount);
									_ReadDataBytes(new AGLinkDynamicEventArgs<DataBytes>(db,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadDiagBufferEntrys:
								if(_ReadDiagBufferEntrys != null)
								{
									// ReadDiagBufferEntrys delivers only a count, read from a
									// boxed int behind the handle.
									GCHandle handle = (GCHandle)mo.Data;
									int entryCount = (int)handle.Target;
									_ReadDiagBufferEntrys(new AGLinkDynamicEventArgs<int>(entryCount,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadDiagBuffer:
								if(_ReadDiagBuffer != null)
								{
									// Two handles are involved here: arr[0] leads to the boxed
									// entry count and arr[1] to the raw diagnostic byte buffer.
									// DiagBuffer receives the buffer first and the count second.
									object[] arr = (object[]) mo.Data;
									GCHandle handle = (GCHandle)arr[0];
									int entryCount = (int)handle.Target;
									handle = (GCHandle)arr[1];
									byte[] buff = (byte[])handle.Target;
									DiagBuffer db = new DiagBuffer(buff,entryCount);
									_ReadDiagBuffer(new AGLinkDynamicEventArgs<DiagBuffer>(db,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadOpState:
								if(_ReadOpState != null)
								{
									GCHandle handle = (GCHandle)mo.Data;
									// The operating state comes back as a raw int and is wrapped
									// in OpState before it reaches the handler.
									int state = (int)handle.Target;
									OpState op = new OpState(state);
									_ReadOpState(new AGLinkDynamicEventArgs<OpState>(op,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							// PLCStop, PLCStart and PLCResume carry no result data, so mo.Data is
							// not read and the plain AGLinkEventArgs only reports status.
							case FunctionType.PLCStop:
								if(_PLCStop != null)
								{
									_PLCStop(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.PLCStart:
								if(_PLCStart != null)
								{
									_PLCStart(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.PLCResume:
								if(_PLCResume != null)
								{
									_PLCResume(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadCycleTime:
								if(_ReadCycleTime != null)
								{
									GCHandle handle = (GCHandle)mo.Data;
									// The cycle time structure is unboxed from the handle's Target
									// in the same way as PLCINFO above.
									CYCLETIME st = (CYCLETIME)handle.Target;
									_ReadCycleTime(new AGLinkDynamicEventArgs<CYCLETIME>(st,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadProtLevel:
								if(_ReadProtLevel != null)
								{
									GCHandle handle = (GCHandle)mo.Data;
									// The protection level is likewise a boxed struct behind one
									// handle.
									PROTLEVEL tl = (PROTLEVEL)handle.Target;
									_ReadProtLevel(new AGLinkDynamicEventArgs<PROTLEVEL>(tl,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetPLCClock:
								if(_GetPLCClock != null)
								{
									GCHandle handle = (GCHandle)mo.Data;
									// The PLC clock value is a boxed TOD that the handler receives
									// as a copy.
									TOD st = (TOD)handle.Target;
									_GetPLCClock(new AGLinkDynamicEventArgs<TOD>(st,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.SetPLCClock:
								if(_SetPLCClock != null)
								{
									// SetPLCClock reports only status; the time that was sent is
									// not part of the event.
									_SetPLCClock(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadSzl:
								if(_ReadSzl != null)
								{
									// For ReadSzl, arr[0] is the handle of the boxed record count
									// and arr[1] the handle of the byte buffer. SzlData takes the
									// buffer first and the count second, the reverse of their
									// order in arr.
									object[] arr = (object[]) mo.Data;
									GCHandle handle = (GCHandle)arr[0];
									int num = (int)handle.Target;
									handle = (GCHandle)arr[1];
									byte[] topic = (byte[])handle.Target;
									SzlData szl = new SzlData(topic, num);
									_ReadSzl(new AGLinkDynamicEventArgs<SzlData>(szl,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadDBCount :
								if(_ReadDBCount != null)
								{
									// The data block count is a boxed int behind a single handle.
									GCHandle handle = (GCHandle)mo.Data;
									int num = (int) handle.Target;
									_ReadDBCount(new AGLinkDynamicEventArgs<int>(num,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadDBList :
								if(_ReadDBList != null)
								{
									// ReadDBList uses the two-handle layout of ReadSzl, but the
									// list is a ushort array, paired with the count from arr[0].
									object[] arr = (object[]) mo.Data;
									GCHandle handle = (GCHandle)arr[0];
									int num = (int) handle.Target;
									handle = (GCHandle)arr[1];
									ushort[] topic = (ushort[])handle.Target;
									DBList dbl = new DBList(topic, num );
									_ReadDBList(new AGLinkDynamicEventArgs<DBList>(dbl,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadDBLen :
								if(_ReadDBLen != null)
								{
									// The block number and its length each sit behind their own
									// handle as boxed ints and are combined into one DBInfo.
									object[] arr = (object[]) mo.Data;
									GCHandle handle = (GCHandle)arr[0];
									int id = (int) handle.Target;
									handle = (GCHandle)arr[1];
									int len = (int)handle.Target;
									DBInfo i = new DBInfo(id,len );
									_ReadDBLen(new AGLinkDynamicEventArgs<DBInfo>(i,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadInBytes:
								if(_ReadInBytes != null)
								{
									// The cases from ReadInBytes to ReadVarBytes share one shape:
									// a single handle whose Target is the byte array used by the
									// native call, passed on unchanged with no separate count.
									GCHandle inHandle = (GCHandle)mo.Data;
									byte[] iBytes = (byte[])inHandle.Target;
									_ReadInBytes(new AGLinkDynamicEventArgs<Byte[]>(iBytes,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadPInBytes:
								if(_ReadPInBytes != null)
								{
									GCHandle inHandle = (GCHandle)mo.Data;
									byte[] iBytes = (byte[])inHandle.Target;
									_ReadPInBytes(new AGLinkDynamicEventArgs<Byte[]>(iBytes,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadOutBytes:
								if(_ReadOutBytes != null)
								{
									GCHandle outHandle = (GCHandle)mo.Data;
									byte[] oBytes = (byte[])outHandle.Target;
									_ReadOutBytes(new AGLinkDynamicEventArgs<Byte[]>(oBytes,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadFlagBytes:
								if(_ReadFlagBytes != null)
								{
									GCHandle flagHandle = (GCHandle)mo.Data;
									byte[] flags = (byte[])flagHandle.Target;
									_ReadFlagBytes(new AGLinkDynamicEventArgs<Byte[]>(flags,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadSFlagBytes:
								if(_ReadSFlagBytes != null)
								{
									GCHandle sflagHandle = (GCHandle)mo.Data;
									byte[] sflags = (byte[])sflagHandle.Target;
									_ReadSFlagBytes(new AGLinkDynamicEventArgs<Byte[]>(sflags,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadVarBytes:
								if(_ReadVarBytes != null)
								{
									GCHandle varByteHandle = (GCHandle)mo.Data;
									byte[] varByte = (byte[])varByteHandle.Target;
									_ReadVarBytes(new AGLinkDynamicEventArgs<Byte[]>(varByte,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadDataWords:
								if(_ReadDataWords != null)
								{
									// As with ReadDataBytes, arr[0] is the handle of the word
									// buffer and arr[1] a plain int rather than a handle;
									// DataWords pairs the ushort array with that length.
									object[] arr = (object[]) mo.Data;
									GCHandle dwHandle = (GCHandle)arr[0];
									ushort[] dWords = (ushort[])dwHandle.Target;
									int len = (int)arr[1];
									DataWords dw = new DataWords(dWords,len);
									_ReadDataWords(new AGLinkDynamicEventArgs<DataWords>(dw,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadTimerWords:
								if(_ReadTimerWords != null)
								{
									// Timer and counter words come back as the full ushort array
									// with no separate count.
									GCHandle timerHandle = (GCHandle)mo.Data;
									ushort[] tWords = (ushort[])timerHandle.Target;
									_ReadTimerWords(new AGLinkDynamicEventArgs<ushort[]>(tWords,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadCounterWords:
								if(_ReadCounterWords != null)
								{
									GCHandle counterHandle = (GCHandle)mo.Data;
									ushort[] cWords = (ushort[])counterHandle.Target;
									_ReadCounterWords(new AGLinkDynamicEventArgs<ushort[]>(cWords,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadMix:
								if (_ReadMix != null)
								{
									// For ReadMix, arr[0] is the handle of the native-layout
									// DATA_RW40_ array, arr[1] the number of fields in use and
									// arr[2] the TypeCode array that tells the converter how to
									// read each field. Only the first length fields are converted,
									// so an 8-slot buffer with arr[1] equal to 3 gives a
									// three-element DATA_RW40 array.
									object[] arr = (object[]) mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									DATA_RW40_[] managedBuffer = (DATA_RW40_[])gh.Target;
									int length = (int)arr[1];
									DATA_RW40[] managedDataRW = new DATA_RW40[length];
									// The false argument selects the plain conversion. The Ex
									// cases pass true with the same arguments, and only they free
									// the per-field Buff pointers.
									Converter.ToManagedDataRWField(managedDataRW, managedBuffer,false,length, (TypeCode[])arr[2]);
									_ReadMix(new AGLinkDynamicEventArgs<DATA_RW40[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadMixEx:
								// With no ReadMixEx handler the per-field native buffers are freed
								// right away and the case ends here, so the block below runs only
								// when a handler is attached.
								if (_ReadMixEx == null)
								{
									object[] arr = (object[]) mo.Data;
									FreeFieldBuffers((DATA_RW40_[])((GCHandle)arr[0]).Target, (int)arr[1], field => field.Buff);
									MemoryManager.FreeMemory(result.UserVal);
									break;
								}
								if (_ReadMixEx != null)
								{
									object[] arr = (object[]) mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									DATA_RW40_[] managedBuffer = (DATA_RW40_[])gh.Target;
									int length = (int)arr[1];
									DATA_RW40[] managedDataRW = new DATA_RW40[length];
									// The conversion runs before the loop that frees each
									// managedBuffer[k].Buff, and the handler is raised only after
									// both, with the converted array.
									Converter.ToManagedDataRWField(managedDataRW, managedBuffer,true,length, (TypeCode[])arr[2]);
									for (int k = 0; k < length; k++)
									{
										// The loop frees exactly length pointers, the same count
										// the converter used, so slots beyond arr[1] are left
										// alone just as in FreeFieldBuffers.
										NativeMemoryFunctions.FreeHGlobal(managedBuffer[k].Buff);
									}
									_ReadMixEx(new AGLinkDynamicEventArgs<DATA_RW40[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteInBytes:
								if(_WriteInBytes != null)
								{
									// The write cases from WriteInBytes to WriteVarBytes return
									// the byte array that was written, taken from the single
									// handle in mo.Data.
									GCHandle inHandle = (GCHandle)mo.Data;
									byte[] iBytes = (byte[])inHandle.Target;
									_WriteInBytes(new AGLinkDynamicEventArgs<Byte[]>(iBytes,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteOutBytes:
								if(_WriteOutBytes != null)
								{
									GCHandle outHandle = (GCHandle)mo.Data;
									byte[] oBytes = (byte[])outHandle.Target;
									_WriteOutBytes(new AGLinkDynamicEventArgs<Byte[]>(oBytes,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WritePOutBytes:
								if(_WritePOutBytes != null)
								{
									GCHandle outHandle = (GCHandle)mo.Data;
									byte[] oBytes = (byte[])outHandle.Target;
									_WritePOutBytes(new AGLinkDynamicEventArgs<Byte[]>(oBytes,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteFlagBytes:
								if(_WriteFlagBytes != null)
								{
									GCHandle flagHandle = (GCHandle)mo.Data;
									byte[] flags = (byte[])flagHandle.Target;
									_WriteFlagBytes(new AGLinkDynamicEventArgs<Byte[]>(flags,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteSFlagBytes:
								if(_WriteSFlagBytes != null)
								{
									GCHandle sflagHandle = (GCHandle)mo.Data;
									byte[] sflags = (byte[])sflagHandle.Target;
									_WriteSFlagBytes(new AGLinkDynamicEventArgs<Byte[]>(sflags,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteVarBytes:
								if(_WriteVarBytes != null)
								{
									GCHandle varByteHandle = (GCHandle)mo.Data;
									byte[] varByte = (byte[])varByteHandle.Target;
									_WriteVarBytes(new AGLinkDynamicEventArgs<Byte[]>(varByte,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteDataBytes:
								if(_WriteDataBytes != null)
								{
									// WriteDataBytes stores its object array in the opposite order
									// from ReadDataBytes: arr[0] is the plain int length and
									// arr[1] the handle of the byte buffer. Swapping the indices
									// here would throw an invalid cast.
									object[] arr = (object[])mo.Data;
									int length = (int)arr[0];
									GCHandle inHandle = (GCHandle)arr[1];
									byte[] iBytes = (byte[])inHandle.Target;
									DataBytes db = new DataBytes(iBytes,length);
									_WriteDataBytes(new AGLinkDynamicEventArgs<DataBytes>(db,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteDataWords:
								if(_WriteDataWords != null)
								{
									// WriteDataWords follows the same length-first order as
									// WriteDataBytes.
									object[] arr = (object[])mo.Data;
									int length = (int)arr[0];
									GCHandle dwHandle = (GCHandle)arr[1];
									ushort[] dWords = (ushort[])dwHandle.Target;
									DataWords dw = new DataWords(dWords,length);
									_WriteDataWords(new AGLinkDynamicEventArgs<DataWords>(dw,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteCounterWords:
								if(_WriteCounterWords != null)
								{
									// Counter and timer writes return the written ushort array
									// from a single handle, with no count.
									GCHandle counterHandle = (GCHandle)mo.Data;
									ushort[] cWords = (ushort[])counterHandle.Target;
									_WriteCounterWords(new AGLinkDynamicEventArgs<ushort[]>(cWords,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteTimerWords:
								if(_WriteTimerWords != null)
								{
									GCHandle timerHandle = (GCHandle)mo.Data;
									ushort[] tWords = (ushort[])timerHandle.Target;
									_WriteTimerWords(new AGLinkDynamicEventArgs<ushort[]>(tWords,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteMix:
								if (_WriteMix != null)
								{
									// WriteMix uses the ReadMix layout and the plain conversion;
									// this case frees no field buffers.
									object[] arr = (object[]) mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									DATA_RW40_[] managedBuffer = (DATA_RW40_[])gh.Target;
									int length = (int)arr[1];
									DATA_RW40[] managedDataRW = new DATA_RW40[length];
									Converter.ToManagedDataRWField(managedDataRW, managedBuffer,false,length, (TypeCode[])arr[2]);
									_WriteMix(new AGLinkDynamicEventArgs<DATA_RW40[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteMixEx:
								if (_WriteMixEx != null)
								{
									// WriteMixEx matches ReadMixEx: on the handler path it
									// converts with true, frees the first length buffers, then
									// raises the event. Without a handler the else branch frees
									// the same buffers through FreeFieldBuffers.
									object[] arr = (object[]) mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									DATA_RW40_[] managedBuffer = (DATA_RW40_[])gh.Target;
									int length = (int)arr[1];
									DATA_RW40[] managedDataRW = new DATA_RW40[length];
									Converter.ToManagedDataRWField(managedDataRW, managedBuffer,true,length, (TypeCode[])arr[2]);

									for (int k = 0; k < length; k++)
									{
										NativeMemoryFunctions.FreeHGlobal(managedBuffer[k].Buff);
									}

									_WriteMixEx(new AGLinkDynamicEventArgs<DATA_RW40[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								else
								{
									object[] arr = (object[]) mo.Data;
									FreeFieldBuffers((DATA_RW40_[])((GCHandle)arr[0]).Target, (int)arr[1], field => field.Buff);
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadOptReadMix:
								if(_ReadOptReadMix != null)
								{
									// For the optimized mix jobs mo.Data is a boxed Int64 that is
									// turned back into the IntPtr identifying the optimized job;
									// that pointer is the key for ContainsOptJob and GetOptJob.
									IntPtr ptr = new IntPtr((Int64)mo.Data);
									// If the optimized job is no longer registered, no event is
									// raised, but FreeMemory after the handler check still runs.
									if(MemoryManager.ContainsOptJob(ptr))
									{
										MemoryObject opt = MemoryManager.GetOptJob(ptr);
										// The optimized job's Data has a different layout from
										// ReadMix: arr[0] is the field-array handle and arr[1] the
										// TypeCode array, with no count, so the whole buffer
										// length is converted.
										object[] arr = (object[]) opt.Data;
										GCHandle gh = (GCHandle)arr[0];
										DATA_RW40_[] managedBuffer = (DATA_RW40_[])gh.Target;
										DATA_RW40[] managedDataRW = new DATA_RW40[managedBuffer.Length];
										Converter.ToManagedDataRWField(managedDataRW, managedBuffer,false,managedDataRW.Length, (TypeCode[])arr[1]);
										// OptMix carries ptr along with the converted fields, so
										// the handler gets the same IntPtr value that identifies
										// the optimized job.
										OptMix opR = new OptMix(managedDataRW, ptr);
										_ReadOptReadMix(new AGLinkDynamicEventArgs<OptMix>(opR,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
									}
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadOptReadMixEx:
								if(_ReadOptReadMixEx != null)
								{
									IntPtr ptr = new IntPtr((Int64)mo.Data);
									if(MemoryManager.ContainsOptJob(ptr))
									{
										MemoryObject opt = MemoryManager.GetOptJob(ptr);
										object[] arr = (object[]) opt.Data;
										GCHandle gh = (GCHandle)arr[0];
										DATA_RW40_[] managedBuffer = (DATA_RW40_[])gh.Target;
										DATA_RW40[] managedDataRW = new DATA_RW40[managedBuffer.Length];
										// The Ex form differs from ReadOptReadMix only in passing
										// true to the converter; no field buffers are freed in
										// these optimized cases.
										Converter.ToManagedDataRWField(managedDataRW, managedBuffer,true,managedDataRW.Length, (TypeCode[])arr[1]);
										OptMix opR = new OptMix(managedDataRW, ptr);
										_ReadOptReadMixEx(new AGLinkDynamicEventArgs<OptMix>(opR,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
									}
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteOptWriteMix:
								if(_WriteOptWriteMix != null)
								{
									// WriteOptWriteMix and WriteOptWriteMixEx mirror the read
									// forms: same pointer lookup, same two-slot data layout, and
									// the same false or true conversion flag.
									IntPtr ptr = new IntPtr((Int64)mo.Data);
									if(MemoryManager.ContainsOptJob(ptr))
									{
										MemoryObject opt = MemoryManager.GetOptJob(ptr);
										object[] arr = (object[]) opt.Data;
										GCHandle gh = (GCHandle)arr[0];
										DATA_RW40_[] managedBuffer = (DATA_RW40_[])gh.Target;
										DATA_RW40[] managedDataRW = new DATA_RW40[managedBuffer.Length];
										Converter.ToManagedDataRWField(managedDataRW, managedBuffer,false,managedDataRW.Length, (TypeCode[])arr[1]);
										OptMix opR = new OptMix(managedDataRW, ptr);
										_WriteOptWriteMix(new AGLinkDynamicEventArgs<OptMix>(opR,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
									}
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.WriteOptWriteMixEx:
								if(_WriteOptWriteMixEx != null)
								{
									IntPtr ptr = new IntPtr((Int64)mo.Data);
									if(MemoryManager.ContainsOptJob(ptr))
									{
										MemoryObject opt = MemoryManager.GetOptJob(ptr);
										object[] arr = (object[]) opt.Data;
										GCHandle gh = (GCHandle)arr[0];
										DATA_RW40_[] managedBuffer = (DATA_RW40_[])gh.Target;
										DATA_RW40[] managedDataRW = new DATA_RW40[managedBuffer.Length];
										Converter.ToManagedDataRWField(managedDataRW, managedBuffer,true,managedDataRW.Length, (TypeCode[])arr[1]);
										OptMix opR = new OptMix(managedDataRW, ptr);
										_WriteOptWriteMixEx(new AGLinkDynamicEventArgs<OptMix>(opR,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
									}
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.RKSend:
								if(_RKSend != null)
								{
									// arr[0] holds the handle of the native-layout array,
									// and arr[1] holds TypeCodes that run parallel to it. tc needs
									// at least as many entries as rk_.
									object[] arr = (object[]) mo.Data;
									DATA_RW40_RK_[] rk_ = (DATA_RW40_RK_[])((GCHandle)arr[0]).Target;
									DATA_RW40_RK[] rk = new DATA_RW40_RK[rk_.Length];
									TypeCode[] tc = (TypeCode[])arr[1];
									// The loop runs over rk_.Length, converting each native record
									// with the TypeCode at the same index; three records use
									// tc[0], tc[1] and tc[2].
									for(int i = 0; i < rk_.Length; ++i)
									{
										rk[i] = Converter.ToManagedDataRWRK(rk_[i],tc[i]);
									}
									_RKSend(new AGLinkDynamicEventArgs<DATA_RW40_RK[]>(rk,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.RKSendEx:
								if(_RKSendEx != null)
								{
									// RKSendEx, RKFetch, RKFetchEx, Send_RKFetch, Recv_RKSend and
									// Recv_RKFetch share RKSend's data layout and conversion and
									// differ only in the event they raise.
									object[] arr = (object[]) mo.Data;
									DATA_RW40_RK_[] rk_ = (DATA_RW40_RK_[])((GCHandle)arr[0]).Target;
									DATA_RW40_RK[] rk = new DATA_RW40_RK[rk_.Length];
									TypeCode[] tc = (TypeCode[])arr[1];
									for(int i = 0; i < rk_.Length; ++i)
									{
										rk[i] = Converter.ToManagedDataRWRK(rk_[i],tc[i]);
									}
									_RKSendEx(new AGLinkDynamicEventArgs<DATA_RW40_RK[]>(rk,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.RKFetch:
								if(_RKFetch != null)
								{
									object[] arr = (object[]) mo.Data;
									DATA_RW40_RK_[] rk_ = (DATA_RW40_RK_[])((GCHandle)arr[0]).Target;
									DATA_RW40_RK[] rk = new DATA_RW40_RK[rk_.Length];
									TypeCode[] tc = (TypeCode[])arr[1];
									for(int i = 0; i < rk_.Length; ++i)
									{
										rk[i] = Converter.ToManagedDataRWRK(rk_[i],tc[i]);
									}
									_RKFetch(new AGLinkDynamicEventArgs<DATA_RW40_RK[]>(rk,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.RKFetchEx:
								if(_RKFetchEx != null)
								{
									object[] arr = (object[]) mo.Data;
									DATA_RW40_RK_[] rk_ = (DATA_RW40_RK_[])((GCHandle)arr[0]).Target;
									DATA_RW40_RK[] rk = new DATA_RW40_RK[rk_.Length];
									TypeCode[] tc = (TypeCode[])arr[1];
									for(int i = 0; i < rk_.Length; ++i)
									{
										rk[i] = Converter.ToManagedDataRWRK(rk_[i],tc[i]);
									}
									_RKFetchEx(new AGLinkDynamicEventArgs<DATA_RW40_RK[]>(rk,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.Send_RKFetch:
								if(_Send_RKFetch != null)
								{
									object[] arr = (object[]) mo.Data;
									DATA_RW40_RK_[] rk_ = (DATA_RW40_RK_[])((GCHandle)arr[0]).Target;
									DATA_RW40_RK[] rk = new DATA_RW40_RK[rk_.Length];
									TypeCode[] tc = (TypeCode[])arr[1];
									for(int i = 0; i < rk_.Length; ++i)
									{
										rk[i] = Converter.ToManagedDataRWRK(rk_[i],tc[i]);
									}
									_Send_RKFetch(new AGLinkDynamicEventArgs<DATA_RW40_RK[]>(rk,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.Recv_RKSend:
								if(_Recv_RKSend != null)
								{
									object[] arr = (object[]) mo.Data;
									DATA_RW40_RK_[] rk_ = (DATA_RW40_RK_[])((GCHandle)arr[0]).Target;
									DATA_RW40_RK[] rk = new DATA_RW40_RK[rk_.Length];
									TypeCode[] tc = (TypeCode[])arr[1];
									for(int i = 0; i < rk_.Length; ++i)
									{
										rk[i] = Converter.ToManagedDataRWRK(rk_[i],tc[i]);
									}
									_Recv_RKSend(new AGLinkDynamicEventArgs<DATA_RW40_RK[]>(rk,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.Recv_RKFetch:
								if(_Recv_RKFetch != null)
								{
									object[] arr = (object[]) mo.Data;
									DATA_RW40_RK_[] rk_ = (DATA_RW40_RK_[])((GCHandle)arr[0]).Target;
									DATA_RW40_RK[] rk = new DATA_RW40_RK[rk_.Length];
									TypeCode[] tc = (TypeCode[])arr[1];
									for(int i = 0; i < rk_.Length; ++i)
									{
										rk[i] = Converter.ToManagedDataRWRK(rk_[i],tc[i]);
									}
									_Recv_RKFetch(new AGLinkDynamicEventArgs<DATA_RW40_RK[]>(rk,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.Send_3964:
								if(_Send_3964 != null)
								{
									// For the 3964 jobs mo.Data is an object array whose first
									// element is the buffer handle; no other element is read here.
									object[] arr = (object[])mo.Data;
									byte[] buffer = (byte[])((GCHandle)arr[0]).Target;
									_Send_3964(new AGLinkDynamicEventArgs<byte[]>(buffer,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.Recv_3964:
								if(_Recv_3964 != null)
								{
									object[] arr = (object[])mo.Data;
									byte[] buffer = (byte[])((GCHandle)arr[0]).Target;
									_Recv_3964(new AGLinkDynamicEventArgs<byte[]>(buffer,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.BReceive:
								if(_BReceive != null)
								{
									// BReceive reads only arr[0], the receive buffer, and passes
									// the whole array with no count of received bytes.
									object[] arr = (object[])mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									byte[] inBuffer = (byte[])gh.Target;
									_BReceive(new AGLinkDynamicEventArgs<byte[]>(inBuffer,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.BReceiveEx:
								if(_BReceiveEx != null)
								{
									// BReceiveEx reads three handles: arr[0] the receive buffer,
									// arr[1] the boxed WSABUF, and arr[2] the boxed count of bytes
									// received.
									object[] arr = (object[])mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									byte[] inBuffer = (byte[])gh.Target;
									gh = (GCHandle)arr[1];
									WSABUF out2 = (WSABUF)gh.Target;
									gh = (GCHandle)arr[2];
									int nBytesRecived = (int)gh.Target;
									// BReceiveEx is built from the buffer, the received count and
									// the WSABUF length cast to Int32, so the handler can compare
									// bytes received with the buffer size given.
									BReceiveEx br = new BReceiveEx(inBuffer, nBytesRecived, (Int32)out2.len);
									_BReceiveEx(new AGLinkDynamicEventArgs<BReceiveEx>(br,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.BSend:
								if(_BSend != null)
								{
									// BSend, BSendEx and USend report only status; the data that
									// was sent is not returned.
									_BSend(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.BSendEx:
								if(_BSendEx != null)
								{
									_BSendEx(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.USend:
								if(_USend != null)
								{
									_USend(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.UReceive:
								if(_UReceive != null)
								{
									// For UReceive mo.Data is a native IntPtr.
									// Marshal.PtrToStructure copies the S7_USEND_URCV_ layout into
									// a managed struct, which the converter turns into the
									// S7_USEND_URCV given to the handler.
									IntPtr arr = (IntPtr)mo.Data;
									S7_USEND_URCV_ managed_ = (S7_USEND_URCV_)Marshal.PtrToStructure(arr,typeof(S7_USEND_URCV_));
									S7_USEND_URCV managed = Converter.ToManagedUSendUrc(managed_);
									_UReceive(new AGLinkDynamicEventArgs<S7_USEND_URCV>(managed,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadMLFB:
								if(_ReadMLFB != null)
								{
									IntPtr ptr = (IntPtr)mo.Data;
									MLFB managedMLFB = (MLFB)Marshal.PtrToStructure(ptr,typeof(MLFB));
									// The MLFB field is decoded as ASCII, whereas ReadS7Ident
									// below uses MultiPlatformEncoding.Default.
									string mlfb = Converter.ToString(managedMLFB.sMLFB,Encoding.ASCII);
									_ReadMLFB(new AGLinkDynamicEventArgs<string>(mlfb,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadMLFBEx:
								if(_ReadMLFBEx != null)
								{
									IntPtr ptr = (IntPtr)mo.Data;
									MLFBEX managedMLFB = (MLFBEX)Marshal.PtrToStructure(ptr,typeof(MLFBEX));
									string mlfb = Converter.ToString(managedMLFB.sMLFB,Encoding.ASCII);
									// MLFBExData adds PLCVer and PGASVer from the same struct to
									// the decoded string.
									MLFBExData md = new MLFBExData(mlfb, managedMLFB.PLCVer,managedMLFB.PGASVer);
									_ReadMLFBEx(new AGLinkDynamicEventArgs<MLFBExData>(md,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadOpStateEx:
								if(_ReadOpStateEx != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									// The extended operating state is a raw int wrapped in
									// OpStateEx, as ReadOpState wraps its int in OpState.
									int i = (int)handle.Target;
									OpStateEx ex = new OpStateEx(i);
									_ReadOpStateEx(new AGLinkDynamicEventArgs<OpStateEx>(ex,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetPLCStartOptions:
								if(_GetPLCStartOptions != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									// The start options, like the H-PLC flag and the
									// password-required flag below, come back as a boxed int
									// behind one handle.
									int start = (int)handle.Target;
									_GetPLCStartOptions(new AGLinkDynamicEventArgs<int>(start,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.PLCColdStart:
								if(_PLCColdStart != null)
								{
									// Cold start, the H-PLC start and stop commands and clock
									// synchronization carry no result data.
									_PLCColdStart(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.IsHPLC:
								if(_IsHPLC != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int ishplc = (int)handle.Target;
									_IsHPLC(new AGLinkDynamicEventArgs<int>(ishplc,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.HPLCStop:
								if(_HPLCStop != null)
								{
									_HPLCStop(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.HPLCStart:
								if(_HPLCStart != null)
								{
									_HPLCStart(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.HPLCColdStart:
								if(_HPLCColdStart != null)
								{
									_HPLCColdStart(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.SyncPLCClock:
								if(_SyncPLCClock != null)
								{
									_SyncPLCClock(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadS7Ident:
								if (_ReadS7Ident != null)
								{
									// The identification data yields 16 strings, indices 0 to 15,
									// each fetched by asking the native IAGL_S7Ident2String for
									// entry i.
									int num = 16;
									GCHandle ident = (GCHandle) mo.Data;
									string[] return_vals = new string[num];
									for(int i = 0; i < num; ++i)
									{
										// A new 40-byte buffer is allocated and pinned for each
										// entry because the native call writes through its
										// address. The length passed is tmp.Length, so at most 40
										// bytes are available for each string.
										byte[] tmp = new byte[40];
										GCHandle debug = NativeMemoryFunctions.DebugAlloc(tmp,GCHandleType.Pinned);
										// AddrOfPinnedObject is called on the handle from mo.Data
										// as well, so that handle must be a pinned one; on any
										// other handle type the call throws.
										AGL4._Native.IAGL_S7Ident2String(ident.AddrOfPinnedObject(),i,debug.AddrOfPinnedObject(),tmp.Length);
										tmp = (byte[])debug.Target;
										return_vals[i] = Converter.ToString(tmp,MultiPlatformEncoding.Default);
										// The pinned handle is freed inside the loop once its
										// string is decoded, so at most one temporary buffer is
										// pinned at a time.
										NativeMemoryFunctions.DebugFree(debug);
									}
									_ReadS7Ident(new AGLinkDynamicEventArgs<string[]>(return_vals, this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadS7LED:
								if (_ReadS7LED != null)
								{
									IntPtr ptr = (IntPtr)mo.Data;
									// The LED state is copied from native memory into S7_LED_ and
									// then converted, the same two-step pattern used for module
									// info, block counts and the message structures below.
									S7_LED_ tmp = (S7_LED_)Marshal.PtrToStructure(ptr,typeof(S7_LED_));
									S7_LED ledResult = Converter.ToManagedS7LED(tmp);
									_ReadS7LED(new AGLinkDynamicEventArgs<S7_LED>(ledResult,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetExtModuleInfo:
								if(_GetExtModuleInfo != null)
								{
									IntPtr ptr = (IntPtr) mo.Data;
									EXT_MODULE_INFO_ inf = (EXT_MODULE_INFO_) Marshal.PtrToStructure(ptr, typeof(EXT_MODULE_INFO_));
									EXT_MODULE_INFO eme = Converter.ToManagedExtModuleInfo(inf);
									_GetExtModuleInfo(new AGLinkDynamicEventArgs<EXT_MODULE_INFO>(eme, this, result.ErrCode, mo.JobNr, errordetails.SErrorNumber, errordetails.ErrorMessage, exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.IsPasswordReq:
								if(_IsPasswordReq != null)
								{
									// The password-required flag is a boxed int; SetPassword and
									// UnSetPassword only report status.
									GCHandle handle = (GCHandle) mo.Data;
									int password = (int)handle.Target;
									_IsPasswordReq(new AGLinkDynamicEventArgs<int>(password,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.SetPassword:
								if(_SetPassword != null)
								{
									_SetPassword(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.UnSetPassword:
								if(_UnSetPassword != null)
								{
									_UnSetPassword(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadAllBlockCount:
								if(_ReadAllBlockCount != null)
								{
									IntPtr ptr = (IntPtr) mo.Data;
									// ALL_BLOCK_COUNT_ is read through the native pointer in
									// mo.Data and converted into the ALL_BLOCK_COUNT that the
									// handler receives.
									ALL_BLOCK_COUNT_ acnt = (ALL_BLOCK_COUNT_) Marshal.PtrToStructure(ptr, typeof(ALL_BLOCK_COUNT_));
									ALL_BLOCK_COUNT abc = Converter.ToManagedALLBLockCount(acnt);
									_ReadAllBlockCount(new AGLinkDynamicEventArgs<ALL_BLOCK_COUNT>(abc, this, result.ErrCode, mo.JobNr, errordetails.SErrorNumber, errordetails.ErrorMessage, exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadBlockCount:
								if(_ReadBlockCount != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									// Block count and block length both arrive as a boxed int
									// behind a single handle.
									int blockCount = (int)handle.Target;
									_ReadBlockCount(new AGLinkDynamicEventArgs<int>(blockCount,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadBlockList:
								if(_ReadBlockList != null)
								{
									// ReadBlockList has arr[0] as the handle of the count and
									// arr[1] as the handle of the ushort list; BlockList takes the
									// list first.
									object[] arr = (object[]) mo.Data;
									GCHandle handle = (GCHandle) arr[0];
									int blockCount = (int)handle.Target;
									handle = (GCHandle) arr[1];
									ushort[] blockList = (ushort[])handle.Target;
									BlockList ret = new BlockList(blockList,blockCount);
									_ReadBlockList(new AGLinkDynamicEventArgs<BlockList>(ret,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadBlockLen:
								if(_ReadBlockLen != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int blockLen = (int)handle.Target;
									_ReadBlockLen(new AGLinkDynamicEventArgs<int>(blockLen,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetRedConnStateMsg:
								if (_GetRedConnStateMsg != null)
								{
									IntPtr ptr = (IntPtr) mo.Data;
									// The redundant connection state is copied from native memory
									// and converted before the event is raised.
									RED_CONN_STATE_ rcs = (RED_CONN_STATE_) Marshal.PtrToStructure(ptr, typeof(RED_CONN_STATE_));
									RED_CONN_STATE data = Converter.ToManagedRedConnState(rcs);
									_GetRedConnStateMsg(new AGLinkDynamicEventArgs<RED_CONN_STATE>(data, this, result.ErrCode,mo.JobNr,errordetails.SErrorNumber, errordetails.ErrorMessage, exectime));

								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.InitOpStateMsg:
								if(_InitOpStateMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									// The message init, exit and get jobs here report the
									// association id, a boxed int written by the native call, as
									// their event value.
									int associationID = (int)handle.Target;
									_InitOpStateMsg(new AGLinkDynamicEventArgs<int>(associationID,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ExitOpStateMsg:
								if(_ExitOpStateMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int associationID = (int)handle.Target;
									_ExitOpStateMsg(new AGLinkDynamicEventArgs<int>(associationID,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetOpStateMsg:
								if(_GetOpStateMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int associationID = (int)handle.Target;
									_GetOpStateMsg(new AGLinkDynamicEventArgs<int>(associationID,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.InitDiagMsg:
								if(_InitDiagMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int associationID = (int)handle.Target;
									_InitDiagMsg(new AGLinkDynamicEventArgs<int>(associationID,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ExitDiagMsg:
								if(_ExitDiagMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int associationID = (int)handle.Target;
									_ExitDiagMsg(new AGLinkDynamicEventArgs<int>(associationID,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetDiagMsg:
								if(_GetDiagMsg != null)
								{
									IntPtr ptr = (IntPtr) mo.Data;
									// The diagnostic message is read from the native pointer and
									// converted with ToManagedS7DiagMsg.
									S7_DIAG_MSG_ man = (S7_DIAG_MSG_) Marshal.PtrToStructure(ptr,typeof(S7_DIAG_MSG_));
									S7_DIAG_MSG msg = Converter.ToManagedS7DiagMsg(man);
									_GetDiagMsg(new AGLinkDynamicEventArgs<S7_DIAG_MSG>(msg,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.InitCyclicRead:
								// The data array is read before the handler check because the
								// cleanup after it uses dataArr[1] on both paths. dataArr[0] holds
								// the field-array handle, dataArr[1] the handle of the association
								// id written by the native call, and dataArr[2] the TypeCode
								// array.
								object[] dataArr = (object[])mo.Data;
								if(_InitCyclicRead != null)
								{
									GCHandle handle = (GCHandle) dataArr[1];
									int associationId = (int)handle.Target;
									// A cyclic job is registered only when the error code and the
									// association id are both non-negative. ErrCode 0 with id 4 is
									// stored under connection and id 4, while ErrCode -1 or id -1
									// stores nothing. This check sits inside the handler branch,
									// so registration happens only when a handler is subscribed.
									if(result.ErrCode >= 0 && associationId >= 0)
									{
										// The stored array is { field-array handle, false,
										// TypeCodes }. The false in slot 1 is what ExitCyclicRead
										// later reads to skip freeing the per-field buffers. The
										// MemoryObject gets the default FunctionType, job number
										// -1 and this instance's ConnNr.
										MemoryObject newMem = new MemoryObject(default(FunctionType),-1,new object [] { dataArr[0], false, dataArr[2]},ConnNr);
										MemoryManager.AddCycleJob(mo.ConnNr,associationId,newMem);
									}
									_InitCyclicRead(new AGLinkDynamicEventArgs<int>(associationId,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								GCHandle tmpHandle = (GCHandle) dataArr[1];
								// Only the handle of the association id is freed here. The
								// field-array handle in dataArr[0] is still referenced by the
								// cyclic job stored above, and the job entry is dropped with
								// RemoveJobKeepingData rather than FreeMemory.
								NativeMemoryFunctions.DebugFree(tmpHandle);
								MemoryManager.RemoveJobKeepingData(result.UserVal);
								break;
							case FunctionType.InitCyclicReadEx:
								object[] dataArrEx = (object[])mo.Data;
								if(_InitCyclicReadEx != null)
								{
									GCHandle handle = (GCHandle) dataArrEx[1];
									int associationId = (int)handle.Target;
									if(result.ErrCode >= 0 && associationId >= 0)
									{
										// The Ex form stores true in slot 1, so ExitCyclicRead
										// will free each non-zero Buff of these fields.
										MemoryObject newMem = new MemoryObject(default(FunctionType),-1,new object [] { dataArrEx[0], true, dataArrEx[2]},ConnNr);
										MemoryManager.AddCycleJob(mo.ConnNr,associationId,newMem);
									}
									_InitCyclicReadEx(new AGLinkDynamicEventArgs<int>(associationId,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								GCHandle tmpHandleEx = (GCHandle) dataArrEx[1];
								NativeMemoryFunctions.DebugFree(tmpHandleEx);
								MemoryManager.RemoveJobKeepingData(result.UserVal);
								break;
							case FunctionType.StartCyclicRead:
								if(_StartCyclicRead != null)
								{
									// StartCyclicRead and StopCyclicRead only report status and
									// touch no cyclic job entry.
									_StartCyclicRead(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.StopCyclicRead:
								if(_StopCyclicRead != null)
								{
									_StopCyclicRead(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ExitCyclicRead:
								// For ExitCyclicRead mo.Data is the plain int association id;
								// together with mo.ConnNr it finds the cyclic job stored by
								// InitCyclicRead or InitCyclicReadEx.
								int cr = (int)mo.Data;
								MemoryObject ob = null;
								if((ob = MemoryManager.GetCyclicJob(mo.ConnNr ,cr)) != null)
								{
									object[] obArr = (object[])ob.Data;
									// Slot 1 is the flag written at registration, true for
									// InitCyclicReadEx and false for InitCyclicRead, so only jobs
									// set up by the Ex form have their native field buffers freed.
									bool freeFields = (bool)obArr[1];
									if(freeFields)
									{
										GCHandle handle = (GCHandle)obArr[0];
										DATA_RW40_[] buf = (DATA_RW40_[])handle.Target;
										foreach(DATA_RW40_ cb in buf)
										{
											// Zero pointers are skipped, so fields that never got
											// a native buffer are not passed to FreeHGlobal.
											if(cb.Buff.ToInt64() != 0)
											{
												NativeMemoryFunctions.FreeHGlobal(cb.Buff);
											}
										}
									}
								}
								// The field buffers are freed before the handler runs; the event
								// carries only status, not data.
								if(_ExitCyclicRead != null)
								{
									_ExitCyclicRead(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								// The exit job's own memory and then the cyclic job entry for
								// mo.ConnNr and cr are released after the handler returns, and
								// both calls run with or without a handler.
								MemoryManager.FreeMemory(result.UserVal);
								MemoryManager.FreeCyclicMemory(mo.ConnNr ,cr);
								break;
							case FunctionType.GetCyclicRead:
								if(_GetCyclicRead != null)
								{
									// mo.Data is the association id. The field data comes from the
									// cyclic job's stored array of handle, flag and TypeCodes, not
									// from this job.
									int num = (int)mo.Data;
									MemoryObject ob2 = null;
									if((ob2 = MemoryManager.GetCyclicJob(mo.ConnNr ,num)) != null)
									{
										object[] obArr = (object[])ob2.Data;
										GCHandle handle = (GCHandle)obArr[0];
										DATA_RW40_[] buf = (DATA_RW40_[])handle.Target;
										DATA_RW40[] buffManaged = new DATA_RW40[buf.Length];
										// The plain conversion runs with the TypeCodes stored at
										// registration; GetCyclicReadEx passes true instead.
										Converter.ToManagedDataRWField(buffManaged,buf,false,buffManaged.Length, (TypeCode[])obArr[2]);
										CyclicRead crRead = new CyclicRead(buffManaged,num);
										_GetCyclicRead(new AGLinkDynamicEventArgs<CyclicRead>(crRead,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
									}
									// This call sits inside the handler check and runs even when
									// no cyclic job was found for the id.
									MemoryManager.RemoveJobKeepingData(result.UserVal);
								}
								break;
							case FunctionType.GetCyclicReadEx:
								if(_GetCyclicReadEx != null)
								{
									int num = (int)mo.Data;
									MemoryObject ob2 = null;
									if((ob2 = MemoryManager.GetCyclicJob(mo.ConnNr ,num)) != null)
									{
										object[] obArr = (object[])ob2.Data;
										GCHandle handle = (GCHandle)obArr[0];
										DATA_RW40_[] buf = (DATA_RW40_[])handle.Target;
										DATA_RW40[] buffManaged = new DATA_RW40[buf.Length];
										// The Ex form reads the same stored array, including the
										// TypeCodes in slot 2, and converts with true.
										Converter.ToManagedDataRWField(buffManaged,buf,true,buffManaged.Length, (TypeCode[])obArr[2]);
										CyclicRead crRead = new CyclicRead(buffManaged,num);
										_GetCyclicReadEx(new AGLinkDynamicEventArgs<CyclicRead>(crRead,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
									}
									MemoryManager.RemoveJobKeepingData(result.UserVal);
								}
								break;
							case FunctionType.InitScanMsg:
								if(_InitScanMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									// The scan and alarm init and exit jobs, like the
									// acknowledge-trigger query, report a boxed int from one
									// handle.
									int associationId = (int)handle.Target;
									_InitScanMsg(new AGLinkDynamicEventArgs<int>(associationId,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ExitScanMsg:
								if(_ExitScanMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int associationId = (int)handle.Target;
									_ExitScanMsg(new AGLinkDynamicEventArgs<int>(associationId,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetScanMsg:
								if(_GetScanMsg != null)
								{
									IntPtr ptr = (IntPtr)mo.Data;
									// The scan result is copied from the native pointer and
									// converted with ToManagedS7Scan.
									S7_SCAN_ s7Scan_ = (S7_SCAN_) Marshal.PtrToStructure(ptr,typeof(S7_SCAN_));
									S7_SCAN s7Scan = Converter.ToManagedS7Scan(s7Scan_);
									_GetScanMsg(new AGLinkDynamicEventArgs<S7_SCAN>(s7Scan,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.HasAckTriggeredMsg:
								if(_HasAckTriggeredMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int hasAckTriggered = (int)handle.Target;
									_HasAckTriggeredMsg(new AGLinkDynamicEventArgs<int>(hasAckTriggered,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.InitAlarmMsg:
								if(_InitAlarmMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int associationId = (int)handle.Target;
									_InitAlarmMsg(new AGLinkDynamicEventArgs<int>(associationId,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ExitAlarmMsg:
								if(_ExitAlarmMsg != null)
								{
									GCHandle handle = (GCHandle) mo.Data;
									int associationId = (int)handle.Target;
									_ExitAlarmMsg(new AGLinkDynamicEventArgs<int>(associationId,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetAlarmMsg:
								if(_GetAlarmMsg != null)
								{
									IntPtr state = (IntPtr) mo.Data;
									// The alarm structure follows the same copy-then-convert
									// pattern, through the pointer held in mo.Data.
									S7_ALARM_ s7Alarm_ = (S7_ALARM_) Marshal.PtrToStructure(state,typeof(S7_ALARM_));
									S7_ALARM s7Alarm = Converter.ToManagedS7Alarm(s7Alarm_);
									_GetAlarmMsg(new AGLinkDynamicEventArgs<S7_ALARM>(s7Alarm,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.ReadOpenMsg:
								// For ReadOpenMsg, arr1[0] is a native pointer to a contiguous
								// array of S7_OPEN_MSG_STATE_ records and arr1[1] the handle of
								// their boxed count.
								object[] arr1 = (object[])mo.Data;
								IntPtr data1 = (IntPtr) arr1[0];
								if(_ReadOpenMsg != null)
								{
									GCHandle handle = (GCHandle)arr1[1];
									int size = (int)handle.Target;
									S7_OPEN_MSG_STATE_ [] arr = new S7_OPEN_MSG_STATE_[size];
									S7_OPEN_MSG_STATE []  arr2 = new S7_OPEN_MSG_STATE[size];
									IntPtr ptr2 = data1;
									// Each record takes Marshal.SizeOf bytes, and the pointer
									// moves on by that size per step, so with size 3 the records
									// are read at data1, data1 + csize and data1 + 2 * csize.
									int csize = Marshal.SizeOf(typeof(S7_OPEN_MSG_STATE_));
									for(int i = 0; i < arr.Length; ++i)
									{
										arr[i] = (S7_OPEN_MSG_STATE_) Marshal.PtrToStructure(ptr2,typeof(S7_OPEN_MSG_STATE_));
										arr2[i] = Converter.ToManagedS7OpenMsgState(arr[i]);
										ptr2 = AGL4.IntPtrAdd(ptr2,csize);
									}
									OpenMsg res = new OpenMsg(arr2, size);
									_ReadOpenMsg(new AGLinkDynamicEventArgs<OpenMsg>(res,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.GetMsgStateChange:
								if(_GetMsgStateChange != null)
								{
									IntPtr ptr = (IntPtr) mo.Data;
									// The received message state change is read from the native
									// pointer and converted into S7_RCV_MSG_STATE.
									S7_RCV_MSG_STATE_ state_ = (S7_RCV_MSG_STATE_)Marshal.PtrToStructure(ptr,typeof(S7_RCV_MSG_STATE_));
									S7_RCV_MSG_STATE state = Converter.ToManagedS7RcvMsgState(state_);
									_GetMsgStateChange(new AGLinkDynamicEventArgs<S7_RCV_MSG_STATE>(state,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.AckMsg:
								// AckMsg, LockMsg and UnlockMsg unpack the pointer and count
								// before the handler check. FreeS7ChangeMsgStateArray, which
								// returns the managed array for the event, is called only when a
								// handler is attached.
								object[] ackArr = (object[])mo.Data;
								IntPtr data2 = (IntPtr) ackArr[0];
								GCHandle h2 = (GCHandle)ackArr[1];
								int size2 = (int)h2.Target;
								if(_AckMsg != null)
								{
									S7_CHANGE_MSG_STATE[] msg = AGL4.FreeS7ChangeMsgStateArray(data2,size2);
									_AckMsg(new AGLinkDynamicEventArgs<S7_CHANGE_MSG_STATE[]>(msg,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.LockMsg:
								object[] arr3 = (object[])mo.Data;
								IntPtr data3 = (IntPtr) arr3[0];
								GCHandle h3 = (GCHandle)arr3[1];
								int size3 = (int)h3.Target;
								if(_LockMsg != null)
								{
									S7_CHANGE_MSG_STATE[] msg = AGL4.FreeS7ChangeMsgStateArray(data3,size3);
									_LockMsg(new AGLinkDynamicEventArgs<S7_CHANGE_MSG_STATE[]>(msg,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.UnlockMsg:
								object[] arr4 = (object[])mo.Data;
								IntPtr data4 = (IntPtr) arr4[0];
								GCHandle h4 = (GCHandle)arr4[1];
								int size4 = (int)h4.Target;
								if(_UnlockMsg != null)
								{
									S7_CHANGE_MSG_STATE[] msg = AGL4.FreeS7ChangeMsgStateArray(data4,size4);
									_UnlockMsg(new AGLinkDynamicEventArgs<S7_CHANGE_MSG_STATE[]>(msg,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_ReadMixEx:
								if(_NCK_ReadMixEx != null)
								{
									// For the NCK mix jobs mo.Data is the GCHandle itself rather
									// than an object array, and the field count is the full array
									// length.
									GCHandle gh = (GCHandle)mo.Data;
									NckDataRW_[] managedBuffer = (NckDataRW_[])gh.Target;
									NckDataRW[] managedDataRW = new NckDataRW[managedBuffer.Length];
									for(int i = 0; i < managedBuffer.Length; ++i)
									{
										// Conversion and freeing alternate per element: field i is
										// converted and its Buff freed before field i + 1 is
										// touched.
										managedDataRW[i] = Converter.ToManagedNCKDataRw(managedBuffer[i]);
										NativeMemoryFunctions.FreeHGlobal(managedBuffer[i].Buff);
									}
									_NCK_ReadMixEx(new AGLinkDynamicEventArgs<NckDataRW[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								else
								{
									// Without a handler every field's buffer is freed through
									// FreeFieldBuffers with the full array length.
									NckDataRW_[] fields = (NckDataRW_[])((GCHandle)mo.Data).Target;
									FreeFieldBuffers(fields, fields.Length, field => field.Buff);
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_WriteMixEx:
								if(_NCK_WriteMixEx != null)
								{
									// NCK_WriteMixEx handles its fields exactly as NCK_ReadMixEx
									// does, converting and freeing them one by one or freeing them
									// all when no handler is attached.
									GCHandle gh = (GCHandle)mo.Data;
									NckDataRW_[] managedBuffer = (NckDataRW_[])gh.Target;
									NckDataRW[] managedDataRW = new NckDataRW[managedBuffer.Length];
									for(int i = 0; i < managedBuffer.Length; ++i)
									{
										managedDataRW[i] = Converter.ToManagedNCKDataRw(managedBuffer[i]);
										NativeMemoryFunctions.FreeHGlobal(managedBuffer[i].Buff);
									}
									_NCK_WriteMixEx(new AGLinkDynamicEventArgs<NckDataRW[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								else
								{
									NckDataRW_[] fields = (NckDataRW_[])((GCHandle)mo.Data).Target;
									FreeFieldBuffers(fields, fields.Length, field => field.Buff);
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_CheckVarSize:
								if(_NCK_CheckVarSize != null)
								{
									// NCK_CheckVarSize converts the fields but frees no Buff
									// pointer.
									GCHandle gh = (GCHandle)mo.Data;
									NckDataRW_[] managedBuffer = (NckDataRW_[])gh.Target;
									NckDataRW[] managedDataRW = new NckDataRW[managedBuffer.Length];
									for(int i = 0; i < managedBuffer.Length; ++i)
									{
										managedDataRW[i] = Converter.ToManagedNCKDataRw(managedBuffer[i]);
									}
									_NCK_CheckVarSize(new AGLinkDynamicEventArgs<NckDataRW[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_InitCyclicReadEx:
								// dataArr[0] is the field-array handle and dataArr[1] the handle
								// of the association id. The stored array keeps only the field
								// handle, with no flag and no TypeCodes, matching the single slot
								// read by NCK_ExitCyclicRead and NCK_GetCyclicReadEx.
								object[] dataArrNCKEx = (object[])mo.Data;
								if(_NCK_InitCyclicReadEx != null)
								{
									GCHandle handle = (GCHandle) dataArrNCKEx[1];
									int associationId = (int)handle.Target;
									// The same non-negative check on error code and association id
									// as in InitCyclicRead decides whether the NCK cyclic job is
									// stored.
									if(result.ErrCode >= 0 && associationId >= 0)
									{
										MemoryObject newMem = new MemoryObject(default(FunctionType),-1,new object [] { dataArrNCKEx[0]},ConnNr);
										MemoryManager.AddCycleJob(mo.ConnNr,associationId,newMem);
									}
									_NCK_InitCyclicReadEx(new AGLinkDynamicEventArgs<int>(associationId,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								GCHandle tmpHandleNCKEx = (GCHandle) dataArrNCKEx[1];
								// As with InitCyclicRead, only the association-id handle is freed
								// and the job entry is dropped without releasing the field-array
								// handle kept by the cyclic job.
								NativeMemoryFunctions.DebugFree(tmpHandleNCKEx);
								MemoryManager.RemoveJobKeepingData(result.UserVal);
								break;
							case FunctionType.NCK_StartCyclicRead:
								if(_NCK_StartCyclicRead != null)
								{
									_NCK_StartCyclicRead(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_StopCyclicRead:
								if(_NCK_StopCyclicRead != null)
								{
									_NCK_StopCyclicRead(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_ExitCyclicRead:
								// The NCK exit case raises the event first and frees the field
								// buffers afterwards, the reverse of ExitCyclicRead's order, and
								// passes every Buff in the stored NckDataRW_ array to FreeHGlobal.
								int crnckEx = (int)mo.Data;
								if(_NCK_ExitCyclicRead != null)
								{
									_NCK_ExitCyclicRead(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryObject obNckEx = null;
								if((obNckEx = MemoryManager.GetCyclicJob(mo.ConnNr,crnckEx)) != null)
								{
									object[] obArr = (object[])obNckEx.Data;
									GCHandle handle = (GCHandle)obArr[0];
									NckDataRW_[] buf = (NckDataRW_[])handle.Target;
									foreach(NckDataRW_ cb in buf)
									{
										NativeMemoryFunctions.FreeHGlobal(cb.Buff);
									}
								}
								MemoryManager.FreeMemory(result.UserVal);
								// As in ExitCyclicRead, the job memory is released first and the
								// cyclic entry for the connection and id after it.
								MemoryManager.FreeCyclicMemory(mo.ConnNr,crnckEx);
								break;
							case FunctionType.NCK_GetCyclicReadEx:
								if(_NCK_GetCyclicReadEx != null)
								{
									int numNckEx = (int)mo.Data;
									MemoryObject obNck = null;
									if((obNck = MemoryManager.GetCyclicJob(mo.ConnNr ,numNckEx)) != null)
									{
										// Only slot 0 of the stored array is read; each NckDataRW_
										// is converted one by one and wrapped with the id in
										// NCKCyclicRead.
										object[] obArr = (object[])obNck.Data;
										GCHandle handle = (GCHandle)obArr[0];
										NckDataRW_[] buf = (NckDataRW_[])handle.Target;
										NckDataRW[] buffManaged = new NckDataRW[buf.Length];
										for(int i = 0; i < buf.Length; ++i)
										{
											buffManaged[i] = Converter.ToManagedNCKDataRw(buf[i]);
										}
										NCKCyclicRead crNCKRead = new NCKCyclicRead(buffManaged,numNckEx);
										_NCK_GetCyclicReadEx(new AGLinkDynamicEventArgs<NCKCyclicRead>(crNCKRead,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
									}
									MemoryManager.RemoveJobKeepingData(result.UserVal);
								}
								break;
							case FunctionType.NCK_PI_StartAll:
								if(_NCK_PI_StartAll != null)
								{
									// The NCK program-instance service jobs from here to
									// NCK_PI_TMMVTL carry no result data and only report status.
									_NCK_PI_StartAll(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_EXTERN:
								if(_NCK_PI_EXTERN != null)
								{
									_NCK_PI_EXTERN(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_EXTMOD:
								if(_NCK_PI_EXTMOD != null)
								{
									_NCK_PI_EXTMOD(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_SELECT:
								if(_NCK_PI_SELECT != null)
								{
									_NCK_PI_SELECT(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_DELE:
								if(_NCK_PI_F_DELE != null)
								{
									_NCK_PI_F_DELE(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_XFER:
								if(_NCK_PI_F_XFER != null)
								{
									_NCK_PI_F_XFER(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_PROT:
								if(_NCK_PI_F_PROT != null)
								{
									_NCK_PI_F_PROT(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_RENA:
								if(_NCK_PI_F_RENA != null)
								{
									_NCK_PI_F_RENA(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_LOGIN:
								if(_NCK_PI_LOGIN != null)
								{
									_NCK_PI_LOGIN(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_LOGOUT:
								if(_NCK_PI_LOGOUT != null)
								{
									_NCK_PI_LOGOUT(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_OPEN:
								if(_NCK_PI_F_OPEN != null)
								{
									_NCK_PI_F_OPEN(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_OPER:
								if(_NCK_PI_F_OPER != null)
								{
									_NCK_PI_F_OPER(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_SEEK:
								if(_NCK_PI_F_SEEK != null)
								{
									_NCK_PI_F_SEEK(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_CLOS:
								if(_NCK_PI_F_CLOS != null)
								{
									_NCK_PI_F_CLOS(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_COPY:
								if(_NCK_PI_F_COPY != null)
								{
									_NCK_PI_F_COPY(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_F_PROR:
								if(_NCK_PI_F_PROR != null)
								{
									_NCK_PI_F_PROR(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_CANCEL:
								if(_NCK_PI_CANCEL != null)
								{
									_NCK_PI_CANCEL(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_CRCEDN:
								if(_NCK_PI_CRCEDN != null)
								{
									_NCK_PI_CRCEDN(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_DELECE:
								if(_NCK_PI_DELECE != null)
								{
									_NCK_PI_DELECE(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_DELETO:
								if(_NCK_PI_DELETO != null)
								{
									_NCK_PI_DELETO(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_CREATO:
								if(_NCK_PI_CREATO != null)
								{
									_NCK_PI_CREATO(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_IBN_SS:
								if(_NCK_PI_IBN_SS != null)
								{
									_NCK_PI_IBN_SS(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_MMCSEM:
								if(_NCK_PI_MMCSEM != null)
								{
									_NCK_PI_MMCSEM(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_TMCRTO:
								if(_NCK_PI_TMCRTO != null)
								{
									_NCK_PI_TMCRTO(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_TMCRTC:
								if(_NCK_PI_TMCRTC != null)
								{
									_NCK_PI_TMCRTC(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_PI_TMMVTL:
								if(_NCK_PI_TMMVTL != null)
								{
									_NCK_PI_TMMVTL(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_CopyToNC:
								if(_NCK_CopyToNC != null)
								{
									// For NCK_CopyToNC, arr[0] holds the path bytes and arr[1] the
									// file data. The path is decoded as ASCII over the whole
									// array, trailing zero bytes included, and the length reported
									// is data.Length.
									object[] arr = (object[])mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									byte[] bPath = (byte[])gh.Target;
									string path = Encoding.ASCII.GetString(bPath,0,bPath.Length);
									gh = (GCHandle)arr[1];
									byte[] data = (byte[])gh.Target;
									NCKFileData nfile = new NCKFileData(path,data,data.Length);
									_NCK_CopyToNC(new AGLinkDynamicEventArgs<NCKFileData>(nfile,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_CopyFromNC:
								if(_NCK_CopyFromNC != null)
								{
									object[] arr = (object[])mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									// NCK_CopyFromNC decodes the path with Converter.ToString and
									// takes the length from a third handle, so the event can
									// report fewer bytes than the data array holds.
									string path = Converter.ToString((byte[])gh.Target, MultiPlatformEncoding.Default);
									gh = (GCHandle)arr[1];
									byte[] data = (byte[])gh.Target;
									gh = (GCHandle)arr[2];
									int length = (int)gh.Target;
									NCKFileData nfile = new NCKFileData(path,data,length);
									_NCK_CopyFromNC(new AGLinkDynamicEventArgs<NCKFileData>(nfile,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_CopyFromNCAlloc:
								object[] nckArr = (object[])mo.Data;
								// nckArr[1] is a handle whose Target is the IntPtr of the native
								// buffer holding the file. It is read before the handler check
								// because NCK_FreeBuff needs it on both paths.
								GCHandle nptr = (GCHandle)nckArr[1];
								IntPtr ackBuffPtr = (IntPtr) nptr.Target;
								if(_NCK_CopyFromNCAlloc != null)
								{
									GCHandle gh = (GCHandle)nckArr[0];
									string path = Converter.ToString((byte[])gh.Target, MultiPlatformEncoding.Default);
									gh = (GCHandle)nckArr[2];
									int length = (int)gh.Target;
									byte [] data = new byte[length];
									IntPtr ptr = ackBuffPtr;
									// Bytes are copied one at a time from offsets 0 to length - 1;
									// with length 4 the reads are at offsets 0, 1, 2 and 3. The
									// handler therefore receives a managed copy taken before the
									// native buffer is released below.
									for(int i = 0; i < length; ++i)
									{
										data[i] = Marshal.ReadByte(ptr,i);
									}
									NCKFileData nfile = new NCKFileData(path,data,length);
									_NCK_CopyFromNCAlloc(new AGLinkDynamicEventArgs<NCKFileData>(nfile,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								// NCK_FreeBuff releases the native file buffer whether or not a
								// handler ran, before the job memory is freed.
								AGL4.NCK_FreeBuff(ackBuffPtr);
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_CopyFileToNC:
								if(_NCK_CopyFileToNC != null)
								{
									// The file-based NCK copy jobs report only status, with no
									// data in the event.
									_NCK_CopyFileToNC(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_CopyFileFromNC:
								if(_NCK_CopyFileFromNC != null)
								{
									_NCK_CopyFileFromNC(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_ReadOptReadMixEx:
								if(_NCK_ReadOptReadMixEx != null)
								{
									// The NCK optimized jobs use the same pointer lookup as the
									// PLC ones, but convert the whole NckDataRW_ buffer with
									// ToManagedNCKDataRwField and no TypeCodes.
									IntPtr ptr = new IntPtr((Int64)mo.Data);
									if(MemoryManager.ContainsOptJob(ptr))
									{
										MemoryObject opt = MemoryManager.GetOptJob(ptr);
										object[] arr = (object[]) opt.Data;
										GCHandle gh = (GCHandle)arr[0];
										NckDataRW_[] managedBuffer = (NckDataRW_[])gh.Target;
										NckDataRW[] managedDataRW = new NckDataRW[managedBuffer.Length];
										Converter.ToManagedNCKDataRwField(managedDataRW, managedBuffer,managedDataRW.Length);
										NckOptMix opR = new NckOptMix(managedDataRW, ptr);
										_NCK_ReadOptReadMixEx(new AGLinkDynamicEventArgs<NckOptMix>(opR,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
									}
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.NCK_WriteOptWriteMixEx:
								if(_NCK_WriteOptWriteMixEx != null)
								{
									IntPtr ptr = new IntPtr((Int64)mo.Data);
									if(MemoryManager.ContainsOptJob(ptr))
									{
										MemoryObject opt = MemoryManager.GetOptJob(ptr);
										object[] arr = (object[]) opt.Data;
										GCHandle gh = (GCHandle)arr[0];
										NckDataRW_[] managedBuffer = (NckDataRW_[])gh.Target;
										NckDataRW[] managedDataRW = new NckDataRW[managedBuffer.Length];
										Converter.ToManagedNCKDataRwField(managedDataRW, managedBuffer,managedDataRW.Length);
										NckOptMix opR = new NckOptMix(managedDataRW, ptr);
										_NCK_WriteOptWriteMixEx(new AGLinkDynamicEventArgs<NckOptMix>(opR,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
									}
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.Drive_ReadMix:
								if (_Drive_ReadMix != null)
								{
									// The drive mix cases use the ReadMix layout of field handle,
									// count and TypeCodes, with DATA_RW40_DRIVE_ arrays and
									// ToManagedDataRWDriveField.
									object[] arr = (object[]) mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									DATA_RW40_DRIVE_[] managedBuffer = (DATA_RW40_DRIVE_[])gh.Target;
									int length = (int)arr[1];
									DATA_RW40_DRIVE[] managedDataRW = new DATA_RW40_DRIVE[length];
									Converter.ToManagedDataRWDriveField(managedDataRW, managedBuffer,false,length, (TypeCode[])arr[2]);
									_Drive_ReadMix(new AGLinkDynamicEventArgs<DATA_RW40_DRIVE[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.Drive_ReadMixEx:
								if (_Drive_ReadMixEx != null)
								{
									object[] arr = (object[]) mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									DATA_RW40_DRIVE_[] managedBuffer = (DATA_RW40_DRIVE_[])gh.Target;
									int length = (int)arr[1];
									DATA_RW40_DRIVE[] managedDataRW = new DATA_RW40_DRIVE[length];
									Converter.ToManagedDataRWDriveField(managedDataRW, managedBuffer,true,length, (TypeCode[])arr[2]);
									// As in ReadMixEx, only the first length Buff pointers are
									// freed, after the conversion and before the event.
									for (int k = 0; k < length; k++)
									{
										NativeMemoryFunctions.FreeHGlobal(managedBuffer[k].Buff);
									}
									_Drive_ReadMixEx(new AGLinkDynamicEventArgs<DATA_RW40_DRIVE[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								else
								{
									object[] arr = (object[]) mo.Data;
									// Without a handler the drive Ex buffers are freed through
									// FreeFieldBuffers with the count from arr[1].
									FreeFieldBuffers((DATA_RW40_DRIVE_[])((GCHandle)arr[0]).Target, (int)arr[1], field => field.Buff);
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.Drive_WriteMix:
								if (_Drive_WriteMix != null)
								{
									object[] arr = (object[]) mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									DATA_RW40_DRIVE_[] managedBuffer = (DATA_RW40_DRIVE_[])gh.Target;
									int length = (int)arr[1];
									DATA_RW40_DRIVE[] managedDataRW = new DATA_RW40_DRIVE[length];
									Converter.ToManagedDataRWDriveField(managedDataRW, managedBuffer,false,length, (TypeCode[])arr[2]);
									_Drive_WriteMix(new AGLinkDynamicEventArgs<DATA_RW40_DRIVE[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.Drive_WriteMixEx:
								if (_Drive_WriteMixEx != null)
								{
									object[] arr = (object[]) mo.Data;
									GCHandle gh = (GCHandle)arr[0];
									DATA_RW40_DRIVE_[] managedBuffer = (DATA_RW40_DRIVE_[])gh.Target;
									int length = (int)arr[1];
									DATA_RW40_DRIVE[] managedDataRW = new DATA_RW40_DRIVE[length];
									Converter.ToManagedDataRWDriveField(managedDataRW, managedBuffer,true,length, (TypeCode[])arr[2]);
									for (int k = 0; k < length; k++)
									{
										NativeMemoryFunctions.FreeHGlobal(managedBuffer[k].Buff);
									}
									_Drive_WriteMixEx(new AGLinkDynamicEventArgs<DATA_RW40_DRIVE[]>(managedDataRW,this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								else
								{
									object[] arr = (object[]) mo.Data;
									FreeFieldBuffers((DATA_RW40_DRIVE_[])((GCHandle)arr[0]).Target, (int)arr[1], field => field.Buff);
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.PLC_Backup:
								if(_PLC_Backup != null)
								{
									// Backup, restore and block deletion report only status.
									_PLC_Backup(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.PLC_Restore:
								if(_PLC_Restore != null)
								{
									_PLC_Restore(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
							case FunctionType.PLC_DeleteBlocks:
								if(_PLC_DeleteBlocks != null)
								{
									_PLC_DeleteBlocks(new AGLinkEventArgs(this,result.ErrCode,mo.JobNr,errordetails.SErrorNumber,errordetails.ErrorMessage,exectime));
								}
								MemoryManager.FreeMemory(result.UserVal);
								break;
						}
					}
					// Returning here keeps a matched job from also reaching the delayed re-search
					// below.
					return;
				}
			}
			{
				// This block runs only when the completion could not be matched: no MemoryObject
				// for result.UserVal, or its job number in neither list.
				SynchronizationContext syncContext = null;
				// The raw result and the jobNr parameter are boxed into a two-element array, which
				// is the state object JobReSearch receives.
				var data = new object[2]{result,jobNr};
				try
				{
					// The context is captured here on the calling thread because the work item
					// below runs on a pool thread; any exception while reading it leaves the
					// context null.
					syncContext = SynchronizationContext.Current;
				}
				catch
				{
					syncContext = null;
				}

				// The pool thread waits 10 milliseconds, then hands the data to JobReSearch
				// through the captured context's Post, or calls it directly on the pool thread
				// when there is no context. This method returns without waiting for either.
				ThreadPool.QueueUserWorkItem(o =>
				{
					Thread.Sleep(10);
					if (syncContext != null)
						syncContext.Post(JobReSearch, data);
					else
						JobReSearch(data);
				}
				);
			}
		}
	}
}
