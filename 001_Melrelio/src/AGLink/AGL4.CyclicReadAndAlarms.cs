using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Timers;

namespace Melrelio.AGLink
{
	/// <summary>
	/// Contains all publically available constants and methods for access to the AGLink function layer
	/// Each function call is an atomic object. There are no internal methods blocking the calling thread or
	/// starting further threads. Thread synchronisation has to be done by the caller. See provided samples for
	/// details. Further all functions are blocking functions. That means that the calling thread is blocked
	/// until the normal finish of one ore more of the internal requests. Its explicitly stated in AGLink-Manual,
	/// wether or not a method blocks and until what timeout.
	/// </summary>
	public sealed partial class AGL4
	{
		#region Cyclic Services

		/// <summary>
		/// Initializes Cyclic Read Job
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="CycleTime">poll cycle in milliseconds</param>
		/// <param name="Start">
		/// Cyclic read will be started when set to 1. If set to 0 the cycle can only be started 
		/// by calling AGL40_StartCyclicRead().
		/// </param>
		/// <param name="Buff">read parameter array. See description at AGL40_ReadArea()</param>
		/// <param name="Handle">job number from AGLink returned by this request</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int InitCyclicRead(int ConnNr, int CycleTime, int Start, ref DATA_RW40[] Buff, out int Handle, int Timeout)
		{
			int ret = 0;
			TypeCode[] readbuffconv = new TypeCode[Buff.Length];
			DATA_RW40_[] unmanagedBuff = Converter.ToUnmanagedDataRWField(Buff, false, Buff.Length, ref readbuffconv);
			Handle = -1;
			// ret is always 0 at this point, so this block always runs.
			if (ret == 0)
			{
				GCHandle readBuffHandle = NativeMemoryFunctions.DebugAlloc(unmanagedBuff, GCHandleType.Pinned);
				GCHandle handleHandle = NativeMemoryFunctions.DebugAlloc(Handle, GCHandleType.Pinned);
				IntPtr cb = MemoryManager.NextKey();
				ret = _Native.IAGL_InitCyclicRead(ConnNr, CycleTime, Start, readBuffHandle.AddrOfPinnedObject(), Buff.Length, handleHandle.AddrOfPinnedObject(), Timeout, cb);
				// A non-positive Timeout with a non-negative result means the job is still
				// pending. The pinned buffer and handle slot are handed to MemoryManager under the
				// callback key, so the completion handler owns them and they must not be freed
				// here.
				if (Timeout <= 0 && ret >= 0)
				{
					// The object array is ordered as buffer handle, handle slot, type codes. Code
					// that later reads this job's data depends on that order.
					MemoryManager.AddJob(cb, FunctionType.InitCyclicRead, ret, ConnNr, new object[]{readBuffHandle, handleHandle, readbuffconv});
				}
				else
				{
					// Here the call either finished within the timeout or failed. In both cases
					// the native side no longer needs the handle slot, so it is freed on every
					// path.
					if (ret >= 0)
					{
						// Add AddCyclicJob
						MemoryObject mo = new MemoryObject(FunctionType.None, -1, new object[] { readBuffHandle, false, readbuffconv }, ConnNr);
						// The handle is read back from the pinned slot before it is freed. The out
						// parameter Handle held only the initial -1 copy that was boxed at
						// allocation.
						Handle = (int)handleHandle.Target;
						// The job is registered under the connection and handle pair.
						// GetCyclicRead and ExitCyclicRead find the buffer only through this key,
						// so a job that is not registered cannot be read or exited.
						MemoryManager.AddCycleJob(ConnNr, Handle, mo);
						NativeMemoryFunctions.DebugFree(handleHandle);
					}
					else
					{
						// On failure both pins are released and Handle stays -1, so nothing is
						// left registered for this job.
						NativeMemoryFunctions.DebugFree(handleHandle);
						NativeMemoryFunctions.DebugFree(readBuffHandle);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Initializes Cyclic Read Job
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="CycleTime">poll cycle in milliseconds</param>
		/// <param name="Start">
		/// Cyclic read will be started when set to true. If set to false the cycle can only be started 
		/// by calling AGL40_StartCyclicRead().
		/// </param>
		/// <param name="Buff">read parameter array. See description at AGL40_ReadArea()</param>
		/// <param name="Handle">job number from AGLink returned by this request</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int InitCyclicRead(int ConnNr, int CycleTime, bool Start, ref DATA_RW40[] Buff, out int Handle, int Timeout)
		{
			return InitCyclicRead(ConnNr, CycleTime, Start ? 1 : 0, ref Buff, out Handle, Timeout);
		}
		/// <summary>
		/// Initializes Enhanced Cyclic Read Job. Advantage compared to AGL_InitCyclicRead. With this function than 40 data
		/// from NC or AT are supported.
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="CycleTime">poll cycle in milliseconds</param>
		/// <param name="Start">
		/// Cyclic read will be started when set to 1. If set to 0 the cycle can only be started 
		/// by calling AGL40_StartCyclicRead().
		/// </param>
		/// <param name="Buff">read parameter array. See description at AGL40_ReadArea()</param>
		/// <param name="Handle">job number from AGLink returned by this request</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int InitCyclicReadEx(int ConnNr, int CycleTime, int Start, ref DATA_RW40[] Buff, out int Handle, int Timeout)
		{
			int ret = 0;
			TypeCode[] readbuffconv = new TypeCode[Buff.Length];
			// The true flag selects the enhanced conversion. The entries of an enhanced buffer
			// carry separately allocated data buffers, which ExitCyclicRead frees one by one.
			DATA_RW40_[] unmanagedBuff = Converter.ToUnmanagedDataRWField(Buff, true, Buff.Length, ref readbuffconv);
			Handle = -1;
			if (ret == 0)
			{
				GCHandle readBuffHandle = NativeMemoryFunctions.DebugAlloc(unmanagedBuff, GCHandleType.Pinned);
				GCHandle handleHandle = NativeMemoryFunctions.DebugAlloc(Handle, GCHandleType.Pinned);
				IntPtr cb = MemoryManager.NextKey();
				ret = _Native.IAGL_InitCyclicReadEx(ConnNr, CycleTime, Start, readBuffHandle.AddrOfPinnedObject(), Buff.Length, handleHandle.AddrOfPinnedObject(), Timeout, cb);
				if (Timeout <= 0 && ret >= 0)
				{
					MemoryManager.AddJob(cb, FunctionType.InitCyclicReadEx, ret, ConnNr, new object[]{readBuffHandle, handleHandle, readbuffconv});
				}
				else
				{
					if (ret >= 0)
					{
						// Add AddCyclicJob
						MemoryObject mo = new MemoryObject(FunctionType.None, -1, new object[] { readBuffHandle, true, readbuffconv }, ConnNr);
						Handle = (int)handleHandle.Target;
						MemoryManager.AddCycleJob(ConnNr, Handle, mo);
						NativeMemoryFunctions.DebugFree(handleHandle);
					}
					else
					{
						NativeMemoryFunctions.DebugFree(handleHandle);
						NativeMemoryFunctions.DebugFree(readBuffHandle);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Initializes Enhanced Cyclic Read Job. Advantage compared to AGL_InitCyclicRead. With this function than 40 data
		/// from NC or AT are supported.
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="CycleTime">poll cycle in milliseconds</param>
		/// <param name="Start">
		/// Cyclic read will be started when set to true. If set to false the cycle can only be started 
		/// by calling AGL40_StartCyclicRead().
		/// </param>
		/// <param name="Buff">read parameter array. See description at AGL40_ReadArea()</param>
		/// <param name="Handle">job number from AGLink returned by this request</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int InitCyclicReadEx(int ConnNr, int CycleTime, bool Start, ref DATA_RW40[] Buff, out int Handle, int Timeout)
		{
			return InitCyclicReadEx(ConnNr, CycleTime, Start ? 1 : 0, ref Buff, out Handle, Timeout);
		}
		/// <summary>
		/// Starts cyclic read, if the requested cyclic read was initialized and not automatically started
		/// with AGL40_InitCyclicRead() or AGL40_InitCyclicReadEx().
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="Handle">reference to the job</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int StartCyclicRead(int ConnNr, int Handle, int Timeout)
		{
			int ret = 0;
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_StartCyclicRead(ConnNr, Handle, Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.StartCyclicRead, ret, ConnNr, null);
			}
			return ret;
		}
		/// <summary>
		/// Stops cyclic read
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="Handle">reference to the job</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int StopCyclicRead(int ConnNr, int Handle, int Timeout)
		{
			int ret = 0;
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_StopCyclicRead(ConnNr, Handle, Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.StopCyclicRead, ret, ConnNr, null);
			}
			return ret;
		}
		/// <summary>
		/// Exits cyclic read
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="Handle">reference to the job</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int ExitCyclicRead(int ConnNr, int Handle, int Timeout)
		{
			int ret = AGL40_PARAMETER_ERROR;
			MemoryObject mo = null;
			// An unknown connection and handle pair returns AGL40_PARAMETER_ERROR without calling
			// the driver.
			if ((mo = MemoryManager.GetCyclicJob(ConnNr, Handle)) != null)
			{
				IntPtr cb = MemoryManager.NextKey();
				ret = _Native.IAGL_ExitCyclicRead(ConnNr, Handle, Timeout, cb);
				if (Timeout <= 0 && ret >= 0)
				{
					// On the pending path the handle, not the buffer, is stored. The cyclic memory
					// stays registered until the completion for this key is handled.
					MemoryManager.AddJob(cb, FunctionType.ExitCyclicRead, ret, ConnNr, Handle);
				}
				else if (ret >= 0)
				{
					object[] objArr = (object[])mo.Data;
					GCHandle handle = (GCHandle)objArr[0];
					DATA_RW40_[] buff = (DATA_RW40_[])handle.Target;
					bool isEx = (bool)objArr[1];
					// Only enhanced jobs own a separate native buffer per entry. Plain jobs keep
					// their data inside the pinned array itself.
					if (isEx)
					{
						foreach (DATA_RW40_ rw in buff)
						{
							NativeMemoryFunctions.FreeHGlobal(rw.Buff);
						}
					}
					// FreeCyclicMemory runs after the per-entry buffers are freed, because the
					// pinned array holding their pointers must still be readable at that point.
					MemoryManager.FreeCyclicMemory(ConnNr, Handle);
				}
			}
			return ret;
		}
		/// <summary>
		/// Get results of a cyclic read transfer
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="Buff">inout parameter. Value on calling this method will be ignored and overwritten with 
		/// cyclic read data.</param>
		/// <param name="Handle">reference to the job</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int GetCyclicRead(int ConnNr, ref DATA_RW40[] Buff, int Handle, int Timeout)
		{
			int ret = AGL40_PARAMETER_ERROR;
			MemoryObject mo = null;
			if ((mo = MemoryManager.GetCyclicJob(ConnNr, Handle)) != null)
			{
				object[] objArr = (object[])mo.Data;
				GCHandle handle = (GCHandle)objArr[0];
				DATA_RW40_[] buff_ = (DATA_RW40_[])handle.Target;
				// The caller's array must have the same count as the array used at init, because
				// the conversion below walks Buff.Length entries of the pinned buffer.
				if (buff_.Length != Buff.Length)
				{
					return AGL40_PARAMETER_ERROR;
				}
				IntPtr cb = MemoryManager.NextKey();
				// The pinned buffer registered at init is passed again, so the driver fills the
				// same memory that the cyclic record tracks.
				ret = _Native.IAGL_GetCyclicRead(ConnNr, handle.AddrOfPinnedObject(), buff_.Length, Handle, Timeout, cb);
				if (Timeout <= 0 && ret >= 0)
				{
					MemoryManager.AddJob(cb, FunctionType.GetCyclicRead, ret, ConnNr, Handle);
				}
				else
				{
					// The type codes captured at init are reused so that each entry converts back
					// to the managed type it was created with.
					Converter.ToManagedDataRWField(Buff, buff_, false, Buff.Length, (TypeCode[])objArr[2]);
				}
			}
			return ret;
		}
		/// <summary>
		/// Get results of a Enhanced cyclic read transfer
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="Buff">inout parameter. Value on calling this method will be ignored and overwritten with 
		/// cyclic read data.</param>
		/// <param name="Handle">reference to the job</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int GetCyclicReadEx(int ConnNr, ref DATA_RW40[] Buff, int Handle, int Timeout)
		{
			int ret = AGL40_PARAMETER_ERROR;
			MemoryObject mo = null;
			if ((mo = MemoryManager.GetCyclicJob(ConnNr, Handle)) != null)
			{
				object[] objArr = (object[])mo.Data;
				GCHandle handle = (GCHandle)objArr[0];
				DATA_RW40_[] buff_ = (DATA_RW40_[])handle.Target;
				if (buff_.Length != Buff.Length)
				{
					return AGL40_PARAMETER_ERROR;
				}
				IntPtr cb = MemoryManager.NextKey();
				ret = _Native.IAGL_GetCyclicReadEx(ConnNr, handle.AddrOfPinnedObject(), buff_.Length, Handle, Timeout, cb);
				if (Timeout <= 0 && ret >= 0)
				{
					MemoryManager.AddJob(cb, FunctionType.GetCyclicReadEx, ret, ConnNr, Handle);
				}
				else
				{
					// The true flag selects the enhanced layout, matching the buffer built by
					// InitCyclicReadEx.
					Converter.ToManagedDataRWField(Buff, buff_, true, Buff.Length, (TypeCode[])objArr[2]);
				}
			}
			return ret;
		}

		#endregion

		#region METHODS: HMI/PushButton

		/// <summary>
		/// Initializes Scan message job
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="OpState">current operation state of the PLC</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int InitScanMsg(int ConnNr, ref int OpState, int Timeout)
		{
			int ret = 0;
			// OpState is boxed into a pinned slot so the driver can write the operating state
			// back. The ref parameter is updated only when the call completes within the timeout.
			GCHandle opStateHandle = NativeMemoryFunctions.DebugAlloc(OpState, GCHandleType.Pinned);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_InitScanMsg(ConnNr, opStateHandle.AddrOfPinnedObject(), Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				// For a pending call the slot goes to MemoryManager, and OpState keeps its input
				// value.
				MemoryManager.AddJob(cb, FunctionType.InitScanMsg, ret, ConnNr, opStateHandle);
			}
			else
			{
				OpState = (int)opStateHandle.Target;
				NativeMemoryFunctions.DebugFree(opStateHandle);
			}
			return ret;
		}		
		/// <summary>
		/// Exits Scan message job
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="OpState">current operation state of the PLC</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int ExitScanMsg(int ConnNr, ref int OpState, int Timeout)
		{
			int ret = 0;
			GCHandle opStateHandle = NativeMemoryFunctions.DebugAlloc(OpState, GCHandleType.Pinned);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_ExitScanMsg(ConnNr, opStateHandle.AddrOfPinnedObject(), Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.ExitScanMsg, ret, ConnNr, opStateHandle);
			}
			else
			{
				OpState = (int)opStateHandle.Target;
				NativeMemoryFunctions.DebugFree(opStateHandle);
			}
			return ret;
		}
		/// <summary>
		/// Get current Scan message job result
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="Scan">scan message parameter</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int GetScanMsg(int ConnNr, ref S7_SCAN Scan, int Timeout)
		{
			int ret = 0;		
			S7_SCAN_ uscan = Converter.ToUnManagedS7Scan(Scan);
			IntPtr tscan = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(uscan));
			// The true flag for fDeleteOld frees any references held by the old contents of the
			// fresh block. A freshly allocated block holds no such references.
			Marshal.StructureToPtr(uscan, tscan, true);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_GetScanMsg(ConnNr, tscan, Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				// The unmanaged block belongs to the pending job from here on, and Scan is not
				// updated by this call.
				MemoryManager.AddJob(cb, FunctionType.GetScanMsg, ret, ConnNr, tscan);
			}
			else
			{			
				uscan = (S7_SCAN_)Marshal.PtrToStructure(tscan,typeof(S7_SCAN_));
				Scan = Converter.ToManagedS7Scan(uscan);
				NativeMemoryFunctions.FreeHGlobal(tscan);
			}
			return ret;		
		}
		/// <summary>
		/// Checks whether Ack PushButton message is waiting
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="Mode">1 if Ack was initiated by Radio button, 2 if Ack was initiated by Button on HMI</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int HasAckTriggeredMsg(int ConnNr, out int Mode, int Timeout)
		{
			int ret = 0;
			// Mode is set to 0 first because an out parameter must be assigned before its value is
			// boxed into the pinned slot.
			Mode = 0;
			GCHandle modeHandle = NativeMemoryFunctions.DebugAlloc(Mode, GCHandleType.Pinned);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_HasAckTriggeredMsg(ConnNr, modeHandle.AddrOfPinnedObject(), Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.HasAckTriggeredMsg, ret, ConnNr, modeHandle);
			}
			else
			{
				Mode = (int)modeHandle.Target;
				NativeMemoryFunctions.DebugFree(modeHandle);
			}
			return ret;	
		}
		#endregion

		#region METHODS: ALARM S

		/// <summary>
		/// Initializes Alarm message job
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="OpState">current operation state of the PLC</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int InitAlarmMsg(int ConnNr, ref int OpState, int Timeout)
		{
			int ret = 0;
			GCHandle opStateHandle = NativeMemoryFunctions.DebugAlloc(OpState, GCHandleType.Pinned);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_InitAlarmMsg(ConnNr, opStateHandle.AddrOfPinnedObject(), Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.InitAlarmMsg, ret, ConnNr, opStateHandle);
			}
			else
			{
				OpState = (int)opStateHandle.Target;
				NativeMemoryFunctions.DebugFree(opStateHandle);
			}
			return ret;
		}
		/// <summary>
		/// Exits Alarm message job
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="OpState">current operation state of the PLC</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int ExitAlarmMsg(int ConnNr, ref int OpState, int Timeout)
		{
			int ret = 0;
			GCHandle opStateHandle = NativeMemoryFunctions.DebugAlloc(OpState, GCHandleType.Pinned);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_ExitAlarmMsg(ConnNr, opStateHandle.AddrOfPinnedObject(), Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.ExitAlarmMsg, ret, ConnNr, opStateHandle);
			}
			else
			{
				OpState = (int)opStateHandle.Target;
				NativeMemoryFunctions.DebugFree(opStateHandle);
			}
			return ret;
		}
		/// <summary>
		/// Get current Alarm message job result
		/// </summary>
		/// <param name="ConnNr">connection number</param>
		/// <param name="Alarm">alarm message parameter</param>
		/// <param name="Timeout">
		/// If the value is greater than 0, timeout in milliseconds, the method blocks 
		/// until the callback is received or the timeout occurs. If the timeout is 0 the method returns 
		/// immediately and the value of callback is returned. See AGL40_SetNotification() for further 
		/// explanation.
		/// </param>
		/// <returns>
		/// AGLink result code. &#62= 0 if callback is received or the timeout occured. &#60 0 if callback has 
		/// not been received or the timeout == 0. &#60 0 indicates also an error
		/// </returns>
		public static int GetAlarmMsg(int ConnNr, ref S7_ALARM Alarm, int Timeout)
		{			
			int ret = 0;		
			S7_ALARM_ ualarm = Converter.ToUnManagedS7Alarm(Alarm);
			IntPtr talarm = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(ualarm));
			Marshal.StructureToPtr(ualarm, talarm, true);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_GetAlarmMsg(ConnNr, talarm, Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.GetAlarmMsg, ret, ConnNr, talarm);
			}
			else
			{
				ualarm = (S7_ALARM_)Marshal.PtrToStructure(talarm, typeof(S7_ALARM_));
				Alarm = Converter.ToManagedS7Alarm(ualarm);
				NativeMemoryFunctions.FreeHGlobal(talarm);
			}
			return ret;
		}
		public static int ReadOpenMsg(int ConnNr, ref S7_OPEN_MSG_STATE[] State, ref int MsgAnz, int MsgType, int Timeout)
		{
			int ret = 0;
			// The native array is sized from the caller's MsgAnz. The copy loop below walks
			// at most MsgAnz entries of State, however long State is. For example,
			// MsgAnz 4 with a 20-byte struct gives an 80-byte block.
			IntPtr mstat_ptr = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(typeof(S7_OPEN_MSG_STATE_)) * MsgAnz);
			GCHandle msganzHandle = NativeMemoryFunctions.DebugAlloc(MsgAnz, GCHandleType.Pinned);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_ReadOpenMsg(ConnNr, mstat_ptr, msganzHandle.AddrOfPinnedObject(), MsgType, Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				// The object array is ordered as the state block followed by the count handle, for
				// the completion handler.
				MemoryManager.AddJob(cb, FunctionType.ReadOpenMsg, ret, ConnNr, new object[] { mstat_ptr, msganzHandle });
			}
			else
			{
				S7_OPEN_MSG_STATE_[] mstat = new S7_OPEN_MSG_STATE_[State.Length];
				IntPtr tmp = mstat_ptr;
				int size = Marshal.SizeOf(typeof(S7_OPEN_MSG_STATE_));
				// Entries are read at a fixed stride of the marshalled struct size. For example,
				// with a 20-byte struct the third entry starts at offset 40.
				for (int i = 0; i < mstat.Length && i < MsgAnz; i++)
				{
					mstat[i] = (S7_OPEN_MSG_STATE_)Marshal.PtrToStructure(tmp, typeof(S7_OPEN_MSG_STATE_));
					State[i] = Converter.ToManagedS7OpenMsgState(mstat[i]);
					tmp = IntPtrAdd(tmp, size);
				}
				NativeMemoryFunctions.FreeHGlobal(mstat_ptr);
				// MsgAnz is overwritten with the count the driver wrote back, which can be lower
				// than the capacity that was passed in.
				MsgAnz = (int)msganzHandle.Target;
				NativeMemoryFunctions.DebugFree(msganzHandle);
			}
			return ret;
		}
		public static int GetMsgStateChange(int ConnNr, ref S7_RCV_MSG_STATE State, int Timeout)
		{
			int ret = 0;
			S7_RCV_MSG_STATE_ msgState = Converter.ToUnManagedS7RcvMsgState(State);
			IntPtr msgP = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(msgState));
			Marshal.StructureToPtr(msgState, msgP, true);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_GetMsgStateChange(ConnNr, msgP, Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.GetMsgStateChange, ret, ConnNr, msgP);
			}
			else
			{
				msgState = (S7_RCV_MSG_STATE_)Marshal.PtrToStructure(msgP, typeof(S7_RCV_MSG_STATE_));
				State = Converter.ToManagedS7RcvMsgState(msgState);
				NativeMemoryFunctions.FreeHGlobal(msgP);
			}
			return ret;
		}
		public static int AckMsg(int ConnNr, ref S7_CHANGE_MSG_STATE[] Msg, int MsgType, int Timeout)
		{
			int ret = 0;
			int msganz = Msg.Length;
			// The array is copied into one unmanaged block. On the synchronous path
			// FreeS7ChangeMsgStateArray reads it back into Msg and frees it.
			IntPtr zuAendernMsg = AllocS7ChangeMsgStateArray(Msg);
			GCHandle msganzHandle = NativeMemoryFunctions.DebugAlloc(msganz, GCHandleType.Pinned);
			IntPtr cb = MemoryManager.NextKey();
			// The driver receives Msg.Length directly. The pinned count slot is not passed to it
			// here, and it is only carried along or freed.
			ret = _Native.IAGL_AckMsg(ConnNr, zuAendernMsg, Msg.Length, MsgType, Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.AckMsg, ret, ConnNr, new object[]{zuAendernMsg, msganzHandle});
			}
			else
			{
				// Msg is replaced with a new array holding whatever the driver left in the block.
				Msg = FreeS7ChangeMsgStateArray(zuAendernMsg, msganz);
				NativeMemoryFunctions.DebugFree(msganzHandle);
			}
			return ret;
		}
		public static int LockMsg(int ConnNr, ref S7_CHANGE_MSG_STATE[] Msg, int MsgType, int Timeout)
		{
			int ret = 0;
			
			int msganz = Msg.Length;
			IntPtr zuAendernMsg = AllocS7ChangeMsgStateArray(Msg);
			GCHandle msganzHandle = NativeMemoryFunctions.DebugAlloc(msganz, GCHandleType.Pinned);
			IntPtr cb = MemoryManager.NextKey();
			ret = _Native.IAGL_LockMsg(ConnNr, zuAendernMsg, Msg.Length, MsgType, Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.LockMsg, ret, ConnNr, new object[] { zuAendernMsg, msganzHandle });
			}
			else
			{
				Msg = FreeS7ChangeMsgStateArray(zuAendernMsg, msganz);
				NativeMemoryFunctions.DebugFree(msganzHandle);
			}
			return ret;
		}
		public static int UnlockMsg(int ConnNr, ref S7_CHANGE_MSG_STATE[] Msg, int MsgType, int Timeout)
		{
			int ret = 0;			
			int msganz = Msg.Length;
			IntPtr zuAendernMsg = AllocS7ChangeMsgStateArray(Msg);
			GCHandle msganzHandle = NativeMemoryFunctions.DebugAlloc(msganz, GCHandleType.Pinned);
			IntPtr cb = MemoryManager.NextKey();

			ret = _Native.IAGL_UnlockMsg(ConnNr, zuAendernMsg, Msg.Length, MsgType, Timeout, cb);
			if (Timeout <= 0 && ret >= 0)
			{
				MemoryManager.AddJob(cb, FunctionType.UnlockMsg, ret, ConnNr, new object[] { zuAendernMsg, msganzHandle });
			}
			else
			{
				Msg = FreeS7ChangeMsgStateArray(zuAendernMsg, msganz);
				NativeMemoryFunctions.DebugFree(msganzHandle);
			}
			return ret;
		}
		#endregion

		#region METHODS: S7_Systemwide_Data
		public static int InitARSend(int ConnNr, ref S7_CHANGE_MSG_STATE[] Msg, ref int Handle, int Timeout)
		{
			// This always returns AGL40_FUNC_NOT_SUPPORTED without calling the driver.
			return AGL40_FUNC_NOT_SUPPORTED;
		}
		public static int ExitARSend(int ConnNr, ref S7_CHANGE_MSG_STATE[] Msg, int Handle, int Timeout)
		{
			return AGL40_FUNC_NOT_SUPPORTED;
		}
		public static int GetARSend(int ConnNr, ref byte[] abBuff, ref int AR_ID, int Timeout)
		{
			return AGL40_FUNC_NOT_SUPPORTED;
		}
		#endregion

		#region METHODS: Global
		internal static int SetDevNotification(int DevNr, ref NOTIFICATION pn)
		{
			int ret = 0;
			ret = _Native.IAGL_SetDevNotification(DevNr, ref pn);

			return ret;
		}
		internal static int SetConnNotification(int ConnNr, ref NOTIFICATION pn)
		{
			int ret = 0;
			ret = _Native.IAGL_SetConnNotification(ConnNr, ref pn);

			return ret;
		}
		internal static int SetConnProgressNotification(int ConnNr, ref NOTIFICATION pn)
		{
			int ret = 0;
			ret = _Native.IAGL_NCK_SetConnProgressNotification(ConnNr, ref pn);
			return ret;
		}
		public static int DeleteJob(int DevNr, int JobNr)
		{
			return _Native.IAGL_DeleteJob(DevNr, JobNr);
		}
		#endregion

		#region Local Methods
		internal static int SetOptNotification(IntPtr Opt, ref NOTIFICATION Notification)
		{
			return _Native.IAGL_SetOptNotification(Opt, ref Notification);
		}
		
		/// <summary>
		/// The caller owns the returned block and must release it, either through
		/// FreeS7ChangeMsgStateArray or through the pending job. An empty Msg gives a zero-size
		/// allocation.
		/// </summary>
		internal static IntPtr AllocS7ChangeMsgStateArray(S7_CHANGE_MSG_STATE[] Msg)
		{
			IntPtr ptr = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(typeof(S7_CHANGE_MSG_STATE_)) * Msg.Length);
			IntPtr tmpPtr = ptr;
			int size = Marshal.SizeOf(typeof(S7_CHANGE_MSG_STATE_));
			for (int i = 0; i < Msg.Length; i++)
			{
				S7_CHANGE_MSG_STATE_ tmp = Converter.ToUnManagedS7ChangeMsgState(Msg[i]);
				// false is passed for fDeleteOld because the block is freshly allocated and holds
				// no old contents to release.
				Marshal.StructureToPtr(tmp, tmpPtr, false);
				tmpPtr = IntPtrAdd(tmpPtr, size);
			}
			return ptr;
		}

		/// <summary>
		/// This reads msganz consecutive structs and then frees the block, so the pointer is
		/// invalid once it returns.
		/// </summary>
		internal static S7_CHANGE_MSG_STATE[] FreeS7ChangeMsgStateArray(IntPtr msgPointer, int msganz)
		{
			S7_CHANGE_MSG_STATE[] managedArr = new S7_CHANGE_MSG_STATE[msganz];
			S7_CHANGE_MSG_STATE_[] dstArr = new S7_CHANGE_MSG_STATE_[msganz];
			int size = Marshal.SizeOf(typeof(S7_CHANGE_MSG_STATE_));
			IntPtr dst = msgPointer;
			for (int i = 0; i < dstArr.Length; i++)
			{
				dstArr[i] = (S7_CHANGE_MSG_STATE_)Marshal.PtrToStructure(dst, typeof(S7_CHANGE_MSG_STATE_));
				managedArr[i] = Converter.ToManagedS7ChangeMsgState(dstArr[i]);
				dst = IntPtrAdd(dst, size);
			}
			NativeMemoryFunctions.FreeHGlobal(msgPointer);
			return managedArr;
		}

		/// <summary>
		/// Both pins wrap an int 0 and do not point at NckDataRW_ storage. Only the returned size
		/// comes from the struct.
		/// </summary>
		private static int AllocNCKReadPointer(out GCHandle namePointer, out GCHandle rwPointer)
		{
			int nckSize = 0;
			int namePointerSize = 0;
			int rwPointerSize = Marshal.SizeOf(typeof(NckDataRW_));

			namePointer = NativeMemoryFunctions.DebugAlloc(nckSize, GCHandleType.Pinned);
			rwPointer = NativeMemoryFunctions.DebugAlloc(namePointerSize, GCHandleType.Pinned);
			return rwPointerSize;
		}

		/// <summary>
		/// namePointer is an array of pointers to null-terminated strings, and rwPointer is an
		/// array of structs rwsize bytes apart. Both advance once per entry.
		/// </summary>
		private static void CopyUnmanagedNCKDataToManaged(IntPtr namePointer, IntPtr rwPointer, NckDataRW[] rws, string[] names, int rwsize, int datacount)
		{
			for (int i = 0; i < datacount; i++)
			{
				var rw_ = new NckDataRW_();
				rw_ = (NckDataRW_)Marshal.PtrToStructure(rwPointer, typeof(NckDataRW_));
				rws[i] = Converter.ToManagedNCKDataRw(rw_);
				List<byte> tmpbyte = new List<byte>();
				IntPtr tmpIntPtr = Marshal.ReadIntPtr(namePointer);
				int cnt = 0;
				// Bytes are collected up to and including the terminating zero, so the array
				// passed to the converter always ends in a 0.
				while (true)
				{
					tmpbyte.Add(Marshal.ReadByte(tmpIntPtr, cnt));
					if (tmpbyte[cnt] == 0)
					{
						break;
					}
					else
					{
						cnt++;
					}
				}
				names[i] = Converter.ToString(tmpbyte.ToArray(), MultiPlatformEncoding.Default);
				// The name table advances by the pointer width, which is 4 or 8 bytes depending on
				// the process bitness.
				namePointer = IntPtrAdd(namePointer, IntPtr.Size);
				rwPointer = IntPtrAdd(rwPointer, rwsize);
			}
		}
		/// <summary>
		/// The arithmetic is done in Int64 so that offsets on 64-bit pointers do not overflow.
		/// </summary>
		internal static IntPtr IntPtrAdd(IntPtr p_ptr, Int64 p_add)
		{
			return (IntPtr)((Int64)p_ptr + p_add);
		}
		#endregion

		#region METHODS: NCK variable files
		[Obsolete("NCK_CheckNSKVarLine() is deprecated. See NCK_Symbolic_Load() and others.")]
		public static int NCK_CheckNSKVarLine(string Line, ref NckDataRW RW, ref string Name)
		{
			int ret = 0;
			NckDataRW_ rw_ = Converter.ToUnmanagedNCKDataRwWithZeroBuff(RW);
			byte[] lineBytes = Converter.ToNullTerminatedByteArray(Line, MultiPlatformEncoding.Default);
			// The name receives up to 1024 bytes from the driver, and that length is passed
			// alongside the buffer.
			byte[] nameBytes = new byte[1024];
			GCHandle rwHandle = NativeMemoryFunctions.DebugAlloc(rw_, GCHandleType.Pinned);
			ret = _Native.IAGL_NCK_CheckNSKVarLine(lineBytes, rwHandle.AddrOfPinnedObject(), nameBytes, nameBytes.Length);
			if (ret == 0)
			{
				NckDataRW_ result = (NckDataRW_)rwHandle.Target;
				RW = Converter.ToManagedNCKDataRw(result);
				// The driver allocated result.Buff itself, so it is freed through the driver after
				// the managed conversion copies it.
				_Native.IAGL_NCK_FreeBuff(result.Buff);
				// This is decoded as ASCII, unlike the input line, which is encoded with
				// MultiPlatformEncoding.Default.
				Name = Converter.ToString(nameBytes, Encoding.ASCII);
			}
			NativeMemoryFunctions.DebugFree(rwHandle);
			return ret;
		}

		[Obsolete("NCK_ReadNSKVarFile() is deprecated. See NCK_Symbolic_Load() and others.")]
		public static int NCK_ReadNSKVarFile(string FileName, out NckDataRW[] RWs, out string[] Names)
		{
			int ret = 0;
			Names = new string[0];
			RWs = new NckDataRW[0];
			byte[] fileNameBytes = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
			int rwSize = Marshal.SizeOf(typeof(NckDataRW_));
			IntPtr rwPtr = IntPtr.Zero;
			IntPtr namePtr = IntPtr.Zero;
			ret = _Native.IAGL_NCK_ReadNSKVarFile(fileNameBytes, ref rwPtr, ref namePtr);
			// A positive return is the number of variables read, and a zero or negative return
			// leaves both out arrays empty.
			if (ret > 0)
			{
				Names = new string[ret];
				RWs = new NckDataRW[ret];
				CopyUnmanagedNCKDataToManaged(namePtr, rwPtr, RWs, Names, rwSize, ret);
				// The native tables are freed only after every entry has been copied, because the
				// copy reads through both pointers.
				_Native.IAGL_NCK_FreeVarBuff(ref rwPtr, ref namePtr, ret);
			}
			return ret;
		}

		[Obsolete("NCK_CheckCSVVarLine() is deprecated. See NCK_Symbolic_Load() and others.")]
		public static int NCK_CheckCSVVarLine(string Line, ref NckDataRW RW, string Name)
		{
			int ret = 0;
			NckDataRW_ rw_ = Converter.ToUnmanagedNCKDataRw(RW);
			byte[] lineBytes = Converter.ToNullTerminatedByteArray(Line, MultiPlatformEncoding.Default);
			byte[] nameBytes = Converter.ToNullTerminatedByteArray(Name, MultiPlatformEncoding.Default);
			GCHandle rwHandle = NativeMemoryFunctions.DebugAlloc(rw_, GCHandleType.Pinned);
			// Name is passed as input together with its encoded length, including the terminator.
			// The Name parameter is not ref, so it is not updated.
			ret = _Native.IAGL_NCK_CheckCSVVarLine(lineBytes, rwHandle.AddrOfPinnedObject(), nameBytes, nameBytes.Length);
			if (ret == 0)
			{
				rw_ = (NckDataRW_)rwHandle.Target;
				RW = Converter.ToManagedNCKDataRw(rw_);
			}
			NativeMemoryFunctions.DebugFree(rwHandle);
			return ret;
		}

		[Obsolete("NCK_ReadCSVVarFile() is deprecated. See NCK_Symbolic_Load() and others.")]
		public static int NCK_ReadCSVVarFile(string FileName, out NckDataRW[] RWs, out string[] Names)
		{
			int ret = 0;
			Names = new string[0];
			RWs = new NckDataRW[0];
			byte[] fileNameBytes = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
			IntPtr rwPtr = IntPtr.Zero;
			IntPtr namePtr = IntPtr.Zero;
			int rwSize = Marshal.SizeOf(typeof(NckDataRW_));
			ret = _Native.IAGL_NCK_ReadCSVVarFile(fileNameBytes, ref rwPtr, ref namePtr);
			if (ret > 0)
			{
				Names = new string[ret];
				RWs = new NckDataRW[ret];
				CopyUnmanagedNCKDataToManaged(namePtr, rwPtr, RWs, Names, rwSize, ret);
				_Native.IAGL_NCK_FreeVarBuff(ref rwPtr, ref namePtr, ret);
			}
			return ret;
		}

		[Obsolete("NCK_ReadGUDVarFile() is deprecated. See NCK_Symbolic_Load() and others.")]
		public static int NCK_ReadGUDVarFile(string FileName, out NckDataRW[] RWs, out string[] Names)
		{
			int ret = 0;
			Names = new string[0];
			RWs = new NckDataRW[0];
			byte[] fileNameBytes = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
			IntPtr rwPtr = IntPtr.Zero;
			IntPtr namePtr = IntPtr.Zero;
			int rwSize = Marshal.SizeOf(typeof(NckDataRW_));
			ret = _Native.IAGL_NCK_ReadGUDVarFile(fileNameBytes, ref rwPtr, ref namePtr);
			if (ret > 0)
			{
				Names = new string[ret];
				RWs = new NckDataRW[ret];
				CopyUnmanagedNCKDataToManaged(namePtr, rwPtr, RWs, Names, rwSize, ret);
				_Native.IAGL_NCK_FreeVarBuff(ref rwPtr, ref namePtr, ret);
			}
			return ret;
		}

		[Obsolete("NCK_ReadGUDVarFileEx() is deprecated. See NCK_Symbolic_Load() and others.")]
		public static int NCK_ReadGUDVarFileEx(string FileName, int GUDNr, int Area, out NckDataRW[] RWs, out string[] Names)
		{
			int ret = 0;
			Names = new string[0];
			RWs = new NckDataRW[0];
			byte[] fileNameBytes = Converter.ToNullTerminatedByteArray(FileName, MultiPlatformEncoding.Default);
			IntPtr rwPtr = IntPtr.Zero;
			IntPtr namePtr = IntPtr.Zero;
			int rwSize = Marshal.SizeOf(typeof(NckDataRW_));
			ret = _Native.IAGL_NCK_ReadGUDVarFileEx(fileNameBytes, GUDNr, Area, ref rwPtr, ref namePtr);
			if (ret > 0)
			{
				Names = new string[ret];
				RWs = new NckDataRW[ret];
				CopyUnmanagedNCKDataToManaged(namePtr, rwPtr, RWs, Names, rwSize, ret);
				_Native.IAGL_NCK_FreeVarBuff(ref rwPtr, ref namePtr, ret);
			}
			return ret;
		}
		#endregion
	}
}
