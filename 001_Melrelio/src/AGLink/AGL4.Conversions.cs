using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Melrelio.AGLink
{
	public sealed partial class AGL4
	{
		/// <summary>
		/// Read S7 Alarm messages, which must be acknowledged
		/// Note: If S7AlarmData is null then a buffersize length is too small or a message aren't in the system memory.
		/// </summary>
		/// <param name="connNr">Internconnection number</param>
		/// <param name="initialAlarmCount">Length of S7AlarmData buffer to read in (internal). In asynchrone operation this parameter is unused!</param>
		/// <param name="s7AlarmData">S7 alarm messages</param>
		/// <param name="neededAlarmCount">Length of S7AlarmData buffer, which is required.</param>
		/// <param name="timeout">0 = synchrone, >0 = Timout in ms</param>
		/// <returns>&gt;=0 = Asychrone JobID; &lt;0 = Error</returns>
		public static int Symbolic_ReadOpenMsg(int connNr, int initialAlarmCount, out S7_ALARM_TIA[] s7AlarmData, out int neededAlarmCount, int timeout)
		{
	    // Outputs are set first so every early return leaves the caller with a null array and a
	    // zero count.
	    s7AlarmData = null;
            neededAlarmCount = 0;
            int res = 0;
	        bool userWaited = false;

            // A non-positive count is rejected before any handle or unmanaged memory is allocated,
            // so this return needs no cleanup.
            if(initialAlarmCount <= 0)
	        {
                return AGL4.AGL40_PARAMETER_ERROR;
                
	        }
            int alarmSize = Marshal.SizeOf(typeof(S7_ALARM_TIA));

            // The native side writes the needed alarm count into this pinned slot. The handle is
            // freed here only when the call is finished; an asynchronous job keeps it.
            System.Runtime.InteropServices.GCHandle pAlarmCount = NativeMemoryFunctions.DebugAlloc(neededAlarmCount, GCHandleType.Pinned);
            // One contiguous unmanaged block sized for initialAlarmCount records. For example, 10
            // alarms of size s take 10*s bytes.
            IntPtr pAlarmData = Marshal.AllocHGlobal(alarmSize * initialAlarmCount);

            IntPtr index = MemoryManager.NextKey();
            res = _Native.Internal_IAGL_Symbolic_ReadOpenMsg(connNr, pAlarmData, initialAlarmCount, pAlarmCount.AddrOfPinnedObject(), timeout, index);

			// The count slot is read back only in the timed case. In the asynchronous case it is
			// filled later, after this method has returned.
			if (timeout > 0)
			{
        // received alarms!
        neededAlarmCount = (int)pAlarmCount.Target;
			}
        
	        // A non-positive timeout with a non-negative result means a job was queued. Ownership
	        // of both buffers and the count passes to MemoryManager under this key, so they must
	        // not be freed here.
	        if (timeout <= 0 && res >= 0)
	        {
                //asynchrone; respond queue         
                MemoryManager.AddJob(index, FunctionType.Symbolic_ReadOpenMsg,  res, connNr, new Object[] { pAlarmCount, pAlarmData, initialAlarmCount});
	        } else if (res == 0 && timeout > 0) {		        
                // Copy no more records than the buffer holds. For example, with 10 allocated and
                // 25 needed, only 10 are returned and neededAlarmCount still reports 25.
                int toReadDataAlarm = Math.Min(initialAlarmCount, neededAlarmCount);
                s7AlarmData = new S7_ALARM_TIA[toReadDataAlarm]; 
                IntPtr offset = pAlarmData;
                for (int i = 0; i < s7AlarmData.Length; i++)
                {
                    // Record i is read from pAlarmData + i*alarmSize, so the stride must equal the
                    // marshalled size used for the allocation.
                    s7AlarmData[i] = (S7_ALARM_TIA)Marshal.PtrToStructure(offset, typeof(S7_ALARM_TIA));                                
                    offset = IntPtrAdd(offset, alarmSize);
                }
                userWaited = true;                                                
	        } else {
	            // Errors and other results that queued no job still own the buffers and must
	            // release them.
	            userWaited = true;
	        }

	        // Frees happen only on paths where no job took ownership. Freeing a queued job's
	        // buffers would leave the native side writing into released memory.
	        if (userWaited)
	        {
			    if(pAlarmCount.IsAllocated)
			    {
				    NativeMemoryFunctions.DebugFree(pAlarmCount);
			    }
			    Marshal.FreeHGlobal(pAlarmData);
	        }
			return res;
		}



		/// <summary>
		/// Read messages, which must be acknowledged.
		/// </summary>
		/// <param name="connNr">Internconnection number</param>
		/// <param name="LCID">Language identifier</param>
		/// <param name="initialAlarmCount">Length of S7AlarmData buffer to read in (internal). In asynchrone operation this parameter is unused!</param>
		/// <param name="s7AlarmData">S7 alarm messages</param>
		/// <param name="neededAlarmCount">Length of S7AlarmData buffer, which is required.</param>
		/// <param name="timeout">0 = synchrone, >0 = Timout in ms</param>
		/// <returns>&gt;=0 = Asynchrone JobID; &lt;0 = Error</returns>
		/// <remarks>Note: If S7AlarmData is null:
		/// · if neededAlarmCount is zero, no any alarm is in the system memory.
		/// · if neededAlarmCount is not zero, only some messages must be acknowledged or one message occured with large additional values.
		/// </remarks>
		public static int Symbolic_ReadOpenMsgEx(int connNr, int LCID, int initialAlarmCount, out S7_ALARM_TIAEX[] s7AlarmData, out int neededAlarmCount, int timeout)
		{
	    // Outputs are set first so every early return leaves a null array and a zero count.
	    s7AlarmData = null;
                neededAlarmCount = 0;
            int res = 0;
	    bool userWaited = false;

                // Rejected before allocation, so returning here needs no cleanup.
                if(initialAlarmCount <= 0)
	        {
                return AGL4.AGL40_PARAMETER_ERROR;
                
	        }
            int alarmSize = Marshal.SizeOf(typeof(S7_ALARM_TIAEX));

            // Pinned slot for the needed count; the same ownership rules apply as in
            // Symbolic_ReadOpenMsg.
            System.Runtime.InteropServices.GCHandle pAlarmCount = NativeMemoryFunctions.DebugAlloc(neededAlarmCount, GCHandleType.Pinned);
            // Sized for initialAlarmCount records of the extended structure; the stride below
            // depends on this size.
            IntPtr pAlarmData = Marshal.AllocHGlobal(alarmSize * initialAlarmCount);

            IntPtr index = MemoryManager.NextKey();
            // The constant 1 is passed through unchanged to the native call.
            res = _Native.Internal_IAGL_Symbolic_ReadOpenMsgEx(connNr, LCID, pAlarmData, 1, initialAlarmCount, pAlarmCount.AddrOfPinnedObject(), timeout, index);

			// Read only when the call was timed; an asynchronous job fills the slot later.
			if (timeout > 0)
			{
				// received alarms!
				neededAlarmCount = (int)pAlarmCount.Target;
			}
        
	        // Once the job is queued, the count handle and data block belong to MemoryManager and
	        // are released with the job.
	        if (timeout <= 0 && res >= 0)
	        {
                //asynchrone; respond queue         
                MemoryManager.AddJob(index, FunctionType.Symbolic_ReadOpenMsgEx, res, connNr, new Object[] { pAlarmCount, pAlarmData, initialAlarmCount});
	        } else if (res == 0 && timeout > 0) {
		        // determine the alarms read
                int toReadDataAlarm = Math.Min(initialAlarmCount, neededAlarmCount);
                // Length is the smaller of the capacity and the reported need, so unread slots are
                // never marshalled.
                s7AlarmData = new S7_ALARM_TIAEX[toReadDataAlarm]; 
                IntPtr offset = pAlarmData;
                for (int i = 0; i < s7AlarmData.Length; i++)
                {
                    // Each record is copied out of unmanaged memory before the block is freed
                    // below.
                    s7AlarmData[i] = (S7_ALARM_TIAEX)Marshal.PtrToStructure(offset, typeof(S7_ALARM_TIAEX));                                
                    offset = IntPtrAdd(offset, alarmSize);
                }
                userWaited = true; 
	        } else {
	            // Failed or non-queued calls keep ownership and free their buffers here.
	            userWaited = true;
	        }

	        // Skipped only when a job was queued, because the job still references both buffers.
	        if (userWaited)
	        {
			    if(pAlarmCount.IsAllocated)
			    {
				    NativeMemoryFunctions.DebugFree(pAlarmCount);
			    }
			    Marshal.FreeHGlobal(pAlarmData);
	        }
			return res;
		}


		/// <summary>
		/// Acknowledges a S7 alarm by CPU.
		/// </summary>
		/// <param name="connNr">Internconnection number</param>
		/// <param name="CPUAlarmID">CPU - alarm ID.</param>
		/// <param name="timeout">0 = synchrone, >0 = Timout in ms</param>
		/// <returns>&gt;=0 = Asychrone JobID; &lt;0 = Error</returns>
		public static int Symbolic_AckMsg(int connNr, System.UInt64 CPUAlarmID, int timeout)
		{
			// No unmanaged buffers are involved; the job carries an empty payload.
			int res = 0;
            IntPtr index = MemoryManager.NextKey();

			// The key is drawn before the call so a queued job can be matched by it.
			res = _Native.Internal_IAGL_Symbolic_AckMsg(connNr, CPUAlarmID, timeout, index);
					
			// Only the asynchronous case needs registering; a timed call has already completed.
			if (timeout <= 0 && res >= 0)
			{
                //asynchrone; respond queue
                MemoryManager.AddJob(index, FunctionType.Symbolic_AckMsg, res, connNr, new Object[] {
                });
			}

			return res;
		}


		/// <summary>
		/// Get the current programm protection level.
		/// </summary>
		/// <param name="connNr">Internconnection number</param>
		/// <param name="currentProtectionLevel">current Programm protection level:
		///  3 = no protection
		///  1 = write protection
		///  2 = read and write protection
		///  4 = write protection with password
		///  6 = read and write protection with password
		/// </param>
		/// <param name="timeout">0 = synchrone, >0 = Timout in ms</param>
		/// <returns>&gt;=0 = Asychrone JobID; &lt;0 = Error</returns>
		public static int Symbolic_GetCurrentProtectionLevel(int connNr, out int currentProtectionLevel, int timeout)
		{
            // Stays 0 on error and in asynchronous mode. None of the documented levels is 0.
            currentProtectionLevel = 0;

            int res = 0;
	        bool userWaited = false;

            // Pinned so the native side can write the level through a stable address.
            System.Runtime.InteropServices.GCHandle pProLevel = NativeMemoryFunctions.DebugAlloc(currentProtectionLevel, GCHandleType.Pinned);
            IntPtr index = MemoryManager.NextKey();
            
            res = _Native.Internal_IAGL_Symbolic_GetCurrentProtectionLevel(connNr, pProLevel.AddrOfPinnedObject(), timeout, index);

	        // In asynchronous mode the handle is handed to the job, which reads and frees it
	        // later.
	        if (timeout <= 0 && res >= 0)
	        {
	            //asynchrone; respond queue
                MemoryManager.AddJob(index, FunctionType.Symbolic_GetCurrentProtectionLevel, res, connNr, new Object[] { pProLevel });

            } else if (res == 0 && timeout > 0) {
                // Read back only after a successful timed call.
                currentProtectionLevel = (int)pProLevel.Target;
                userWaited = true;
	        } else {
	            userWaited = true;
	        }

	        // Freed only when no job owns the handle.
	        if (userWaited && pProLevel.IsAllocated)
	        {
                NativeMemoryFunctions.DebugFree(pProLevel);
	        }
            return res;
		}


		/// <summary>
		/// Reads the last change and download timestamps for PLC program; 
		/// Realizes the same as opening FileInfo.dat on Accons Loggout partition.
		/// (only tia portals)
		/// </summary>
		/// <param name="connNr">Internconnection number</param>
		/// <param name="changeCounter">last system change ID </param>
		/// <param name="lastDownloadTimestamp">the PLCs system timestamp of the last download in LEUtcDateTime unit (see FILETIME struct) </param>
		/// <param name="timeout">0 = synchrone, >0 = Timout in ms</param>
		/// <returns>&gt;=0 = Asychrone JobID; &lt;0 = Error</returns>
		public static int Symbolic_ReadLastPLCChangeFromPLC(int connNr, out uint changeCounter, out System.UInt64 lastDownloadTimestamp, int timeout)
		{
			changeCounter = 0;
			lastDownloadTimestamp = 0;
            // A zero key is passed and no job is registered, so this call expects to finish
            // synchronously or with an error code.
            IntPtr index = new IntPtr(0);

            // The native function writes straight into the out parameters, so no pinned buffers
            // are needed.
            int res = _Native.Internal_IAGL_Symbolic_ReadLastPLCChangeFromPLC(connNr, out changeCounter, out lastDownloadTimestamp, timeout, index);
            return res;
		}
         
		/// <summary>
		/// Returns additional attributes of a data block.
		/// </summary>
		/// <param name="DBNodeHandle">Handle to a data block node</param>
		/// <param name="AttributeID">Attribute ID</param>
		/// <param name="OutValue">Attribute value</param>
		/// <returns>Zero: no error; Non zero: See "Return Values"</returns>
		public static int Symbolic_GetDBAttribute(IntPtr DBNodeHandle, int AttributeID, ref int OutValue)
		{
            // Thin pass-through; OutValue is left as the native side sets it.
            return _Native.Internal_IAGL_Symbolic_GetDBAttribute(DBNodeHandle, AttributeID, ref OutValue);
		}

		/// <summary>
		/// The method gets the amount of all defined textlists.
		/// </summary>
		/// <param name="plcNodeHandle">Handle to a TIA PLC node.</param>
		/// <param name="TextListCount">The amount of all textlist entries, which are defined in the TIA Portal.</param>
		/// <returns>Zero: no error; Non zero: See "Return Values".</returns>
		public static int Symbolic_GetTextListCount(IntPtr plcNodeHandle, ref int TextListCount)
		{
            // Thin pass-through; the count is written through the ref parameter.
            return _Native.Internal_IAGL_Symbolic_GetTextListCount(plcNodeHandle, ref TextListCount);
		}

		/// <summary>
		/// The method gets the textlist informations of all defined textlists by its index values .
		/// </summary>
		/// <param name="plcNodeHandle">Handle to a TIA PLC node.</param>
		/// <param name="Index">The index value in association with the textlist to find. See also <see cref="Symbolic_GetTextListCount"/></param>
		/// <param name="Language">Used language ID.</param>
		/// <param name="TextListID">Unique ID of the textlist.</param>
		/// <param name="TextListName">The textlist name.</param>
		/// <param name="TextListComment">The textlist Comment.</param>
		/// <returns>Zero: no error; Non zero: See "Return Values".</returns>
		public static int Symbolic_GetTextListByIndex(IntPtr plcNodeHandle, int Index, int Language, ref int TextListID,  out string TextListName, out string TextListComment)
		{
			// Empty strings are returned whenever the native call fails.
			TextListName = "";
			TextListComment = "";

			// Fixed 1024-byte UTF-8 buffers. The native side reports the used lengths in
			// nameBufLen and comBufLen.
			byte[] nameBuf = new byte[1024], comBuf = new byte[1024];
			int nameBufLen = 0, comBufLen = 0;

            int res = _Native.Internal_IAGL_Symbolic_GetTextListByIndex(plcNodeHandle, Index, Language, ref TextListID, 
                nameBuf, nameBuf.Length, ref nameBufLen, comBuf, comBuf.Length, ref comBufLen);
			// Decode only on success, using the reported byte counts rather than the whole buffer.
			if(res == 0)
			{
				TextListName = Converter.ToString(nameBuf, nameBufLen, Encoding.UTF8);
				TextListComment = Converter.ToString(comBuf, comBufLen, Encoding.UTF8);
			}

			return res;
		}

		/// <summary>
		/// The method gets the amount of all defined entries of a defined textlist.
		/// </summary>
		/// <param name="plcNodeHandle">Handle to a TIA PLC node.</param>
		/// <param name="TextListID">Unique ID of the textlist.</param>
		/// <param name="TextListEntryCount">The amount of all textlist entries.</param>
		/// <returns>Zero: no error; Non zero: See "Return Values".</returns>
		public static int Symbolic_GetTextListEntryCount(IntPtr plcNodeHandle, int TextListID, ref int TextListEntryCount)
		{
            // Thin pass-through; the count is written through the ref parameter.
            return  _Native.Internal_IAGL_Symbolic_GetTextListEntryCount(plcNodeHandle, TextListID, ref TextListEntryCount);
		}

		/// <summary>
		/// The method gets textlist entry informations defined ina a textlist by its index value.
		/// </summary>
		/// <param name="plcNodeHandle">Handle to a TIA PLC node.</param>
		/// <param name="TextListID">Unique ID of the textlist.</param>
		/// <param name="Index">The index value in association with the textlist entry to find. See also <see cref="Symbolic_GetTextListEntryCount"/></param>
		/// <param name="Language">Used language ID.</param>
		/// <param name="RangeFrom">From value of the textlist.</param>
		/// <param name="RangeTo">To value of the textlist.</param>
		/// <param name="EntryText">The text of the text entry.</param>
		/// <returns>Zero: no error; Non zero: See "Return Values".</returns>
		public static int Symbolic_GetTextListEntryByIndex(IntPtr plcNodeHandle, int TextListID, int Index, int Language, ref int RangeFrom, ref int RangeTo, out string EntryText)
		{ 
            // Remains empty when the native call fails.
            EntryText = "";
            // Fixed 1024-byte UTF-8 buffer; the native side reports the used length in
            // entryTextBufLength.
            byte[] entryTxtBuffer = new byte[1024];
			int entryTextBufLength = 0;
            int res = _Native.Internal_IAGL_Symbolic_GetTextListEntryByIndex(plcNodeHandle, TextListID, Index, Language, ref RangeFrom, ref RangeTo, entryTxtBuffer, entryTxtBuffer.Length, ref entryTextBufLength);
			// Decode only on success, limited to the reported byte count.
			if(res == 0)
			{
				EntryText = Converter.ToString(entryTxtBuffer, entryTextBufLength, Encoding.UTF8);
			}
			return res;
		}

            /// <summary>
            /// Formats an alarm message S7-Alarm-Text with variables of interrupt variables of the alarm message.
            /// <para>The maxima length of each alarm text is 12 KB (12 x 1024 byte). If the alarm text is longer 
            /// so the text is dropped. If the returned pszAlarmText-buffer
            /// is as large as the original string (e.g. 1024) then the alarmText should be dropped, because the text 
            /// was trunacted and filled up with the text dropping 3 characters text with the extension "...". 
            /// </para>
            /// </summary>
            /// <param name="S7AlarmData">The S7 alarm data structure to output.</param>
            /// <param name="plcNodeHandle">PLC object handle to any entity of the PLC (hardware pointer) in the TIA model. For example, the PLC TIA object with the AGLinkLogon-function or AGLinkCreateObjectEx can be used. If no PLC model is available (Plc is an object of an older version, e.g. Step 7 classic), NULL should be passed. In this case all keywords with PLC symbol prefix cannot be resolved.</param>
            /// <param name="language">Language identifier for the strings. Pass zero and this causes to use the PG/PC language. Pass non zero to override this behavior (result is the same when using the PG/PC language identifier (LCID)).</param>
            /// <param name="AlarmText">The alarm text to format.
            ///</param>
            /// <param name="textBuffer">The buffer with the formatted text. pszAlarmText-Buffer is zero terminated only if the function returns AGL4.AGL40_NO_ERROR</param>
            /// <param name="initialUtf8ByteBufferSize">The initial buffer size for format text; default initialUtf8ByteBufferSize = 1024.</param>
            /// <param name="neededBuffLen">If the buffer was to small so will the needed buffer length be returned.</param>
            /// <returns>Error code.</returns>
            public static int Symbolic_FormatAlarmMessage(S7_ALARM_TIA S7AlarmData, System.IntPtr plcNodeHandle, int language, string AlarmText, out string textBuffer, int initialUtf8ByteBufferSize, out int neededBuffLen)
            {
                // Stays null on any error, so callers can test for it.
                textBuffer = null;
                // The template is passed to the native side as UTF-8 bytes.
                byte[] inputBuff = Converter.ToByteArray(AlarmText, Encoding.UTF8);
                // The native side fills at most this many bytes. If too small, neededBuffLen
                // reports the size to retry with.
                byte[] outputBuff = new byte[initialUtf8ByteBufferSize];
                neededBuffLen = 0;
                // The structure is copied into unmanaged memory because the native function takes
                // a pointer to it.
                System.IntPtr pS7AlarmTIA = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(S7AlarmData));
                Marshal.StructureToPtr(S7AlarmData, pS7AlarmTIA, false);

                int res = _Native.Internal_IAGL_Symbolic_FormatAlarmMessage(pS7AlarmTIA, plcNodeHandle, language, inputBuff, outputBuff, outputBuff.Length, out neededBuffLen);
                // The unmanaged copy is released on both the error and the success path.
                if (res != 0)
                {
                    Marshal.FreeHGlobal(pS7AlarmTIA);
                    return res;
                }
                // Decodes the full length of outputBuff as UTF-8.
                textBuffer = Converter.ToString(outputBuff, outputBuff.Length, Encoding.UTF8);
                Marshal.FreeHGlobal(pS7AlarmTIA);
                return 0;
            }

        /// <summary>
        /// Formats an alarm message S7-Alarm-Text with variables of interrupt variables of the alarm 
        /// message. The maxima length of each alarm text is 12 KB (12 x 1024 byte). If the alarm 
        /// text is longer so the text is dropped. If the returned pszAlarmText-buffer is as large as 
        /// the original string (e.g. 1024) then the alarmText should be dropped, because the text was 
        /// trunacted and filled up with the text dropping 3 characters text with the extension "...". 
        /// </summary>
        /// <param name="S7AlarmData">The S7_ALARM_TIAEX alarm data structure to output.</param>
        /// <param name="AlarmAddValCodePage">The code page of the additional alarm values.</param>
        /// <param name="AlarmText">The alarm text to format.</param>
        /// <param name="textBuffer">The buffer with the formatted text. pszAlarmText-Buffer is zero terminated only if the function returns AGL4.AGL40_NO_ERROR</param>
        /// <param name="initialUtf8ByteBufferSize">The initial buffer size for format text; default initialUtf8ByteBufferSize = 1024.</param>
        /// <param name="neededBuffLen">If the buffer was to small so will the needed buffer length be returned.</param>
        /// <returns>Error code.</returns>
        public static int Symbolic_FormatAlarmMessageEx(S7_ALARM_TIAEX S7AlarmData, uint AlarmAddValCodePage, string AlarmText, out string textBuffer, int initialUtf8ByteBufferSize, out int neededBuffLen)
            {
                // Stays null on any error.
                textBuffer = null;
                // The template is passed as UTF-8 bytes.
                byte[] inputBuff = Converter.ToByteArray(AlarmText, Encoding.UTF8);
                // Output capacity; on a too-small buffer neededBuffLen gives the required size.
                byte[] outputBuff = new byte[initialUtf8ByteBufferSize];
                neededBuffLen = 0;
                // Unmanaged copy of the extended structure for the pointer parameter of the native
                // call.
                System.IntPtr pS7AlarmTIA = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(S7AlarmData));
                Marshal.StructureToPtr(S7AlarmData, pS7AlarmTIA, false);
                // The constant 1 is passed through unchanged.
                int res = _Native.Internal_IAGL_Symbolic_FormatAlarmMessageEx(pS7AlarmTIA, 1, AlarmAddValCodePage, inputBuff, outputBuff, outputBuff.Length, out neededBuffLen);
                // The structure copy is freed on both paths.
                if (res != 0)
                {
                    Marshal.FreeHGlobal(pS7AlarmTIA);
                    return res;
                }
                // Decodes the full length of outputBuff as UTF-8.
                textBuffer = Converter.ToString(outputBuff, outputBuff.Length, Encoding.UTF8);
                Marshal.FreeHGlobal(pS7AlarmTIA);
                return 0;
            }

		/// <summary>
		/// Reads a wordvalue from 2 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <returns></returns>
		public static short ReadInt16(ref byte Buff)
		{
			// Returns 0 when the native library is absent, which cannot be told apart from a real
			// 0 value.
			short Wert = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Pinning the element lets the native side read the next byte too. Buff must
					// be an element with at least 2 bytes from it onward in the array.
					fixed(byte* FBuff = &Buff)
					{
                        Wert = _Native.IAGL_ReadInt16(FBuff);
					}
				}
			}

			return Wert;
		}

		/// <summary>
		/// Reads a doublewordvalue from 4 bytes.
		/// </summary>
		/// <param name="Buff">Erstes Element eines Arrays</param>
		/// <returns></returns>
		public static int ReadInt32(ref byte Buff)
		{
			// Returns 0 when the native library is absent.
			int Wert = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Reads 4 bytes starting at Buff, so at least 4 must follow it in the array.
					fixed(byte* FBuff = &Buff)
					{
                        Wert = _Native.IAGL_ReadInt32(FBuff);
					}
				}
			}

			return Wert;
		}

		/// <summary>
		/// Reads an unsigned wordvalue from 2 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <returns>.</returns>
		public static ushort ReadWord(ref byte Buff)
		{
			// Returns 0 when the native library is absent.
			ushort Wert = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Reads 2 bytes starting at Buff.
					fixed(byte* FBuff = &Buff)
					{
						Wert = _Native.IAGL_ReadWord(FBuff);
					}
				}
			}

			return Wert;
		}

		/// <summary>
		/// Reads an unsigned doublewordvalue from 4 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <returns>.</returns>
		public static uint ReadDWord(ref byte Buff)
		{
			// Returns 0 when the native library is absent.
			uint Wert = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Reads 4 bytes starting at Buff.
					fixed(byte* FBuff = &Buff)
					{
                        Wert = _Native.IAGL_ReadDWord(FBuff);
					}
				}
			}

			return Wert;
		}

		/// <summary>
		/// Reads a real value from 4 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <returns>.</returns>
		public static float ReadReal(ref byte Buff)
		{
			// Returns 0 when the native library is absent.
			float Wert = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Reads 4 bytes starting at Buff.
					fixed(byte* FBuff = &Buff)
					{
                        Wert = _Native.IAGL_ReadReal(FBuff);
					}
				}
			}

			return Wert;
		}


		/// <summary>
		/// Reads a S5TIME value (StepsadditionTime, first word with exponent) from 2 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <returns>.</returns>
		public static int ReadS5Time(ref byte Buff)
		{
			// Returns 0 when the native library is absent.
			int Wert = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Reads 2 bytes starting at Buff.
					fixed(byte* FBuff = &Buff)
					{
                        Wert = _Native.IAGL_ReadS5Time(FBuff);
					}
				}
			}

			return Wert;
		}


		/// <summary>
		/// Reads a S5TIME value (StepsadditionTime, first word with exponent) from 1 wordbyte.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <returns>.</returns>
		public static int ReadS5TimeW(ref ushort Buff)
		{
			// Returns 0 when the native library is absent.
			int Wert = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(ushort* FBuff = &Buff)
					{
                        Wert = _Native.IAGL_ReadS5TimeW(FBuff);
					}
				}
			}

			return Wert;
		}

		
		/// <summary>
		/// Saves an wordvalue in 2 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="Val">Wordvalue.</param>
		public static void WriteInt16(ref byte Buff, Int16 Val)
		{
			// Does nothing when the native library is absent; the caller gets no error.
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Writes 2 bytes starting at Buff, so the array must have room for them.
					fixed(byte* FBuff = &Buff)
					{
                        _Native.IAGL_WriteInt16(FBuff, Val);
					}
				}
			}
		}

		/// <summary>
		/// Saves an doublewordvalue in 4 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="Val">Doublewordvalue.</param>
		public static void WriteInt32(ref byte Buff, Int32 Val)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Writes 4 bytes starting at Buff.
					fixed(byte* FBuff = &Buff)
					{
                        _Native.IAGL_WriteInt32(FBuff, Val);
					}
				}
			}
		}

		/// <summary>
		/// Saves an unsigned wordvalue in 2 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="Val">Wordvalue.</param>
		public static void WriteWord(ref byte Buff, UInt16 Val)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Writes 2 bytes starting at Buff.
					fixed(byte* FBuff = &Buff)
					{
                        _Native.IAGL_WriteWord(FBuff, Val);
					}
				}
			}
		}

		/// <summary>
		/// Saves an unsigned doublewordvalue in 4 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="Val">Doublewordvalue.</param>
		public static void WriteDWord(ref byte Buff, UInt32 Val)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Writes 4 bytes starting at Buff.
					fixed(byte* FBuff = &Buff)
					{
                        _Native.IAGL_WriteDWord(FBuff, Val);
					}
				}
			}
		}

		/// <summary>
		/// Saves a real in 4 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="Val">Real.</param>
		public static void WriteReal(ref byte Buff, Single Val)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Writes 4 bytes starting at Buff.
					fixed(byte* FBuff = &Buff)
					{
                        _Native.IAGL_WriteReal(FBuff, Val);
					}
				}
			}
		}

		
		/// <summary>
		/// Saves a S5TIME value (StepsadditionTime, first word with exponent) in 2 bytes.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="Val">S5Time-Value.</param>
		public static void WriteS5Time(ref byte Buff, Int32 Val)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Writes 2 bytes starting at Buff.
					fixed(byte* FBuff = &Buff)
					{
                        _Native.IAGL_WriteS5Time(FBuff, Val);
					}
				}
			}
		}


		/// <summary>
		/// Saves a S5TIME value (StepsadditionTime, first word with exponent) in 1 wordbyte.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="Val">S5Time-Value.</param>
		public static void WriteS5TimeW(ref ushort Buff, Int32 Val)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(ushort* FBuff = &Buff)
					{
                        _Native.IAGL_WriteS5TimeW(FBuff, Val);
					}
				}
			}
		}

		
		/// <summary>
		/// Copies a word-field into a byte-field.
		/// </summary>
		/// <param name="OutBuff">Word.</param>
		/// <param name="InBuff">Byte.</param>
		public static void Byte2Word(UInt16[] OutBuff, byte[] InBuff)
		{
			// Silently skipped when the native library is absent.
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(UInt16* FOutBuff = OutBuff)
					{
						fixed(byte* FInBuff = InBuff)
						{
                            // The element count comes from OutBuff. InBuff must hold 2 bytes per
                            // word; for example, 8 words need 16 bytes.
                            _Native.IAGL_Byte2Word(FOutBuff, FInBuff, OutBuff.Length);
						}
					}
				}
			}
		}


		/// <summary>
		/// Copies a doubleword-field into a byte-field.
		/// </summary>
		/// <param name="OutBuff">Doubleword.</param>
		/// <param name="InBuff">Byte.</param>
		public static void Byte2DWord(UInt32[] OutBuff, byte[] InBuff)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(UInt32* FOutBuff = OutBuff)
					{
						fixed(byte* FInBuff = InBuff)
						{
                            // The count comes from OutBuff; InBuff must hold 4 bytes per element.
                            _Native.IAGL_Byte2DWord(FOutBuff, FInBuff, OutBuff.Length);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies a real-field into a byte-field.
		/// </summary>
		/// <param name="OutBuff">Real.</param>
		/// <param name="InBuff">Byte.</param>
		public static void Byte2Real(Single[] OutBuff, byte[] InBuff)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(Single* FOutBuff = OutBuff)
					{
						fixed(byte* FInBuff = InBuff)
						{
                            // The count comes from OutBuff; InBuff must hold 4 bytes per real.
                            _Native.IAGL_Byte2Real(FOutBuff, FInBuff, OutBuff.Length);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies a Word-field into a Byte-field.
		/// </summary>
		/// <param name="OutBuff">Byte.</param>
		/// <param name="InBuff">Word.</param>
		public static void Word2Byte(byte[] OutBuff, UInt16[] InBuff)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(byte* FOutBuff = OutBuff)
					{
						fixed(UInt16* FInBuff = InBuff)
						{
                            // The count comes from InBuff here, so OutBuff must hold 2 bytes per
                            // input word.
                            _Native.IAGL_Word2Byte(FOutBuff, FInBuff, InBuff.Length);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies a doubleword-field into a byte-field.
		/// </summary>
		/// <param name="OutBuff">Byte.</param>
		/// <param name="InBuff">Doubleword.</param>
		public static void DWord2Byte(byte[] OutBuff, UInt32[] InBuff)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(byte* FOutBuff = OutBuff)
					{
						fixed(UInt32* FInBuff = InBuff)
						{
                            // The count comes from InBuff; OutBuff must hold 4 bytes per input
                            // element.
                            _Native.IAGL_DWord2Byte(FOutBuff, FInBuff, InBuff.Length);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies a real-field into a byte-field.
		/// </summary>
		/// <param name="OutBuff">Byte.</param>
		/// <param name="InBuff">Real.</param>
		public static void Real2Byte(byte[] OutBuff, Single[] InBuff)
		{
			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(byte* FOutBuff = OutBuff)
					{
						fixed(Single* FInBuff = InBuff)
						{
                            // The count comes from InBuff; OutBuff must hold 4 bytes per real.
                            _Native.IAGL_Real2Byte(FOutBuff, FInBuff, InBuff.Length);
						}
					}
				}
			}
		}


		/// <summary>
		/// Reads a single bit in a byte value.
		/// </summary>
		/// <param name="Wert">Byte value.</param>
		/// <param name="BitNr">Bit.</param>
		/// <returns>0: false, non zero: true.</returns>
		public static int GetBit(byte Wert, int BitNr)
		{
			// Returns 0, which reads as false, when the native library is absent.
			int Val = 0;

			if (m_AGLink40_dll_Found)
			{
                Val = _Native.IAGL_GetBit(Wert, BitNr);
			}

			return Val;
		}

		/// <summary>
		/// Set a single bit in a byte-array.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="BitNr">Bit.</param>
		/// <returns></returns>
		public static byte SetBit(ref byte Buff, int BitNr)
		{
			// Returns 0 when the native library is absent, and Buff is left unchanged.
			byte Val = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(byte* FBuff = &Buff)
					{
						Val = _Native.IAGL_SetBit(FBuff, BitNr);
					}
				}
			}

			return Val;
		}

		/// <summary>
		/// Deletes a single Bit in a Byte-Array.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="BitNr">Bit.</param>
		/// <returns></returns>
		public static byte ResetBit(ref byte Buff, int BitNr)
		{
			// Returns 0 when the native library is absent.
			byte Val = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(byte* FBuff = &Buff)
					{
                        Val = _Native.IAGL_ResetBit(FBuff, BitNr);
					}
				}
			}

			return Val;
		}

		/// <summary>
		/// Set or reset a bit in the byte-array (0 or 1).
		/// </summary>
		/// <param name="Buff"></param>
		/// <param name="BitNr"></param>
		/// <param name="Val"></param>
		/// <returns></returns>
		public static byte SetBitVal(ref byte Buff, int BitNr, int Val)
		{
			// Returns 0 when the native library is absent.
			byte Value = 0;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(byte* FBuff = &Buff)
                    {
                        Value = _Native.IAGL_SetBitVal(FBuff, BitNr, Val);
                    }
				}
			}

			return Value;
		}

		/// <summary>
		/// Converts S7-Strings into a string. The string isn't ended with binary 0.
		/// </summary>
		/// <param name="InBuff"></param>
		/// <param name="Text"></param>
		/// <returns></returns>
		public static int Buff2String(byte[] InBuff, out string Text)
		{
			// Unlike the Read helpers, this returns an error code when the native library is
			// absent.
			int Val = AGL40_DYN_DLL_ERROR;
			int Length = InBuff.Length;
			Text = "";

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(byte* FInBuff = InBuff)
					{
						// The output has the same length as the input.
						byte[] t = new byte[Length];
						fixed(byte* Ft = t)
						{
                            if ((Val = _Native.IAGL_Buff2String(FInBuff, Ft, Length)) == 0)
							{
								StringBuilder sb = new StringBuilder();

								// Zero bytes are skipped, not treated as a terminator, so text
								// after a zero byte is still kept.
								foreach (byte b in t)
								{
									if(b == 0x00)
										continue;
									if(b == 0)
										continue;
									// Each byte maps to the char with the same code, so values 128
									// to 255 come out as Latin-1 characters.
									sb.Append((char)b);
								}
								Text = sb.ToString();
							}
						}
					}
				}
			}

			return Val;
		}


		/// <summary>
		/// Converts a string into a S7-conform-field.
		/// </summary>
		/// <param name="OutBuff"></param>
		/// <param name="Text"></param>
		/// <returns></returns>
		public static int String2Buff(byte[] OutBuff, string Text)
		{
			// Returns an error code when the native library is absent.
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(byte* FOutBuff = OutBuff)
					{
						// Each char is cut to its low byte, so characters above 255 lose their
						// high bits. No terminator is added; the length is passed explicitly.
						byte[] t = new byte[Text.Length];
						for (int i = 0; i < Text.Length; i++)
						{
							t[i] = (byte)Text[i];
						}

						fixed(byte* Ft = t)
						{
                            Val =_Native.IAGL_String2Buff(FOutBuff, Ft, t.Length);
						}
					}
				}
			}

			return Val;
		}

		/// <summary>
		/// Converts S7-Strings into a string. The string isn't ended with binary 0.
		/// </summary>
		/// <param name="S7String">An array.</param>
		/// <param name="Text">The string to output.</param>
		/// <param name="MaxChars">The number of Bytes, which are steered by S7.</param>
		/// <returns></returns>
        public static int S7String2String(byte[] S7String, out string Text, int MaxChars)
        {
            // Uses the platform default encoding.
            return S7String2String(S7String, out Text, MaxChars, MultiPlatformEncoding.Default);
        }

        /// <summary>
        /// Converts S7-Strings into a string. The string isn't ended with binary 0.
        /// </summary>
        /// <param name="S7String">An array.</param>
        /// <param name="Text">The string to output.</param>
        /// <param name="MaxChars">The number of Bytes, which are steered by S7.</param>
        /// <param name="Encoding">For AGLinkS7V3 Runtime will us the system default (Dyn; .NET) or latin1 (.NET-CF&MF) encoding, which
        /// is compatible to ASCII_1. On MF LATIN1 is used and AGLDyn will check if the setting using latin1, otherwise an error code is returned, excepted there 
        /// is only ASCII chars inside. Use the other functon <see cref="S7String2String(Byte[], out String, int, Encoding)"/> to override this setting.
        /// </param>
        /// <returns></returns>
        public static int S7String2String(byte[] S7String, out string Text, int MaxChars, System.Text.Encoding Encoding)
        {
            // Checked before the library check, so a null encoding always throws.
            if( Encoding == null) 
                throw new ArgumentNullException("Encoding");

            int val = 0;
            Text = "";

            if (m_AGLink40_dll_Found)
            {
                // Destination sized to MaxChars; the decoded text comes from this buffer.
                byte[] dBuff = new byte[MaxChars];


                // Both arrays stay pinned for the whole native call and are freed right after it.
                System.Runtime.InteropServices.GCHandle destBuff = NativeMemoryFunctions.DebugAlloc(dBuff, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.GCHandle sourceBuff = NativeMemoryFunctions.DebugAlloc(S7String, System.Runtime.InteropServices.GCHandleType.Pinned);

                val = _Native.IAGL_S7String2String(sourceBuff.AddrOfPinnedObject(), destBuff.AddrOfPinnedObject(), MaxChars);

                // Read back from the handle target, which is the pinned array the native side
                // wrote into.
                dBuff = ((byte[])destBuff.Target);


                Text = Converter.ToString(dBuff, Encoding);

                NativeMemoryFunctions.DebugFree(destBuff);
                NativeMemoryFunctions.DebugFree(sourceBuff);
            }

            return val;
        }

        /// <summary>
        /// Converts a string into a S7-conform-field.
        /// </summary>
        /// <param name="S7String"> This field which is used by S7.</param>
        /// <param name="Text"> The string to input into (If string is empty, first byte will be zero)</param>
        /// <returns>0: no error; Non ZERO: See "Return Values"</returns>
        public static int String2S7String(ref byte[] S7String, string Text)
        {
            // Uses the platform default encoding.
            return String2S7String(ref S7String, Text, MultiPlatformEncoding.Default);
        }

        /// <summary>
        /// Converts a string into a S7-conform-field.
        /// </summary>
        /// <param name="S7String"> This field which is used by S7.</param>
        /// <param name="Text"> The string to input into (If string is empty, first byte will be zero)</param>
        /// <param name="Encoding">For AGLinkS7V3 Runtime will us the system default (Dyn; .NET) or latin1 (.NET-CF&MF) encoding, which
        /// is compatible to ASCII_1. On MF LATIN1 is used and AGLDyn will check if the setting using latin1, otherwise an error code is returned, excepted there 
        /// is only ASCII chars inside. Use the other functon <see cref="String2S7String(ref Byte[], String, Encoding)"/> to override this setting.
        /// </param>
        /// <returns>
        ///    0: no error; Non ZERO: See "Return Values"
        /// </returns>
        public static int String2S7String(ref byte[] S7String, string Text, System.Text.Encoding Encoding)
        {
            // Always throws on a null encoding, even without the native library.
            if(Encoding == null) 
                throw new ArgumentNullException("Encoding");

            int val = 0;

            if (m_AGLink40_dll_Found)
            {
                // for empty strings
                // fix problem, when first byte (maxlength of S7String) is not zero, but the second element (count of available bytes in string, currently if the variable just inserted)
                if (Text.Length == 0)
                {
                    // An empty string only sets the current-length byte at index 1 and skips the
                    // native call, so the array must have at least 2 bytes. Index 0, the maximum
                    // length, is kept.
                    S7String[1] = 0;
                    return 0;
                }

                
                // The byte count passed below includes the terminating zero.
                byte[] dBuff = Melrelio.AGLink.Converter.ToNullTerminatedByteArray(Text, Encoding);


                // S7String is pinned as the destination; the native side writes into it in place.
                System.Runtime.InteropServices.GCHandle destBuff = NativeMemoryFunctions.DebugAlloc(S7String, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.GCHandle sourceBuff = NativeMemoryFunctions.DebugAlloc(dBuff, System.Runtime.InteropServices.GCHandleType.Pinned);

                val = _Native.IAGL_String2S7String(destBuff.AddrOfPinnedObject(), sourceBuff.AddrOfPinnedObject(), dBuff.Length);

                S7String = ((byte[])destBuff.Target);

                NativeMemoryFunctions.DebugFree(destBuff);
                NativeMemoryFunctions.DebugFree(sourceBuff);
            }

            return val;
        }

		/// <summary>
		/// Converts a BCD-Word into an integer.
		/// </summary>
		/// <param name="BCD"></param>
		/// <param name="Dual"></param>
		/// <returns></returns>
		public static int BCD2Int16(Int16 BCD, ref Int16 Dual)
		{
			// Returns an error code when the native library is absent; Dual is then unchanged.
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(Int16* FDual = &Dual)
					{
                        Val = _Native.IAGL_BCD2Int16(BCD, FDual);
					}
				}
			}

			return Val;
		}


		/// <summary>
		/// Converts an integer into a BCD-Word.
		/// </summary>
		/// <param name="Dual"></param>
		/// <param name="BCD"></param>
		/// <returns></returns>
		public static int Int162BCD(Int16 Dual, ref Int16 BCD)
		{
			// Returns an error code when the native library is absent; BCD is then unchanged.
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(Int16* FBCD = &BCD)
					{
                        Val = _Native.IAGL_Int162BCD(Dual, FBCD);
					}
				}
			}

			return Val;
		}


		/// <summary>
		/// Converts a BCD-Doubleword into an integer.
		/// </summary>
		/// <param name="BCD"></param>
		/// <param name="Dual"></param>
		/// <returns></returns>
		public static int BCD2Int32(Int32 BCD, ref Int32 Dual)
		{
			// Returns an error code when the native library is absent.
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(Int32* FDual = &Dual)
					{
                        Val = _Native.IAGL_BCD2Int32(BCD, FDual);
					}
				}
			}

			return Val;
		}


		/// <summary>
		/// Converts an integer into a BCD-Doubleword.
		/// </summary>
		/// <param name="Dual"></param>
		/// <param name="BCD"></param>
		/// <returns></returns>
		public static int Int322BCD(Int32 Dual, ref Int32 BCD)
		{
			// Returns an error code when the native library is absent.
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(Int32* FBCD = &BCD)
					{
                        Val = _Native.IAGL_Int322BCD(Dual, FBCD);
					}
				}
			}

			return Val;
		}


		/// <summary>
		/// On this platform it can be necessary to reinterpretate a 32 bit unsigned integer to a signed integer. So this function
		/// allows calculating a 32 bit integer value to a 32 bit float value without loosing of precision (bit interpretation)
		/// </summary>
		/// <returns>Returns bit interpreted 32 bit float value of a 32 bit unsigned integer</returns>
		public static float LongAsFloat(int Var)
		{
			// Returns 0.0 when the native library is absent.
			float Value = 0;

			if (m_AGLink40_dll_Found)
			{
				Value = _Native.IAGL_LongAsFloat(Var);
			}

			return Value;
		}


		/// <summary>
		/// On this platform it can be necessary to reinterpretate a 32 bit unsigned integer to a signed integer. So this function
		/// allows calculating a float value to a 32 bit unsigned integer without loosing of precision (bit interpretation)
		/// </summary>
		/// <returns>Returns bit interpreted 32 bit unsigned value of a 32 bit float value</returns>
		public static int FloatAsLong(float Var)
		{
			// When the library is absent, this returns the value of AGL40_DYN_DLL_ERROR as the
			// result.
			int Value = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				Value = _Native.IAGL_FloatAsLong(Var);
			}

			return Value;
		}

		/// <summary>
		/// This function converts the Text into a DataRW structure.
		/// </summary>
		/// <param name="Text">Text which could be an address like DB 10 DBB 0 which presents an DB-Byte oder a variable name.
		///  With some variants the operation of is supported.</param>
		/// <param name="RW">As mentioned in the description.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		/// <example>Read 3 bytes and compare them to the "1", write a string and compare it.
		/// <code>
		/// AGL4.DATA_RW40 DataRW;
		/// int Handle, res, i;
		/// 
		/// // Read 3 Bytes and convert the text into a DataRW structure
		/// AGL4.Text2DataRW("DB 1007 DBB 0 3", ref DataRW);
		/// 
		/// res = AGL4.IAGL_ReadDataEx(MyConn, ref DataRW, 5000);
		/// if (res == 0)
		/// {
		///     for (i = 0; i < 3; i++)
		///     {
		///         if (DataRW.B[i] != 1)
		///         {
		///             ... error
		///         }
		///     }
		/// }
		/// 
		/// // Read a string of maximum length of 240 from DB 7 at position 4
		/// AGL4.Text2DataRW("DB 7 DBB 4 240 STR", ref DataRW);
		/// 
		/// // Write a string at position 5
		/// AGL4.Text2DataRW("DB 7 DBB 5 4 STR", ref DataRW);
		/// 
		/// byte[] ztext = new byte[240];
		/// ztext[0] = 255;    // max
		/// ztext[1] = 4;      // real length
		/// ztext[2] = (byte)'A';
		/// ztext[3] = (byte)'B';
		/// ztext[4] = (byte)'C';
		/// ztext[5] = (byte)'D';
		/// 
		/// AGL4.String2Buff(Daten.B, ztext);
		/// res = AGL4.WriteDataEx(Handle, ref DataRW, 5000);
		/// </code>
		/// </example>
		public static int Text2DataRW(string Text, ref DATA_RW40 RW)
		{
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					// Each char is cut to a single byte for the native parser.
					byte[] t = new byte[Text.Length + 1];
					for (int i = 0; i < Text.Length; i++)
					{
						t[i] = (byte)Text[i];
					}

					fixed(byte* FText = t)
					{
						DATA_RW40_  DatRW;
                        // RW is changed only when parsing succeeds.
                        if ((Val =  _Native.IAGL_Text2DataRW(FText, &DatRW)) == 0)
						{
							RW.OpArea = DatRW.OpArea;
							RW.OpType = DatRW.OpType;
							RW.OpAnz = DatRW.OpAnz;
							RW.DBNr = DatRW.DBNr;
							RW.Offset = DatRW.Offset;
							RW.BitNr = DatRW.BitNr;
							RW.Result = DatRW.Result;

							// OpType picks the data array: 0 or 1 gives bytes, 2 gives words, 3
							// gives double words, each with OpAnz elements. Other types leave the
							// arrays untouched.
							switch(RW.OpType)
							{
								case 0:
								case 1:
									RW.B = new byte[RW.OpAnz];
									break;
								case 2:
									RW.W = new UInt16[RW.OpAnz];
									break;
								case 3:
									RW.Value = new UInt32[RW.OpAnz];
									break;
							}
						}
					}
				}
			}

			return Val;
		}

		/// <summary>
		/// Converts a DataRW-structure into a text.
		/// </summary>
		/// <param name="RW"> This structure includes informations about the area, which should be read or written.</param>
		/// <param name="Text">Text.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int DataRW2Text(DATA_RW40 RW, ref string Text)
		{
			int Val = AGL40_DYN_DLL_ERROR;
			DATA_RW40_ DatRW;
            DatRW = new DATA_RW40_();

			if (m_AGLink40_dll_Found)
			{
				DatRW.OpArea = RW.OpArea;
				DatRW.OpType = RW.OpType;
				DatRW.OpAnz = RW.OpAnz;
				DatRW.DBNr = RW.DBNr;
				DatRW.Offset = RW.Offset;
				DatRW.BitNr = RW.BitNr;
				// Result is sent as 0 whatever RW holds.
				DatRW.Result = 0;

				// Fixed 32-byte output for the address text.
				byte[] t = new byte[32];

				unsafe
				{			
					fixed(byte* Ft = t)
					{
                        if ((Val = _Native.IAGL_DataRW2Text(&DatRW, Ft)) == 0)
						{
							StringBuilder sb = new StringBuilder();

							// Zero bytes are dropped and each other byte maps to the char with the
							// same code.
							foreach (byte b in t)
							{
								if(b == 0x00)
									continue;
								if(b == 0)
									continue;
								sb.Append((char)b);
							}
							// Text is changed only on success.
							Text = sb.ToString();
						}
					}
				}
			}

			return Val;
		}

		/// <summary>
		/// This function converts 8 Bytes of an S7-Date and Time field into a SystemTime-Object.
		/// </summary>
		/// <param name="Buff">First element of an array.</param>
		/// <param name="SysTime">Systemtime.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int S7DT2SysTime(ref byte Buff, out System.DateTime SysTime)
		{
            // Stays at tick 0 when the library is absent or the conversion fails.
            SysTime = new DateTime(0);
			int Val 	= AGL40_DYN_DLL_ERROR; 

			if (m_AGLink40_dll_Found)
			{
                SYSTEMTIME STime;
				unsafe
				{
					fixed(byte* FBuff = &Buff)
					{
                        if ((Val = _Native.IAGL_S7DT2SysTime(FBuff, &STime)) == 0)
						{
							// The DateTime constructor throws if the native side returns fields
							// out of range.
							SysTime = new DateTime(STime.wYear, STime.wMonth, STime.wDay, STime.wHour, STime.wMinute, STime.wSecond, STime.wMilliseconds);
						}
					}
				}
			}

			return Val;
		}

		/// <summary>
		/// This function converts a SystemTime object into a dated- and timefield for S7.
		/// <see cref="S7DT2SysTime"/> 
		/// </summary>
		/// <param name="SysTime">Systemtime.</param>
		/// <param name="Buff">First element of an array.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int SysTime2S7DT(System.DateTime SysTime, ref byte Buff)
		{
			int Val = AGL40_DYN_DLL_ERROR;
            SYSTEMTIME sTime;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(byte* FBuff = &Buff)
					{
                        // Each DateTime part is copied field by field into SYSTEMTIME.
                        sTime.wYear = (ushort)SysTime.Year;
						sTime.wMonth = (ushort)SysTime.Month;
						sTime.wDay = (ushort)SysTime.Day;
						sTime.wHour = (ushort)SysTime.Hour;
						sTime.wMinute = (ushort)SysTime.Minute;
						sTime.wSecond = (ushort)SysTime.Second;
						sTime.wMilliseconds = (ushort)SysTime.Millisecond;
						// Uses the DayOfWeek enum value, where Sunday is 0.
						sTime.wDayOfWeek = (ushort)SysTime.DayOfWeek;

                        Val = _Native.IAGL_SysTime2S7DT(&sTime, FBuff);
					}
				}
			}

			return Val;
        }


		/// <summary>
		/// This function converts a TOD-Object into a SysTime-object.
		/// </summary>
		/// <param name="SysTime">Systemtime.</param>
		/// <param name="tod">TOD-Object.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int TOD2SysTime(TOD tod, out System.DateTime SysTime)
		{
			int Val = AGL40_DYN_DLL_ERROR; 
            // Stays at tick 0 on failure.
            SysTime = new DateTime(0);

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
                    SYSTEMTIME STime;
                    if ((Val = _Native.IAGL_TOD2SysTime(&tod, &STime)) == 0)
					{
						// Throws if the returned fields do not form a valid date.
						SysTime = new DateTime(STime.wYear, STime.wMonth, STime.wDay, STime.wHour, STime.wMinute, STime.wSecond, STime.wMilliseconds);
					}
				}
			}

			return Val;
		}


		/// <summary>
		/// This function converts a SystemTime object into a TOD-object.
		/// <see cref="TOD2SysTime"/> 
		/// </summary>
		/// <param name="SysTime">Systemtime.</param>
		/// <param name="tod">TOD-Object.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int SysTime2TOD(System.DateTime SysTime, out TOD tod)
		{
			int Val = AGL40_DYN_DLL_ERROR;
			// tod is default-initialised so the out parameter is set even when the native call is
			// skipped.
			tod = new TOD();
            SYSTEMTIME Stime;

			if (m_AGLink40_dll_Found)
			{
				Stime.wYear = (ushort)SysTime.Year;
				Stime.wMonth = (ushort)SysTime.Month;
				Stime.wDay = (ushort)SysTime.Day;
				Stime.wHour = (ushort)SysTime.Hour;
				Stime.wMinute = (ushort)SysTime.Minute;
				Stime.wSecond = (ushort)SysTime.Second;
				Stime.wMilliseconds = (ushort)SysTime.Millisecond;

				unsafe
				{
					fixed(TOD* Ftod = &tod)
					{
                        Val = _Native.IAGL_SysTime2TOD(&Stime, Ftod);
					}
				}
			}

			return Val;
		}


		/// <summary>
		/// Converts a AGL-Date into a ACON-YMD-Date.
		/// </summary>
		/// <param name="date">Date of ACON-AGL-Format (Day since 1.1.1990).</param>
		/// <param name="year">Year.</param>
		/// <param name="month">Month.</param>
		/// <param name="day">Day</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int S7Date2YMD(UInt16 date, out UInt16 year, out UInt16 month, out UInt16 day)
		{
			int Val = AGL40_DYN_DLL_ERROR; 
			// Zeros remain when the native library is absent.
			year = 0;
			month = 0;
			day = 0;

			if (m_AGLink40_dll_Found)
			{
                Val = _Native.IAGL_S7Date2YMD(date, out year, out month, out day);
			}

			return Val;
		}


		/// <summary>
		/// This function convertes S7-Kilogram values into floating point values.
		/// </summary>
		/// <param name="OutBuff">Floating point values.</param>
		/// <param name="InBuff">S7 integer values.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int Float2KG(UInt16[] OutBuff, float[] InBuff)
		{
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(UInt16* FOutBuff = OutBuff)
					{
						fixed(Single* FInBuff = InBuff)
						{
                            // The count comes from InBuff; OutBuff must hold one word per float.
                            Val = _Native.IAGL_Float2KG(FOutBuff, FInBuff, InBuff.Length);
						}
					}
				}
			}

			return Val;
		}

		/// <summary>
		/// This function convertes S7-Kilogram values into floating point values.
		/// </summary>
		/// <param name="InBuff">S7 integer values.</param>
		/// <param name="OutBuff">Floating point values.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int KG2Float(Single[] OutBuff, UInt16[] InBuff)
		{
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(Single* FOutBuff = OutBuff)
					{
						fixed(UInt16* FInBuff = InBuff)
						{
                            // The count comes from OutBuff; InBuff must hold one word per float.
                            Val = _Native.IAGL_KG2Float(FOutBuff, FInBuff, OutBuff.Length);
						}
					}
				}
			}

			return Val;
		}


		/// <summary>
		/// This function converte S7-KG-Double-Words in floating point numbers. Each float value corresponds to 4 Bytes in the S7 memory. First comes an 
		/// integer part containing the mantissa without sign followed by five decimal digits. The sign is stored in the MSB of the integer part.
		/// e.g. 123.45678 will be stored as 0x0000BC DE E4BE, -123.45678 would be 0x1000BC DE E4BE
		/// </summary>
		/// <param name="KG">S7 pointer to Words with 32 decimal digits.</param>
		/// <param name="Float">Pointer to a cache to save the floating point values.</param>
		/// <param name="AnzFloats">Number of floating point values.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int Float2DWKG(UInt32[] KG, Single[] Float, int AnzFloats)
		{
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(UInt32* FKG = KG)
					{
						fixed(Single* FFloat = Float)
						{
                            // AnzFloats is trusted as is; both arrays must hold at least that many
                            // elements.
                            Val = _Native.IAGL_Float2DWKG(FKG, FFloat, AnzFloats);
						}
					}
				}
			}

			return Val;
		}

		/// <summary>
		/// This function convertes S7-KG-Double-Words in floating point numbers. Each long word corresponds to 4 Bytes in the S7 memory. 
		/// First comes an integer part containing the mantissa, five digits behind the decimal separator and then an integer part containing the
		/// sign in the MSB. -123.45678 would be 0xFFFFBC DE E4BE.
		/// </summary>
		/// <param name="Float">Floating point values.</param>
		/// <param name="KG">S7 pointer to long words with 32 decimal digits.</param>
		/// <param name="AnzFloats">Number of floating point values.</param>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int DWKG2Float(Single[] Float, UInt32[] KG, int AnzFloats)
		{
			int Val = AGL40_DYN_DLL_ERROR;

			if (m_AGLink40_dll_Found)
			{
				unsafe
				{
					fixed(Single* FFloat = Float)
					{
						fixed(UInt32* FKG = KG)
						{
                            // Both arrays must hold at least AnzFloats elements.
                            Val = _Native.IAGL_DWKG2Float(FFloat, FKG, AnzFloats);
						}
					}
				}
			}

			return Val;
		}

		/// <summary>
		/// Initializes the openssl libraries and the ssl context. This function is internally called by AGLinkLogon.
		/// </summary>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int SSL_Init()
		{
			int Val = 0;

			// Called even without the library-found check used by the converters.
			Val = _Native.IAGL_SSL_Init();

			return Val;
		}

		/// <summary>
		/// Some Linux operating systems don't find all of the required libraries automatically. 
		/// Use this function for this special case to determine the library path manually.
		/// </summary>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int SSL_SetLibraryPath(string LibraryPath)
		{
			int Val = 0;
            // Passed as a null-terminated byte string in the platform default encoding.
            byte[] dBuff = Melrelio.AGLink.Converter.ToNullTerminatedByteArray(LibraryPath, MultiPlatformEncoding.Default);
            // Stays pinned until the native call returns, then is freed.
            System.Runtime.InteropServices.GCHandle sourceBuff = NativeMemoryFunctions.DebugAlloc(dBuff, System.Runtime.InteropServices.GCHandleType.Pinned);
            Val = _Native.IAGL_SSL_SetLibraryPath(sourceBuff.AddrOfPinnedObject());
            NativeMemoryFunctions.DebugFree(sourceBuff);
			return Val;
		}

		/// <summary>
		/// Some Linux operating systems don't find all of the required libraries automatically. 
		/// Use this function for this special case to determine the library path manually.
		/// </summary>
		/// <returns>0: no error; Non ZERO: See "Return Values"</returns>
		public static int SSL_SetLibraryPathEx(string LibraryBasePath, string LibraryNameLibcrypto, string LibraryNameLibSSL)
		{
			int Val = 0;
            // Each path is encoded as its own null-terminated buffer.
            byte[] dBuff1 = Melrelio.AGLink.Converter.ToNullTerminatedByteArray(LibraryBasePath, MultiPlatformEncoding.Default);
            byte[] dBuff2 = Melrelio.AGLink.Converter.ToNullTerminatedByteArray(LibraryNameLibcrypto, MultiPlatformEncoding.Default);
            byte[] dBuff3 = Melrelio.AGLink.Converter.ToNullTerminatedByteArray(LibraryNameLibSSL, MultiPlatformEncoding.Default);
            // All three buffers stay pinned during the single native call.
            System.Runtime.InteropServices.GCHandle sourceBuff1 = NativeMemoryFunctions.DebugAlloc(dBuff1, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle sourceBuff2 = NativeMemoryFunctions.DebugAlloc(dBuff2, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle sourceBuff3 = NativeMemoryFunctions.DebugAlloc(dBuff3, System.Runtime.InteropServices.GCHandleType.Pinned);

            Val = _Native.IAGL_SSL_SetLibraryPathEx(sourceBuff1.AddrOfPinnedObject(), sourceBuff2.AddrOfPinnedObject(), sourceBuff3.AddrOfPinnedObject());

            // Each handle is freed only while it still has a target.
            if (sourceBuff1.Target != null)
                NativeMemoryFunctions.DebugFree(sourceBuff1);
            if (sourceBuff2.Target != null)
                NativeMemoryFunctions.DebugFree(sourceBuff2);
            if (sourceBuff3.Target != null)
                NativeMemoryFunctions.DebugFree(sourceBuff3);
			return Val;
		}
	}


}
