#region

using System;
using System.Runtime.InteropServices;
using System.Text;
using static Melrelio.AGLink.AGL4;

#endregion


namespace Melrelio.AGLink
{
	/// <summary>
	/// Stateless helpers that translate the library's managed types to and from the flat layouts
	/// the native driver reads and writes. Methods that allocate native memory leave freeing it to
	/// the caller.
	/// </summary>
	internal static class Converter
	{
		/// <summary>
		/// Chooses between the two SymbolicRW layouts. It returns false here, so every caller takes
		/// the 32-bit "long" path and the 64-bit helpers are not reached.
		/// </summary>
		public static bool NativePlattformNeedsA64BitLong()
		{
			return false;
		}
		

		/// <summary>
		/// Builds a native-layout copy of the request array and pins it, so the driver can be
		/// handed one stable address. The caller owns the returned handle and must pass it to
		/// FromGcHandle (or free it) once the call completes.
		/// </summary>
		public static GCHandle ToGcHandle(SymbolicRW[] buffer)
		{
			if (NativePlattformNeedsA64BitLong())
				return ToGcHandleWith64BitLong(buffer);

			// The layout must match the one FromGcHandle casts back to. If the platform check
			// changed between the two calls, the cast in FromGcHandle would fail.
			return ToGcHandleWith32BitLong(buffer);

		}

		private static GCHandle ToGcHandleWith64BitLong(SymbolicRW[] buffer)
		{
			SymbolicRw64BitLong_[] netValue = new SymbolicRw64BitLong_[buffer.Length];
			for(int i = 0; i < buffer.Length; i++)
			{
				SymbolicRW rw = buffer[i];
				// Each element is converted by value into the native struct. What that struct does
				// with Buffer is decided by its own constructor.
				netValue[i] = new SymbolicRw64BitLong_(rw.AccessHandle, rw.Buffer, rw.BufferLen);
			}
			// The array is pinned rather than copied, so the garbage collector cannot move it
			// while native code holds the pointer.
			GCHandle gcRWStu = NativeMemoryFunctions.DebugAlloc(netValue, GCHandleType.Pinned);
			return gcRWStu;
		}

		private static GCHandle ToGcHandleWith32BitLong(SymbolicRW[] buffer)
		{
			SymbolicRw32BitLong_[] netValue = new SymbolicRw32BitLong_[buffer.Length];
			for(int i = 0; i < buffer.Length; i++)
			{
				SymbolicRW rw = buffer[i];
				netValue[i] = new SymbolicRw32BitLong_(rw.AccessHandle, rw.Buffer, rw.BufferLen);
			}
			GCHandle gcRWStu = NativeMemoryFunctions.DebugAlloc(netValue, GCHandleType.Pinned);
			return gcRWStu;
		}

		/// <summary>
		/// Copies the driver's results back into the caller's array. With freeMemory set, each
		/// element's native resources are also released, so call this only once per handle with
		/// freeMemory true.
		/// </summary>
		public static void FromGcHandle(GCHandle handle, SymbolicRW[] managed, bool freeMemory)
		{
			if (NativePlattformNeedsA64BitLong())
			{
				FromGcHandle64BitLong(handle, managed, freeMemory);
				return;
			}

			FromGcHandle32BitLong(handle, managed, freeMemory);
		}

		private static void FromGcHandle64BitLong(GCHandle handle, SymbolicRW[] managed, bool freeMemory)
		{
			// The target is the same array that ToGcHandle pinned, so results written by the
			// driver are read from here directly.
			SymbolicRw64BitLong_[] netValue = (SymbolicRw64BitLong_[])handle.Target;
			// Both arrays must have the same length. Otherwise elements would be left unconverted,
			// or read past the end of the pinned array.
			if (managed.Length != netValue.Length)
				throw new ArgumentException("Length of managed field does not equal to unmanaged field");
			for(int i = 0; i < netValue.Length; i++)
			{
				// Results are copied before Free, because Free may release memory the conversion
				// still reads.
				netValue[i].ToSymbolicRw(ref managed[i]);
				if (freeMemory)
					netValue[i].Free();
			}
		}

		private static void FromGcHandle32BitLong(GCHandle handle, SymbolicRW[] managed, bool freeMemory)
		{
			// The cast must match the layout chosen in ToGcHandle, which here is always the 32-bit
			// one.
			SymbolicRw32BitLong_[] netValue = (SymbolicRw32BitLong_[])handle.Target;
			// Both arrays must have the same length. Otherwise elements would be left unconverted,
			// or read past the end of the pinned array.
			if (managed.Length != netValue.Length)
				throw new ArgumentException("Length of managed field does not equal to unmanaged field");
			for(int i = 0; i < netValue.Length; i++)
			{
				// Results are copied before Free, because Free may release memory the conversion
				// still reads.
				netValue[i].ToSymbolicRw(ref managed[i]);
				if (freeMemory)
					netValue[i].Free();
			}
		}

		/// <summary>
		/// Converts the first count elements only. managedfield, unmanagedfield and typecodes must
		/// each hold at least count entries. The type codes are the ones ToUnmanagedDataRWField
		/// recorded, because DB_03 cannot tell integer from float data on its own.
		/// </summary>
		public static void ToManagedDataRWField(DATA_RW40[] managedfield, DATA_RW40_[] unmanagedfield, bool isex, int count, System.TypeCode[] typecodes)
		{
		    for (int i = 0; i < count; i++)
		    {
		        managedfield[i] = Converter.ToManagedDataRw(unmanagedfield[i], isex, typecodes[i]);
		    }
		}

        /// <summary>
        /// Rebuilds a managed request from a native one. With isex, the values are read from the
        /// native buffer Buff (OpAnz elements). Without it, only the single inline value is
        /// available, so only index 0 of the new array is filled.
        /// </summary>
        public static DATA_RW40 ToManagedDataRw(DATA_RW40_ unmanagedDatarw, bool isex, System.TypeCode optype)
        {
            DATA_RW40 datarw = new DATA_RW40();

            // Byte-sized operand types use the B array, one byte per element. For example, OpAnz 4
            // gives a 4-element byte array.
            if (unmanagedDatarw.OpType == (int)Data_opType.DB_00 || unmanagedDatarw.OpType == (int)Data_opType.DB_01)
            {
                // The array is sized by OpAnz even without isex, so elements 1 and up stay zero in
                // that case.
                datarw.B = new byte[unmanagedDatarw.OpAnz];
                if (isex)
                {
                    // Buff must point to at least OpAnz bytes here.
                    Marshal.Copy(unmanagedDatarw.Buff, datarw.B, 0, (Int32)unmanagedDatarw.OpAnz);	// Pointer auf Buffer
                }
                else
                {
                    datarw.B[0] = unmanagedDatarw.B;
                }
            }
            else
                if (unmanagedDatarw.OpType == (int)Data_opType.DB_02 || unmanagedDatarw.OpType == (int)Data_opType.DB_04
                    || unmanagedDatarw.OpType == (int)Data_opType.DB_05 || unmanagedDatarw.OpType == (int)Data_opType.DB_06
                    || unmanagedDatarw.OpType == (int)Data_opType.DB_07 || unmanagedDatarw.OpType == (int)Data_opType.DB_08)
            {
                // These word-sized operand types share the 16-bit W array.
                datarw.W = new UInt16[unmanagedDatarw.OpAnz];
                if (isex)
                {
                    // Marshal.Copy has no UInt16 overload, so the values are read as Int16 and
                    // reinterpreted. For example, the stored bits 0xFFFF read as -1 and come back
                    // as 65535.
                    Int16[] db2br =  new Int16[unmanagedDatarw.OpAnz];
                    // Copies OpAnz elements of 2 bytes each, so Buff must hold OpAnz * 2 bytes.
                    Marshal.Copy(unmanagedDatarw.Buff, db2br, 0, (Int32)unmanagedDatarw.OpAnz);		// Pointer auf Buffer
                    for (int i=0; i<unmanagedDatarw.OpAnz; i++)
                    {
                        // This unchecked cast keeps the bit pattern; it does not clamp negative
                        // values.
                        datarw.W[i] = (UInt16)db2br[i];
                    }
                }
                else
                {
                    datarw.W[0] = unmanagedDatarw.W;
                }
            }

            else
                if (unmanagedDatarw.OpType == (int)Data_opType.DB_03)
            {
                
                    // DB_03 holds 32-bit data whose meaning comes only from the recorded type
                    // code. UInt32 fills Value and Single fills fValue. Any other code, including
                    // Empty, leaves both arrays null.
                    if (optype == System.TypeCode.UInt32)
                    {
                        datarw.Value = new UInt32[unmanagedDatarw.OpAnz];
                        if (isex)
                        {
                            // Int32 is read and reinterpreted, because Marshal.Copy has no UInt32
                            // overload. Buff must hold OpAnz * 4 bytes.
                            Int32[] temp = new Int32[unmanagedDatarw.OpAnz];
                            Marshal.Copy(unmanagedDatarw.Buff, temp, 0, (Int32)unmanagedDatarw.OpAnz);		// Pointer auf Buffer
                            for (int i = 0; i < unmanagedDatarw.OpAnz; i++)
                            {
                                datarw.Value[i] = (UInt32)temp[i];
                            }
                        }
                        else
                        {
                            datarw.Value[0] = unmanagedDatarw.Value;
                        }
                    }
                    else if (optype == System.TypeCode.Single)
                    {
                        datarw.fValue = new Single[unmanagedDatarw.OpAnz];

                        if (isex)
                        {
                            // Floats are copied directly, since Marshal.Copy supports Single
                            // arrays.
                            Marshal.Copy(unmanagedDatarw.Buff, datarw.fValue, 0, (Int32)unmanagedDatarw.OpAnz);		// Pointer auf Buffer
                        }
                        else
                        {
                            datarw.fValue[0] = unmanagedDatarw.fValue;
                        }
                    }
            }

            // The header fields are copied for every operand type, including types not matched
            // above, which come back with no value arrays.
            datarw.OpArea = unmanagedDatarw.OpArea;
            datarw.OpType = unmanagedDatarw.OpType;
            datarw.OpAnz = unmanagedDatarw.OpAnz;
            datarw.DBNr = unmanagedDatarw.DBNr;
            datarw.Offset = unmanagedDatarw.Offset;
            datarw.BitNr = unmanagedDatarw.BitNr;
            datarw.Result = unmanagedDatarw.Result;

            return datarw;
        }

        /// <summary>
        /// The function converts a managed DATA_RW field to a unmanaged DATA_RW field
        /// Also, the function returns an array which contains the type codes of the 
        /// values of the data field
        /// </summary>
        /// <param name="managedfield">Managed, allocated array of DATA_RW structures.
        /// The size of the array must correspond with the size of the unmanaged DATA_RW pointer</param>
        /// <param name="isex">The parameter defines if the function must use a pointer for the values</param>
        /// <param name="typecodes">Returns the values of the data field</param>
        /// <returns>Unmanaged DATA_RW pointer. If the managed struct DATA_RW is damaged, the function returns null</returns>
        public static DATA_RW40_[] ToUnmanagedDataRWField(DATA_RW40[] managedfield, bool isex, int count, ref System.TypeCode[] typecodes)
        {
            // Returns null as soon as any element fails the integrity check. Type codes already
            // written for earlier elements stay in typecodes.
            DATA_RW40_[] unmanageddatarw = new DATA_RW40_[count];

            for (int i = 0; i < count; i++)
            {

                // Checked before conversion, because ToUnManagedDataRw indexes B, W, Value and
                // fValue without its own bounds checks.
                if (!Converter.CheckManagedDataRwIntegrity(managedfield[i]))
                {
                    return null;
                }
                // Value wins over fValue when both are set. This mirrors the branch order in
                // ToUnManagedDataRw's pointer path and gives the code ToManagedDataRw needs to
                // read the data back.
                if (managedfield[i].Value != null)
                {
                    typecodes[i] = System.TypeCode.UInt32;
                }
                else if (managedfield[i].fValue != null)
                {
                    typecodes[i] = System.TypeCode.Single;
                }
                else
                {
                    // Empty marks an element that carries no 32-bit data. Reading it back as DB_03
                    // would leave both arrays null.
                    typecodes[i] = System.TypeCode.Empty;
                }
                // With isex, each element receives a buffer from
                // NativeMemoryFunctions.AllocHGlobal that the caller must release.
                unmanageddatarw[i] = Converter.ToUnManagedDataRw(managedfield[i], isex);
            }

            return unmanageddatarw;
        }

        /// <summary>
        /// This in-place variant throws instead of returning null. Elements converted before the
        /// failing one have already allocated native buffers when isex is set. unmanagedfield and
        /// typecodes must be at least as long as managedfield.
        /// </summary>
        public static void ToUnmanagedDataRWField(DATA_RW40_[] unmanagedfield, DATA_RW40[] managedfield, bool isex, ref System.TypeCode[] typecodes)
        {
            for (int i = 0; i < managedfield.Length; i++)
            {
                if (!Converter.CheckManagedDataRwIntegrity(managedfield[i]))
                {
                    throw(new Exception("Struktur ist ungültig!"));
                }
                if (managedfield[i].Value != null)
                {
                    typecodes[i] = System.TypeCode.UInt32;
                }
                else if (managedfield[i].fValue != null)
                {
                    typecodes[i] = System.TypeCode.Single;
                }
                else
                {
                    typecodes[i] = System.TypeCode.Empty;
                }
                unmanagedfield[i] = Converter.ToUnManagedDataRw(managedfield[i], isex);
            }

        }

        /// <summary>
        /// Builds the native request. With isex, a native buffer sized for OpAnz elements is
        /// allocated and filled. Without it, only element 0 is stored inline. The caller owns any
        /// buffer allocated here.
        /// </summary>
        public static DATA_RW40_ ToUnManagedDataRw(DATA_RW40 managedDatarw, bool isex)
        {
            DATA_RW40_ unmanageddatarw = new DATA_RW40_();

            if (managedDatarw.OpType == (int)Data_opType.DB_00 || managedDatarw.OpType == (int)Data_opType.DB_01)
            {
                if (isex)
                {
                    // One byte per element, so OpAnz bytes.
                    unmanageddatarw.Buff = NativeMemoryFunctions.AllocHGlobal((int)managedDatarw.OpAnz);
                    Marshal.Copy(managedDatarw.B, 0, unmanageddatarw.Buff, (Int32)managedDatarw.OpAnz);
                }
                else
                {
                    // Without isex, only the first byte is sent; the rest of B is ignored.
                    unmanageddatarw.B = managedDatarw.B[0];
                }
            }
            else
                if (managedDatarw.OpType == (int)Data_opType.DB_02 || managedDatarw.OpType == (int)Data_opType.DB_04
                    || managedDatarw.OpType == (int)Data_opType.DB_05 || managedDatarw.OpType == (int)Data_opType.DB_06
                    || managedDatarw.OpType == (int)Data_opType.DB_07 || managedDatarw.OpType == (int)Data_opType.DB_08)
            {
                if (isex)
                {
                    // Two bytes per element. For example, OpAnz 10 allocates 20 bytes.
                    unmanageddatarw.Buff = NativeMemoryFunctions.AllocHGlobal((int)managedDatarw.OpAnz * 2);
                    // The temporary array is sized from W.Length, but only OpAnz elements are
                    // copied. The integrity check guarantees W.Length >= OpAnz.
                    Int16[] db2br = new Int16[managedDatarw.W.Length];
                    for(int i=0; i<db2br.Length; i++)
                    {
                        // This unchecked cast keeps the bit pattern, so 65535 is stored as -1 and
                        // reads back as 65535.
                        db2br[i] = (Int16)managedDatarw.W[i];
                    }
                    Marshal.Copy(db2br, 0, unmanageddatarw.Buff, (Int32)managedDatarw.OpAnz);
                }
                else
                {
                    unmanageddatarw.W = managedDatarw.W[0];
                }
            }
                else if (managedDatarw.OpType == (int)Data_opType.DB_03)
            {
                
                    if (isex)
                    {
                        // Four bytes per element, for either integer or float data.
                        unmanageddatarw.Buff = NativeMemoryFunctions.AllocHGlobal((int)managedDatarw.OpAnz * 4);
                        // Value is checked first, matching the type code recorded for the
                        // read-back. If both are null, the buffer is allocated but left unfilled.
                        if (managedDatarw.Value != null)
                        {
                            Int32[] db2br = new Int32[managedDatarw.Value.Length];
                            for (int i = 0; i < db2br.Length; i++)
                            {
                                db2br[i] = (Int32)managedDatarw.Value[i];
                            }
                            Marshal.Copy(db2br, 0, unmanageddatarw.Buff, (Int32)managedDatarw.OpAnz);
                        }
                        else if (managedDatarw.fValue != null)
                        {
                            Marshal.Copy(managedDatarw.fValue, 0, unmanageddatarw.Buff, (Int32)managedDatarw.OpAnz);
                        }
                    }
                    else
                    {
                        // The inline path checks fValue before Value, the reverse of the buffer
                        // path. If a caller sets both, the inline value will not match the
                        // recorded UInt32 type code.
                        if (managedDatarw.fValue != null)
                        {
                            unmanageddatarw.fValue = managedDatarw.fValue[0];
                        }
                        else if (managedDatarw.Value != null)
                        {
                            unmanageddatarw.Value = managedDatarw.Value[0];
                        }
                    }
                
            }

            // The header is copied last, so it is set even for operand types that have no value
            // branch.
            unmanageddatarw.OpArea = managedDatarw.OpArea;
            unmanageddatarw.OpType = managedDatarw.OpType;
            unmanageddatarw.OpAnz = managedDatarw.OpAnz;
            unmanageddatarw.DBNr = managedDatarw.DBNr;
            unmanageddatarw.Offset = managedDatarw.Offset;
            unmanageddatarw.BitNr = managedDatarw.BitNr;
            unmanageddatarw.Result = managedDatarw.Result;

            return unmanageddatarw;
        }

        /// <summary>
        /// Rules for a convertible request: byte types need B with at least OpAnz entries, OpAnz
        /// must be nonzero, word types need W with at least OpAnz entries, and DB_03 needs Value or
        /// fValue, with any non-null one holding at least OpAnz entries.
        /// </summary>
        public static bool CheckManagedDataRwIntegrity(DATA_RW40 datarw)
        {
            bool valid = true;
            // The byte-array check runs before the OpAnz test, so a null B fails even when OpAnz
            // is zero.
            if ((datarw.OpType == (int)Data_opType.DB_00) || (datarw.OpType == (int)Data_opType.DB_01))
            {
                if (datarw.B == null || datarw.B.Length < datarw.OpAnz)
                {
                    valid = false;
                    return valid;
                }
            }
            // A zero count is always rejected. Converting it would allocate zero-length buffers,
            // and the inline path would index element 0 of an empty array.
            if (datarw.OpAnz == 0)
            {
                valid = false;
            }
            else
            {
                if ((datarw.OpType == (int)Data_opType.DB_02) || (datarw.OpType == (int)Data_opType.DB_04)
                    || (datarw.OpType == (int)Data_opType.DB_05) || (datarw.OpType == (int)Data_opType.DB_06)
                    || (datarw.OpType == (int)Data_opType.DB_07) || (datarw.OpType == (int)Data_opType.DB_08))
                {
                    if (datarw.W == null || datarw.W.Length < datarw.OpAnz)
                    {
                        valid = false;
                        return valid;
                    }
                }
                if (datarw.OpType == (int)Data_opType.DB_03)
                {
                    if (datarw.Value == null && datarw.fValue == null)
                    {
                        valid = false;
                    }
                    else if (datarw.Value != null && datarw.Value.Length < datarw.OpAnz
                         || datarw.fValue != null && datarw.fValue.Length < datarw.OpAnz)
                    {
                        valid = false;
                    }
                }
            }
            return valid;
        }

        #region DataRW40_DRIVE

        /// <summary>
        /// Converts a DataRW40_DRIVE_ array to a DataRW4_DRIVE array.
        /// </summary>
        /// <param name="managedfield">The DataRW40_DRIVE array which is to write</param>
        /// <param name="unmanagedfield">The DataRW40_DRIVE_ array which is to convert</param>
        /// <param name="isex">If the values are stored behind a pointer</param>
        /// <param name="count">The size of the array</param>
        /// <param name="typecodes">The type codes of the values</param>
        public static void ToManagedDataRWDriveField(DATA_RW40_DRIVE[] managedfield, DATA_RW40_DRIVE_[] unmanagedfield, bool isex, int count, System.TypeCode[] typecodes)
        {
            // Converts the first count elements only. Every array must hold at least count
            // entries, and the type codes come from the earlier ToUnmanagedDataRWDriveField call.
            for (int i = 0; i < count; i++)
            {
                managedfield[i] = Converter.ToManagedDataRwDrive(unmanagedfield[i], isex, typecodes[i]);
            }
        }

        /// <summary>
        /// Converts the content of the DATA_RW40_DRIVE_ structure to a DATA_RW_DRIVE structure
        /// </summary>
        /// <param name="unmanagedDatarw">The unmanaged DATA_RW40_DRIVE_ structure</param>
        /// <param name="isex">If the values of the DATA_RW40_DRIVE_ strucure are stored behind a pointer</param>
        /// <param name="optype">The typecode of the value field</param>
        /// <returns>managed DATA_RW_DRIVE structure</returns>
        public static DATA_RW40_DRIVE ToManagedDataRwDrive(DATA_RW40_DRIVE_ unmanagedDatarw, bool isex, System.TypeCode optype)
        {

            DATA_RW40_DRIVE datarw = new DATA_RW40_DRIVE();

            // DB_01 to DB_03 are byte-sized and use B.
            if (unmanagedDatarw.OpType == (int)DriveOpType.DB_01 || unmanagedDatarw.OpType == (int)DriveOpType.DB_02
                || unmanagedDatarw.OpType == (int)DriveOpType.DB_03)
            {
                datarw.B = new byte[unmanagedDatarw.OpAnz];
                if (isex)
                {
                    Marshal.Copy(unmanagedDatarw.Buff, datarw.B, 0, (Int32)unmanagedDatarw.OpAnz);	// Pointer auf Buffer
                }
                else
                {
                    datarw.B[0] = unmanagedDatarw.B;
                }
            }
            else
                if (unmanagedDatarw.OpType == (int)DriveOpType.DB_04 || unmanagedDatarw.OpType == (int)DriveOpType.DB_05)
            {
                datarw.W = new UInt16[unmanagedDatarw.OpAnz];
                if (isex)
                {
                    // The values are read as Int16 and reinterpreted as UInt16. Buff must hold
                    // OpAnz * 2 bytes.
                    Int16[] db2br = new Int16[unmanagedDatarw.OpAnz];
                    Marshal.Copy(unmanagedDatarw.Buff, db2br, 0, (Int32)unmanagedDatarw.OpAnz);		// Pointer auf Buffer
                    for (int i = 0; i < unmanagedDatarw.OpAnz; i++)
                    {
                        datarw.W[i] = (UInt16)db2br[i];
                    }
                }
                else
                {
                    datarw.W[0] = unmanagedDatarw.W;
                }
            }

            else
                if (unmanagedDatarw.OpType == (int)DriveOpType.DB_06 || unmanagedDatarw.OpType == (int)DriveOpType.DB_07)
            {

                datarw.Value = new UInt32[unmanagedDatarw.OpAnz];
                if (isex)
                {
                    // The values are read as Int32 and reinterpreted as UInt32. Buff must hold
                    // OpAnz * 4 bytes.
                    Int32[] db2br = new Int32[unmanagedDatarw.OpAnz];
                    Marshal.Copy(unmanagedDatarw.Buff, db2br, 0, (Int32)unmanagedDatarw.OpAnz);		// Pointer auf Buffer
                    for (int i = 0; i < unmanagedDatarw.OpAnz; i++)
                    {
                        datarw.Value[i] = (UInt32)db2br[i];
                    }
                }
                else
                {
                    datarw.Value[0] = unmanagedDatarw.Value;
                }
            }
            else if (unmanagedDatarw.OpType == (int)DriveOpType.DB_08)
            {
                datarw.fValue = new Single[unmanagedDatarw.OpAnz];

                if (isex)
                {
                    Marshal.Copy(unmanagedDatarw.Buff, datarw.fValue, 0, (Int32)unmanagedDatarw.OpAnz);		// Pointer auf Buffer
                }
                else
                {
                    datarw.fValue[0] = unmanagedDatarw.fValue;
                }
            }


            datarw.OpType = unmanagedDatarw.OpType;
            datarw.OpAnz = unmanagedDatarw.OpAnz;
            datarw.Dev = unmanagedDatarw.Dev;
            // The native field is named ParamNum while the managed one is ParaNum; both hold the
            // same value.
            datarw.ParaNum = unmanagedDatarw.ParamNum;
            datarw.ParaInd = unmanagedDatarw.ParaInd;
            datarw.Result = unmanagedDatarw.Result;

            return datarw;
        }

        /// <summary>
        /// The function converts a managed DATA_RW field to a unmanaged DATA_RW field
        /// Also, the function returns an array which contains the type codes of the 
        /// values of the data field
        /// </summary>
        /// <param name="managedfield">Managed, allocated array of DATA_RW_DRIVE structures.
        /// The size of the array must correspond with the size of the unmanaged DATA_RW pointer</param>
        /// <param name="isex">The parameter defines if the function must use a pointer for the values</param>
        /// <param name="typecodes">Returns the values of the data field</param>
        /// <returns>Unmanaged DATA_RW_DRIVE pointer. If the managed struct DATA_RW_DRIVE is damaged, the function returns null</returns>
        public static DATA_RW40_DRIVE_[] ToUnmanagedDataRWDriveField(DATA_RW40_DRIVE[] managedfield, bool isex, int count, ref System.TypeCode[] typecodes)
        {
            // Returns null on the first element that fails the check. typecodes must hold at least
            // count entries.
            DATA_RW40_DRIVE_[] unmanageddatarw = new DATA_RW40_DRIVE_[count];

            for (int i = 0; i < count; i++)
            {

                if (!Converter.CheckManagedDataRwDriveIntegrity(managedfield[i]))
                {
                    return null;
                }
                // The type code is recorded for symmetry with the non-drive path. The drive
                // read-back chooses the value kind from OpType instead.
                if (managedfield[i].Value != null)
                {
                    typecodes[i] = System.TypeCode.UInt32;
                }
                else if (managedfield[i].fValue != null)
                {
                    typecodes[i] = System.TypeCode.Single;
                }
                else
                {
                    typecodes[i] = System.TypeCode.Empty;
                }
                // With isex, each converted element owns a native buffer that the caller must
                // free.
                unmanageddatarw[i] = Converter.ToUnManagedDataRwDrive(managedfield[i], isex);
            }

            return unmanageddatarw;
        }

        /// <summary>
        /// This variant throws on the first invalid element. With isex, buffers allocated for the
        /// elements before it have already been created.
        /// </summary>
        public static void ToUnmanagedDataRWDriveField(DATA_RW40_DRIVE_[] unmanagedfield, DATA_RW40_DRIVE[] managedfield, bool isex, ref System.TypeCode[] typecodes)
        {
            for (int i = 0; i < managedfield.Length; i++)
            {
                if (!Converter.CheckManagedDataRwDriveIntegrity(managedfield[i]))
                {
                    throw (new Exception("Struktur ist ungültig!"));
                }
                if (managedfield[i].Value != null)
                {
                    typecodes[i] = System.TypeCode.UInt32;
                }
                else if (managedfield[i].fValue != null)
                {
                    typecodes[i] = System.TypeCode.Single;
                }
                else
                {
                    typecodes[i] = System.TypeCode.Empty;
                }
                unmanagedfield[i] = Converter.ToUnManagedDataRwDrive(managedfield[i], isex);
            }

        }

        /// <summary>
        /// Same allocation rules as ToUnManagedDataRw. Here, though, the array used is fixed by the
        /// drive operand type instead of by which array is non-null.
        /// </summary>
        public static DATA_RW40_DRIVE_ ToUnManagedDataRwDrive(DATA_RW40_DRIVE managedDatarw, bool isex)
        {
            DATA_RW40_DRIVE_ unmanageddatarw = new DATA_RW40_DRIVE_();



            if (managedDatarw.OpType == (int)DriveOpType.DB_01 || managedDatarw.OpType == (int)DriveOpType.DB_02
                || managedDatarw.OpType == (int)DriveOpType.DB_03)
            {
                if (isex)
                {
                    unmanageddatarw.Buff = NativeMemoryFunctions.AllocHGlobal((int)managedDatarw.OpAnz);
                    Marshal.Copy(managedDatarw.B, 0, unmanageddatarw.Buff, (Int32)managedDatarw.OpAnz);
                }
                else
                {
                    unmanageddatarw.B = managedDatarw.B[0];
                }
            }
            else
                if (managedDatarw.OpType == (int)DriveOpType.DB_04 || managedDatarw.OpType == (int)DriveOpType.DB_05)
            {
                if (isex)
                {
                    // Two bytes per element.
                    unmanageddatarw.Buff = NativeMemoryFunctions.AllocHGlobal((int)managedDatarw.OpAnz * 2);
                    Int16[] db2br = new Int16[managedDatarw.W.Length];
                    for (int i = 0; i < db2br.Length; i++)
                    {
                        // This unchecked cast keeps the bit pattern of values above 32767.
                        db2br[i] = (Int16)managedDatarw.W[i];
                    }
                    Marshal.Copy(db2br, 0, unmanageddatarw.Buff, (Int32)managedDatarw.OpAnz);
                }
                else
                {
                    unmanageddatarw.W = managedDatarw.W[0];
                }
            }
            else if (managedDatarw.OpType == (int)DriveOpType.DB_06 || managedDatarw.OpType == (int)DriveOpType.DB_07)
            {

                if (isex)
                {
                    // Four bytes per element.
                    unmanageddatarw.Buff = NativeMemoryFunctions.AllocHGlobal((int)managedDatarw.OpAnz * 4);
                    Int32[] db2br = new Int32[managedDatarw.Value.Length];
                    for (int i = 0; i < db2br.Length; i++)
                    {
                        // This unchecked cast keeps the bit pattern of values above
                        // Int32.MaxValue.
                        db2br[i] = (Int32)managedDatarw.Value[i];
                    }
                    Marshal.Copy(db2br, 0, unmanageddatarw.Buff, (Int32)managedDatarw.OpAnz);
                }
                else
                {
                    unmanageddatarw.Value = managedDatarw.Value[0];
                }
            }
            else if (managedDatarw.OpType == (int)DriveOpType.DB_08)
            {


                if (isex)
                {
                    // Four bytes per float element.
                    unmanageddatarw.Buff = NativeMemoryFunctions.AllocHGlobal((int)managedDatarw.OpAnz * 4);
                    Marshal.Copy(managedDatarw.fValue, 0, unmanageddatarw.Buff, (Int32)managedDatarw.OpAnz);
                }
                else
                {
                    unmanageddatarw.fValue = managedDatarw.fValue[0];
                }
            }

            unmanageddatarw.OpType = managedDatarw.OpType;
            unmanageddatarw.OpAnz = managedDatarw.OpAnz;
            unmanageddatarw.Dev = managedDatarw.Dev;
            // The same value is copied into a field with a different name on the native side.
            unmanageddatarw.ParamNum = managedDatarw.ParaNum;
            unmanageddatarw.ParaInd = managedDatarw.ParaInd;
            unmanageddatarw.Result = managedDatarw.Result;

            return unmanageddatarw;
        }

        /// <summary>
        /// Unlike the non-drive check, each 32-bit type demands its own array: DB_06 and DB_07 need
        /// Value, and DB_08 needs fValue. A zero OpAnz is always rejected.
        /// </summary>
        public static bool CheckManagedDataRwDriveIntegrity(DATA_RW40_DRIVE datarw)
        {
            bool valid = true;
            // The byte check runs before the OpAnz test, so a null B fails even when OpAnz is
            // zero.
            if ((datarw.OpType == (int)DriveOpType.DB_01) || (datarw.OpType == (int)DriveOpType.DB_02)
                || (datarw.OpType == (int)DriveOpType.DB_03))
            {
                if (datarw.B == null || datarw.B.Length < datarw.OpAnz)
                {
                    valid = false;
                    return valid;
                }
            }
            if (datarw.OpAnz == 0)
            {
                valid = false;
            }
            else
            {
                if ((datarw.OpType == (int)DriveOpType.DB_04) || (datarw.OpType == (int)DriveOpType.DB_05))
                {
                    if (datarw.W == null || datarw.W.Length < datarw.OpAnz)
                    {
                        valid = false;
                        return valid;
                    }
                }
                if ((datarw.OpType == (int)DriveOpType.DB_06) || (datarw.OpType == (int)DriveOpType.DB_07))
                {
                    if (datarw.Value == null)
                    {
                        valid = false;
                    }
                    else if (datarw.Value != null && datarw.Value.Length < datarw.OpAnz)
                    {
                        valid = false;
                    }
                }
                else if (datarw.OpType == (int)DriveOpType.DB_08)
                {
                    if (datarw.fValue == null)
                    {
                        valid = false;
                    }
                    else if (datarw.fValue != null && datarw.fValue.Length < datarw.OpAnz)
                    {
                        valid = false;
                    }
                }
            }
            return valid;
        }

        #endregion DRIVE

        #region DataRW_RK

        /// <summary>
        /// The function converts the managed RK field (DATA_RW_RK) to the unmanaged RK field (DATA_RW_RK)
        /// </summary>
        /// <param name="managedrkfield">Managed, allocated array of DATA_RW_RK structures.</param>
        /// <param name="typecodes">Returns the type of the values of the managed RK field</param>
        /// <returns>Unmanaged DATA_RW_RK field</returns>
        public static DATA_RW40_RK_[] ToUnmanagedDaataRWRKField(DATA_RW40_RK[] managedrkfield, ref System.TypeCode[] typecodes)
        {
            DATA_RW40_RK_[] unmanagedrkfield = new DATA_RW40_RK_[managedrkfield.Length];

            for (int i = 0; i < managedrkfield.Length; i++)
            {
                // W takes precedence over B, matching the allocation order in ToUnmanagedDataRWRK.
                // typecodes must be at least as long as managedrkfield.
                if (managedrkfield[i].W != null)
                {
                    typecodes[i] = System.TypeCode.UInt16;
                }
                else
                {
                    typecodes[i] = System.TypeCode.Byte;
                }
                // This allocates a native receive buffer per element, which the caller must free.
                unmanagedrkfield[i] = Converter.ToUnmanagedDataRWRK(managedrkfield[i]);
            }
            
            return unmanagedrkfield;
        }

        /// <summary>
        /// Converts the managed RK field to an unmanaged RK field.
        /// The function allocates native memory for the buffer of each unmanaged DATA_RW_RK.
        /// To release the memory, the NativeMemoryFunctions.Free method must be called
        /// </summary>
        /// <param name="unmanagedrkfield">The destination field</param>
        /// <param name="managedrkfield">The source data</param>
        public static void ToUnmanagedDaataRWRKField(DATA_RW40_RK_[] unmanagedrkfield, DATA_RW40_RK[] managedrkfield)
        {
            for (int i = 0; i < managedrkfield.Length; i++)
            {
                unmanagedrkfield[i] = Converter.ToUnmanagedDataRWRK(managedrkfield[i]);
            }
        }

        /// <summary>
        /// Converts the managed RK struct to an unmanaged RK struct.
        /// The function allocates native memory for the buffer of the unmanaged DATA_RW_RK.
        /// To release the memory, the NativeMemoryFunctions.Free method must be called
        /// </summary>
        /// <param name="managedrk">The managed source data</param>
        /// <returns>The converted source data</returns>
        public static DATA_RW40_RK_ ToUnmanagedDataRWRK(DATA_RW40_RK managedrk)
        {
            DATA_RW40_RK_ unmanagedRK = new DATA_RW40_RK_();
            
            if (managedrk.W != null)
            {
                // Two bytes per word element. For example, OpAnz 8 gives 16 bytes.
                unmanagedRK.Buff = NativeMemoryFunctions.AllocHGlobal((int)managedrk.OpAnz * 2);
                Marshal.Copy(Array.ConvertAll(managedrk.W, w => (Int16)w), 0, unmanagedRK.Buff, (Int32)managedrk.OpAnz);
            }
            else if (managedrk.B != null)
            {
                unmanagedRK.Buff = NativeMemoryFunctions.AllocHGlobal((int)managedrk.OpAnz);
                Marshal.Copy(managedrk.B, 0, unmanagedRK.Buff, (Int32)managedrk.OpAnz);
            }


            unmanagedRK.CPUNr = managedrk.CPUNr;
            unmanagedRK.DBNr = managedrk.DBNr;
            unmanagedRK.KMBit = managedrk.KMBit;
            unmanagedRK.KMByte = managedrk.KMByte;
            unmanagedRK.Offset = managedrk.Offset;
            unmanagedRK.OpAnz = managedrk.OpAnz;
            unmanagedRK.OpArea = managedrk.OpArea;
            // Padding field, cleared explicitly so no leftover value is passed to the driver.
            unmanagedRK.dummy = 0x0000;

            return unmanagedRK;
        }

        /// <summary>
        /// Converts the unmanaged RK field to a managed RK field.
        /// </summary>
        /// <param name="managedfield">allocated, managed array of DATA_RW_RK</param>
        /// <param name="unmanagedfield">The source field (DATA_RW_RK structures)</param>
        /// <param name="typecodes">an array which contains the type code of the particular element of 
        /// a managed DATA_RW_RK structure</param>
        public static void ToManagedDataRWRKField(DATA_RW40_RK[] managedfield, DATA_RW40_RK_[] unmanagedfield, System.TypeCode[] typecodes)
        {
            // Iterates by the length of unmanagedfield, so managedfield and typecodes must be at
            // least that long.
            for (int i = 0; i < unmanagedfield.Length; i++)
            {
                managedfield[i] = Converter.ToManagedDataRWRK(unmanagedfield[i], typecodes[i]);
            }
        }

        /// <summary>
        /// The function converts the unmanaged RK structure (DATA_RW_RK) to managed RK structure (DATA_RW_RK) 
        /// </summary>
        /// <param name="unmanagedrk">The unmanaged RK structure (DATA_RW_RK)</param>
        /// <param name="optype">The data type of the managed DATA_RW_RK structure</param>
        /// <returns>The converted managed NET structure</returns>
        public static DATA_RW40_RK ToManagedDataRWRK(DATA_RW40_RK_ unmanagedrk, System.TypeCode optype)
        {
            DATA_RW40_RK managedrk = new DATA_RW40_RK();

            if (optype == System.TypeCode.Byte)
            {
                managedrk.B = new byte[unmanagedrk.OpAnz];
                Marshal.Copy(unmanagedrk.Buff, managedrk.B, 0, (Int32)unmanagedrk.OpAnz);
            }
            else if (optype == System.TypeCode.UInt16)
            {
                managedrk.W = new UInt16[unmanagedrk.OpAnz];
                
                // The data is read as Int16 because Marshal.Copy has no UInt16 overload.
                Int16[] temp = new Int16[unmanagedrk.OpAnz];

                Marshal.Copy(unmanagedrk.Buff, temp, 0, (Int32)unmanagedrk.OpAnz);
                // Buffer.BlockCopy between Int16[] and UInt16[] reinterprets each value's bits, so -1
                // becomes 65535.
                Buffer.BlockCopy(temp, 0, managedrk.W, 0, temp.Length * 2);
            }

            managedrk.CPUNr = unmanagedrk.CPUNr;
            managedrk.DBNr = unmanagedrk.DBNr;
            managedrk.KMBit = unmanagedrk.KMBit;
            managedrk.KMByte = unmanagedrk.KMByte;
            managedrk.Offset = unmanagedrk.Offset;
            managedrk.OpAnz = unmanagedrk.OpAnz;
            managedrk.OpArea = unmanagedrk.OpArea;
            return managedrk;
        }

        #endregion DataRW_RK

        #region NCK

        /// <summary>
        /// The function converts the unmanaged NCK data field (NCK_DATA_RW) to a managed NCK field (NckDataRW)
        /// </summary>
        /// <param name="managedfield">The destinaltion address</param>
        /// <param name="unmanagedfield">The pointer to NCK_DATA_RW structure</param>
        /// <param name="count">the size of the fields</param>
        public static void ToManagedNCKDataRwField(NckDataRW[] managedfield, NckDataRW_[] unmanagedfield, Int32 count)
        {
            for (int i = 0; i < count; i++)
            {
                managedfield[i] = Converter.ToManagedNCKDataRw(unmanagedfield[i]);
            }
        }

        public static NckDataRW ToManagedNCKDataRw(NckDataRW_ unmanagednck)
        {
            NckDataRW managednck = new NckDataRW();
            // Enum.ToObject accepts values with no named member, so unknown native codes pass
            // through unchanged.
            managednck.Area = (NCK_Area)Enum.ToObject(typeof(NCK_Area), unmanagednck.Area);
            managednck.Block = (NCK_Block)Enum.ToObject(typeof(NCK_Block), unmanagednck.Block);
            // The managed buffer is always allocated at BuffLen, even when the native pointer is
            // zero, so callers get a zeroed array rather than null.
            managednck.Buff = new byte[unmanagednck.BuffLen];

            // A zero pointer occurs when a request was built with
            // ToUnmanagedNCKDataRwWithZeroBuff.
            if (unmanagednck.Buff != System.IntPtr.Zero)
            {
                Marshal.Copy(unmanagednck.Buff, managednck.Buff, 0, unmanagednck.BuffLen);                                            // Pointer auf Buffer 
            }

            managednck.BuffLen = unmanagednck.BuffLen;
            managednck.Column = unmanagednck.Column;
            managednck.DDEVarType = (NCK_DDEVarFormat)Enum.ToObject(typeof(NCK_DDEVarFormat), unmanagednck.DDEVarType);
            managednck.MDBVarType = (NCK_MDBVarFormat)Enum.ToObject(typeof(NCK_MDBVarFormat), unmanagednck.MDBVarType);
            managednck.Result = unmanagednck.Result;
            managednck.Row = unmanagednck.Row;
            managednck.RowCount = unmanagednck.RowCount;
            managednck.Unit = unmanagednck.Unit;

            return managednck;
        }

        /// <summary>
        /// Converts the managed NCK field to a unmanaged NCK field struct.
        /// The function allocates native memory for the buffer of each unmanaged NCK_DATA_RW.
        /// To release the memory, the method NativeMemoryFunctions.Free must be called.
        /// </summary>
        /// <param name="managedfield">Allocated, managed array of NckDataRW structs</param>
        /// <param name="count">The size of the struct field</param>
        /// <returns>Unmanaged NCK field (NCK_DATA_RW)</returns>
        public static NckDataRW_[] ToUnmanagedNCKDataRwField(NckDataRW[] managedfield, Int32 count)
        {
            NckDataRW_[] unmanagednck = new NckDataRW_[count];

            for (int i = 0; i < count; i++)
            {
                unmanagednck[i] = Converter.ToUnmanagedNCKDataRw(managedfield[i]);
            }
            
            return unmanagednck;
        }

        /// <summary>
        /// Converts the managed NCK struct to a unmanaged NCK struct.
        /// The function allocates native memory for the buffer of the unmanaged NCK_DATA_RW.
        /// To release the memory, the method NativeMemoryFunctions.Free must be called.
        /// </summary>
        /// <param name="managednck">a managed NCK struct</param>
        /// <returns>An unmanaged NCK struct</returns>
        public static NckDataRW_ ToUnmanagedNCKDataRw(NckDataRW managednck)
        {
            NckDataRW_ unmanagednck = new NckDataRW_();
            
           // Area and Block are narrowed to a byte, so enum values above 255 lose their high bits.
           unmanagednck.Area = (byte)managednck.Area;
           unmanagednck.Block = (byte)managednck.Block;
           Int32 buffersize = managednck.Buff.Length;

           // One native buffer per element, owned by the caller.
           unmanagednck.Buff = NativeMemoryFunctions.AllocHGlobal(buffersize);

           Marshal.Copy(managednck.Buff, 0, unmanagednck.Buff, managednck.Buff.Length);

           unmanagednck.BuffLen = managednck.BuffLen;
           unmanagednck.Column = managednck.Column;
           unmanagednck.DDEVarType = (Int32)managednck.DDEVarType;
           unmanagednck.MDBVarType = (Int32)managednck.MDBVarType;
           unmanagednck.Result = managednck.Result;
           unmanagednck.Row = managednck.Row;
           unmanagednck.RowCount = managednck.RowCount;
           unmanagednck.Unit = managednck.Unit;

           return unmanagednck;
        }

        /// <summary>
        /// Converts the managed NCK struct to a unmanaged NCK struct.
        /// The unmanaged Buff field pointer value will be set to null and the length will be set to zero.
        /// </summary>
        /// <param name="managednck">a managed NCK struct</param>
        /// <returns>An unmanaged NCK struct</returns>
        public static NckDataRW_ ToUnmanagedNCKDataRwWithZeroBuff(NckDataRW managednck)
        {
            return new NckDataRW_()
            {
                Area = (byte)managednck.Area,
                Block = (byte)managednck.Block,
                Buff = System.IntPtr.Zero,
                BuffLen = 0,
                Column = managednck.Column,
                DDEVarType = (Int32)managednck.DDEVarType,
                MDBVarType = (Int32)managednck.MDBVarType,
                Result = managednck.Result,
                Row = managednck.Row,
                RowCount = managednck.RowCount,
                Unit = managednck.Unit
            };
        }

        #endregion NCK

        #region Module and LED

        /// <summary>
        /// Converts the unmanaged module structure to a managed module struct
        /// </summary>
        /// <param name="unmanagedModuleInfo">the unmanaaged module info struct</param>
        /// <returns>the managed module info struct</returns>
        public static EXT_MODULE_INFO ToManagedExtModuleInfo(EXT_MODULE_INFO_ unmanagedModuleInfo)
        {
            EXT_MODULE_INFO managedModuleInfo = new EXT_MODULE_INFO();
            System.Text.Encoding enc = System.Text.Encoding.ASCII;
            managedModuleInfo.Firmware = Converter.ToString(unmanagedModuleInfo.Firmware, enc);
            managedModuleInfo.FirmwareExt1 = Converter.ToString(unmanagedModuleInfo.FirmwareExt1, enc);
            managedModuleInfo.FirmwareExt1Ver = Converter.ToString(unmanagedModuleInfo.FirmwareExt1Ver, enc);
            managedModuleInfo.FirmwareExt2 = Converter.ToString(unmanagedModuleInfo.FirmwareExt2, enc);
            managedModuleInfo.FirmwareExt2Ver = Converter.ToString(unmanagedModuleInfo.FirmwareExt2Ver, enc);
            managedModuleInfo.FirmwareVer = Converter.ToString(unmanagedModuleInfo.FirmwareVer, enc);
            managedModuleInfo.Hardware = Converter.ToString(unmanagedModuleInfo.Hardware, enc);
            managedModuleInfo.HardwareVer = Converter.ToString(unmanagedModuleInfo.HardwareVer, enc);

            return managedModuleInfo;
        }

        /// <summary>
        /// Converts the managed module structure to a unmanaged module struct
        /// </summary>
        /// <param name="managedModuleInfo">the managed module info struct</param>
        /// <returns>the unmanaged module info struct</returns>
        public static EXT_MODULE_INFO_ ToUnManagedExtModuleInfo(EXT_MODULE_INFO managedModuleInfo)
        {
            EXT_MODULE_INFO_ unmanagedModuleInfo = new EXT_MODULE_INFO_();

            // The field sizes here must match the native struct layout.
            unmanagedModuleInfo.Firmware = new byte[24];
            unmanagedModuleInfo.FirmwareExt1 = new byte[24];
            unmanagedModuleInfo.FirmwareExt1Ver = new byte[16];
            unmanagedModuleInfo.FirmwareExt2 = new byte[24];
            unmanagedModuleInfo.FirmwareExt2Ver = new byte[16];
            unmanagedModuleInfo.FirmwareVer = new byte[16];
            unmanagedModuleInfo.Hardware = new byte[24];
            unmanagedModuleInfo.HardwareVer = new byte[16];

            System.Text.Encoding enc = System.Text.Encoding.ASCII;
            // ToNullTerminatedByteArray returns null for a null string, so every text field must
            // be set before calling.
            byte[] temp = Converter.ToNullTerminatedByteArray(managedModuleInfo.Firmware, enc);
            int i = (temp.Length > unmanagedModuleInfo.Firmware.Length) ? unmanagedModuleInfo.Firmware.Length : temp.Length;
            for (int j = 0; j < i; j++ )
            {
                unmanagedModuleInfo.Firmware[j] = temp[j];
            }
            temp = Converter.ToNullTerminatedByteArray(managedModuleInfo.FirmwareExt1, enc);
            i = (temp.Length > unmanagedModuleInfo.FirmwareExt1.Length) ? unmanagedModuleInfo.FirmwareExt1.Length : temp.Length;
            for (int j = 0; j < i; j++ )
            {
                unmanagedModuleInfo.FirmwareExt1[j] = temp[j];
            }
            temp = Converter.ToNullTerminatedByteArray(managedModuleInfo.FirmwareExt1Ver, enc);
            i = (temp.Length > unmanagedModuleInfo.FirmwareExt1Ver.Length) ? unmanagedModuleInfo.FirmwareExt1Ver.Length : temp.Length;
            for (int j = 0; j < i; j++ )
            {
                unmanagedModuleInfo.FirmwareExt1Ver[j] = temp[j];
            }
            temp = Converter.ToNullTerminatedByteArray(managedModuleInfo.FirmwareExt2, enc);
            i = (temp.Length > unmanagedModuleInfo.FirmwareExt2.Length) ? unmanagedModuleInfo.FirmwareExt2.Length : temp.Length;
            for (int j = 0; j < i; j++ )
            {
                unmanagedModuleInfo.FirmwareExt2[j] = temp[j];
            }
            temp = Converter.ToNullTerminatedByteArray(managedModuleInfo.FirmwareExt2Ver, enc);
            i = (temp.Length > unmanagedModuleInfo.FirmwareExt2Ver.Length) ? unmanagedModuleInfo.FirmwareExt2Ver.Length : temp.Length;
            for (int j = 0; j < i; j++ )
            {
                unmanagedModuleInfo.FirmwareExt2Ver[j] = temp[j];
            }
            temp = Converter.ToNullTerminatedByteArray(managedModuleInfo.FirmwareVer, enc);
            i = (temp.Length > unmanagedModuleInfo.FirmwareVer.Length) ? unmanagedModuleInfo.FirmwareVer.Length : temp.Length;
            for (int j = 0; j < i; j++ )
            {
                unmanagedModuleInfo.FirmwareVer[j] = temp[j];
            }
            temp = Converter.ToNullTerminatedByteArray(managedModuleInfo.Hardware, enc);
            i = (temp.Length > unmanagedModuleInfo.Hardware.Length) ? unmanagedModuleInfo.Hardware.Length : temp.Length;
            for (int j = 0; j < i; j++ )
            {
                unmanagedModuleInfo.Hardware[j] = temp[j];
            }
            temp = Converter.ToNullTerminatedByteArray(managedModuleInfo.HardwareVer, enc);
            i = (temp.Length > unmanagedModuleInfo.HardwareVer.Length) ? unmanagedModuleInfo.HardwareVer.Length : temp.Length;
            for (int j = 0; j < i; j++ )
            {
                unmanagedModuleInfo.HardwareVer[j] = temp[j];
            }

            return unmanagedModuleInfo;
        }

        /// <summary>
        /// converts the unmanaged S7_LED structure to a managed S7_LED struct.
        /// </summary>
        /// <param name="unmanagedS7Led">the unmanaged S7_LED struct</param>
        /// <returns>the managed S7_LED struct</returns>
        public static S7_LED ToManagedS7LED(S7_LED_ unmanagedS7Led)
        {
            S7_LED managedS7Led = new S7_LED();
            for (int i = 0; i < managedS7Led.Led.Length; i++)
            {
                managedS7Led.Led[i] = unmanagedS7Led.Led[i];
            }

            // Derived LED properties are recomputed from the raw values just copied.
            managedS7Led.UpdateLEDs();

            return managedS7Led;
        }

        /// <summary>
        /// converts the managed S7_LED struct to a unmanaged S7_LED struct.
        /// </summary>
        /// <param name="managedS7Led">the managed S7_LED struct</param>
        /// <returns>the unmanaged S7_LED struct</returns>
        public static S7_LED_ ToUnManagedS7LED(S7_LED managedS7Led)
        {
            S7_LED_ unmanagedS7Led = new S7_LED_();
            unmanagedS7Led.Led = new uint[managedS7Led.Led.Length];
            for (int i = 0; i < managedS7Led.Led.Length; i++)
            {
                unmanagedS7Led.Led[i] = managedS7Led.Led[i];
            }

            return unmanagedS7Led;
        }

        /// <summary>
        /// converts the unmanaged RED_CONN_STATE struct to a managed RED_CONN_STATE struct.
        /// </summary>
        /// <param name="unmanagedRedConnState">the unmanaged RED_CONN_STATE struct.</param>
        /// <returns>managed RED_CONN_STATE struct</returns>
        public static RED_CONN_STATE ToManagedRedConnState(RED_CONN_STATE_ unmanagedRedConnState)
        {
            return new RED_CONN_STATE()
            {
                ActiveConn = unmanagedRedConnState.ActiveConn,
                LinkStateConn1 = unmanagedRedConnState.LinkStateConn1,
                LinkStateConn2 = unmanagedRedConnState.LinkStateConn2,
                OpStateConn1 = unmanagedRedConnState.OpStateConn1,
                OpStateConn2 = unmanagedRedConnState.OpStateConn2
            };
        }

        /// <summary>
        /// converts the managed RED_CONN_STATE struct to a unmanaged RED_CONN_STATE struct.
        /// </summary>
        /// <param name="managedRedConnState">the managed RED_CONN_STATE struct.</param>
        /// <returns>an unmanaged RED_CONN_STATE struct</returns>
        public static RED_CONN_STATE_ ToUnManagedRedConnState(RED_CONN_STATE managedRedConnState)
        {
            return new RED_CONN_STATE_()
            {
                ActiveConn = managedRedConnState.ActiveConn,
                LinkStateConn1 = managedRedConnState.LinkStateConn1,
                LinkStateConn2 = managedRedConnState.LinkStateConn2, 
                OpStateConn1 = managedRedConnState.OpStateConn1, 
                OpStateConn2 = managedRedConnState.OpStateConn2
            };
        }

        /// <summary>
        /// converts the unmanaged S7_USEND_URCV_VAL struct to a managed S7_USEND_URCV_VAL struct.
        /// </summary>
        public static S7_USEND_URCV_VAL ToManagedUSendUrcVal(S7_USEND_URCV_VAL_ unmanagedUSendUrcVal)
        {
            S7_USEND_URCV_VAL managedUSendUrcVal = new S7_USEND_URCV_VAL();

            // The loop runs to the managed Data length, so the native Data array must be at least
            // that long.
            for (int i = 0; i < managedUSendUrcVal.Data.Length; i++)
            {
                managedUSendUrcVal.Data[i] = unmanagedUSendUrcVal.Data[i];
            }

            managedUSendUrcVal.DataLen = unmanagedUSendUrcVal.DataLen;
            managedUSendUrcVal.DataType = unmanagedUSendUrcVal.DataType;

            return managedUSendUrcVal;
        }

        /// <summary>
        /// converts the managed S7_USEND_URCV_VAL struct to a unmanaged S7_USEND_URCV_VAL struct.
        /// </summary>
        public static S7_USEND_URCV_VAL_ ToUnManagedUSendUrcVal(S7_USEND_URCV_VAL managedUSendUrcVal)
        {
            S7_USEND_URCV_VAL_ unmanagedUSendUrcVal = new S7_USEND_URCV_VAL_();
            // The native array is sized from the managed one. The marshalled layout still fixes
            // how many bytes the driver sees.
            unmanagedUSendUrcVal.Data = new byte[managedUSendUrcVal.Data.Length];
            for (int i = 0; i < unmanagedUSendUrcVal.Data.Length; i++)
            {
                unmanagedUSendUrcVal.Data[i] = managedUSendUrcVal.Data[i];
            }

            unmanagedUSendUrcVal.DataLen = managedUSendUrcVal.DataLen;
            unmanagedUSendUrcVal.DataType = managedUSendUrcVal.DataType;

            return unmanagedUSendUrcVal;
        }

        /// <summary>
        /// converts the unmanaged S7_USEND_URCV struct to a managed S7_USEND_URCV struct.
        /// </summary>
        public static S7_USEND_URCV ToManagedUSendUrc(S7_USEND_URCV_ unmanagedUSendUrc)
        {
            S7_USEND_URCV managedUSendUrc = new S7_USEND_URCV();
            managedUSendUrc.AnzValues = unmanagedUSendUrc.AnzValues;
            managedUSendUrc.R_ID = unmanagedUSendUrc.R_ID;
            // The count of entries converted comes from the managed Val array, not from AnzValues.
            for (int i = 0; i < managedUSendUrc.Val.Length; i++)
            {
                managedUSendUrc.Val[i] = Converter.ToManagedUSendUrcVal(unmanagedUSendUrc.Val[i]);
            }

            return managedUSendUrc;
        }

        /// <summary>
        /// converts the managed S7_USEND_URCV struct to a unmanaged S7_USEND_URCV struct.
        /// </summary>
        /// <param name="managedUSendUrc">the managed S7_USEND_URCV struct.</param>
        public static S7_USEND_URCV_ ToUnManagedUSendUrc(S7_USEND_URCV managedUSendUrc)
        {
            S7_USEND_URCV_ unmanagedUSendUrc = new S7_USEND_URCV_();
            unmanagedUSendUrc.AnzValues = managedUSendUrc.AnzValues;
            unmanagedUSendUrc.R_ID = managedUSendUrc.R_ID;
            unmanagedUSendUrc.Val = new S7_USEND_URCV_VAL_[managedUSendUrc.Val.Length];
            for (int i = 0; i < unmanagedUSendUrc.Val.Length; i++)
            {
                unmanagedUSendUrc.Val[i] = Converter.ToUnManagedUSendUrcVal(managedUSendUrc.Val[i]);
            }

            return unmanagedUSendUrc;
        }
        #endregion

        #region S7 - functions

        /// <summary>
        /// converts the unmanaged ALL_BLOCK_COUNT struct to a managed ALL_BLOCK_COUNT struct.
        /// </summary>
        /// <param name="unmanagedAllBlockCount">the unmanaged ALL_BLOCK_COUNT struct</param>
        public static ALL_BLOCK_COUNT ToManagedALLBLockCount(ALL_BLOCK_COUNT_ unmanagedAllBlockCount)
        {
            ALL_BLOCK_COUNT managedAllBlockCount = new ALL_BLOCK_COUNT();
            // The native struct has eight named fields, so the managed BC array must hold at least
            // eight entries.
            managedAllBlockCount.BC[0] = Converter.ToManagedBlockCount(unmanagedAllBlockCount.BC1);
            managedAllBlockCount.BC[1] = Converter.ToManagedBlockCount(unmanagedAllBlockCount.BC2);
            managedAllBlockCount.BC[2] = Converter.ToManagedBlockCount(unmanagedAllBlockCount.BC3);
            managedAllBlockCount.BC[3] = Converter.ToManagedBlockCount(unmanagedAllBlockCount.BC4);
            managedAllBlockCount.BC[4] = Converter.ToManagedBlockCount(unmanagedAllBlockCount.BC5);
            managedAllBlockCount.BC[5] = Converter.ToManagedBlockCount(unmanagedAllBlockCount.BC6);
            managedAllBlockCount.BC[6] = Converter.ToManagedBlockCount(unmanagedAllBlockCount.BC7);
            managedAllBlockCount.BC[7] = Converter.ToManagedBlockCount(unmanagedAllBlockCount.BC8);

            return managedAllBlockCount;
        }

        /// <summary>
        /// converts the managed ALL_BLOCK_COUNT struct to a unmanaged ALL_BLOCK_COUNT struct.
        /// </summary>
        /// <param name="managedAllBlockCount">the managed ALL_BLOCK_COUNT struct</param>
        public static ALL_BLOCK_COUNT_ ToUnManagedALLBLockCount(ALL_BLOCK_COUNT managedAllBlockCount)
        {
            return new ALL_BLOCK_COUNT_()
            {
                BC1 = Converter.ToUnManagedBlockCount(managedAllBlockCount.BC[0]),
                BC2 = Converter.ToUnManagedBlockCount(managedAllBlockCount.BC[1]),
                BC3 = Converter.ToUnManagedBlockCount(managedAllBlockCount.BC[2]),
                BC4 = Converter.ToUnManagedBlockCount(managedAllBlockCount.BC[3]),
                BC5 = Converter.ToUnManagedBlockCount(managedAllBlockCount.BC[4]),
                BC6 = Converter.ToUnManagedBlockCount(managedAllBlockCount.BC[5]),
                BC7 = Converter.ToUnManagedBlockCount(managedAllBlockCount.BC[6]),
                BC8 = Converter.ToUnManagedBlockCount(managedAllBlockCount.BC[7])
            };
        }

        /// <summary>
        /// converts the unmanaged BLOCK_COUNT struct to a managed BLOCK_COUNT struct.
        /// </summary>
        /// <param name="unmanagedBlockCount">the unmanaged BLOCK_COUNT struct</param>
        public static BLOCK_COUNT ToManagedBlockCount(BLOCK_COUNT_ unmanagedBlockCount)
        {
            return new BLOCK_COUNT()
            {
                BlockCount = unmanagedBlockCount.BlockCount,
                BlockType = unmanagedBlockCount.BlockType
            };
        }

        /// <summary>
        /// converts the managed BLOCK_COUNT struct to a unmanaged BLOCK_COUNT struct.
        /// </summary>
        public static BLOCK_COUNT_ ToUnManagedBlockCount(BLOCK_COUNT managedBlockCount)
        {
            return new BLOCK_COUNT_()
            {
                BlockCount = managedBlockCount.BlockCount,
                BlockType = managedBlockCount.BlockType
            };
        }

        /// <summary>
        /// converts the unmanaged S7_CHANGE_MSG_STATE struct to a managed S7_CHANGE_MSG_STATE struct.
        /// </summary>
        /// <param name="unmanagedS7ChangeMsgState">the unmanaged S7_CHANGE_MSG_STATE struct.</param>
        /// <returns>the managed S7_CHANGE_MSG_STATE struct.</returns>
        public static S7_CHANGE_MSG_STATE ToManagedS7ChangeMsgState(S7_CHANGE_MSG_STATE_ unmanagedS7ChangeMsgState)
        {
            return new S7_CHANGE_MSG_STATE()
            {
                AckState = unmanagedS7ChangeMsgState.AckState,
                EventId = unmanagedS7ChangeMsgState.EventId,
                Result = unmanagedS7ChangeMsgState.Result
            };
        }

        /// <summary>
        /// converts the managed S7_CHANGE_MSG_STATE struct to a unmanaged S7_CHANGE_MSG_STATE struct.
        /// </summary>
        /// <param name="managedS7ChangeMsgState">the managed S7_CHANGE_MSG_STATE struct</param>
        /// <returns>unmanaged S7_CHANGE_MSG_STATE struct.</returns>
        public static S7_CHANGE_MSG_STATE_ ToUnManagedS7ChangeMsgState(S7_CHANGE_MSG_STATE managedS7ChangeMsgState)
        {
            return new S7_CHANGE_MSG_STATE_()
            {
                AckState = managedS7ChangeMsgState.AckState,
                EventId = managedS7ChangeMsgState.EventId,
                Result = managedS7ChangeMsgState.Result
            };
        }

        /// <summary>
        /// converts the unmanaged S7_RCV_MSG_STATE. struct to a managed S7_RCV_MSG_STATE. struct
        /// </summary>
        /// <param name="unmanagedS7RcvMsgState">the unmanaged S7_RCV_MSG_STATE. struct</param>
        /// <returns>the managed S7_RCV_MSG_STATE struct</returns>
        public static S7_RCV_MSG_STATE ToManagedS7RcvMsgState(S7_RCV_MSG_STATE_ unmanagedS7RcvMsgState)
        {
            S7_RCV_MSG_STATE managedS7RcvMsgState = new S7_RCV_MSG_STATE();
            // Converts every managed slot regardless of MsgAnz; slots beyond MsgAnz carry whatever
            // the driver left there.
            for (int i = 0; i < managedS7RcvMsgState.Msg.Length; i++)
            {
                managedS7RcvMsgState.Msg[i] = Converter.ToManagedS7MsgState(unmanagedS7RcvMsgState.Msg[i]);
            }
            managedS7RcvMsgState.MsgAnz = unmanagedS7RcvMsgState.MsgAnz;
            managedS7RcvMsgState.MsgReason = unmanagedS7RcvMsgState.MsgReason;
            // Datum: DT- Struktur muß in das managed-Format konvertiert werden
            managedS7RcvMsgState.Timestamp = Converter.ToManagedDT(unmanagedS7RcvMsgState.Timestamp);

            return managedS7RcvMsgState;
        }

        /// <summary>
        /// converts the managed S7_RCV_MSG_STATE. struct to a unmanaged S7_RCV_MSG_STATE. struct
        /// </summary>
        /// <param name="managedS7RcvMsgState">the managed S7_RCV_MSG_STATE. struct</param>
        /// <returns>the unmanaged S7_RCV_MSG_STATE struct</returns>
        public static S7_RCV_MSG_STATE_ ToUnManagedS7RcvMsgState(S7_RCV_MSG_STATE managedS7RcvMsgState)
        {
            S7_RCV_MSG_STATE_ unmanagedS7RcvMsgState = new S7_RCV_MSG_STATE_();
            unmanagedS7RcvMsgState.Msg = new S7_MSG_STATE_[managedS7RcvMsgState.Msg.Length];
            for (int i = 0; i < unmanagedS7RcvMsgState.Msg.Length; i++)
            {
                unmanagedS7RcvMsgState.Msg[i] = Converter.ToUnManagedS7MsgState(managedS7RcvMsgState.Msg[i]);
            }
            unmanagedS7RcvMsgState.MsgAnz = managedS7RcvMsgState.MsgAnz;
            unmanagedS7RcvMsgState.MsgReason = managedS7RcvMsgState.MsgReason;
            unmanagedS7RcvMsgState.Timestamp = Converter.ToUnManagedDT(managedS7RcvMsgState.Timestamp);

            return unmanagedS7RcvMsgState;
        }

        /// <summary>
        /// converts the unmanaged S7_MSG_STATE struct to a managed S7_MSG_STATE struct.
        /// </summary>
        /// <param name="unmanagedS7MsgState">the unmanaged S7_MSG_STATE struct</param>
        /// <returns>the managed S7_MSG_STATE struct</returns>
        public static S7_MSG_STATE ToManagedS7MsgState(S7_MSG_STATE_ unmanagedS7MsgState)
        {
            return new S7_MSG_STATE()
            {
                AckState = unmanagedS7MsgState.AckState, 
                EventId = unmanagedS7MsgState.EventId, 
                EventState = unmanagedS7MsgState.EventState
            };
        }

        public static S7_MSG_STATE_ ToUnManagedS7MsgState(S7_MSG_STATE managedS7MsgState)
        {
            return new S7_MSG_STATE_()
            {
                AckState = managedS7MsgState.AckState,
                EventId = managedS7MsgState.EventId,
                EventState = managedS7MsgState.EventState
            };
        }

        /// <summary>
        /// Converts the unmanaged DT structure to a managed DT structure.
        /// </summary>
        /// <param name="unmanagedDT">The unmanaged DT</param>
        /// <returns>The managed DT structure</returns>
        public static DT ToManagedDT(DT_ unmanagedDT)
        {
            return new DT()
            {
                Day = unmanagedDT.Day,
                Hour = unmanagedDT.Hour,
                Minute = unmanagedDT.Minute,
                Month = unmanagedDT.Month,
                Second = unmanagedDT.Second,
                Weekday = unmanagedDT.Weekday,
                Year = unmanagedDT.Year,
                Zero = unmanagedDT.Zero
            };
        }

        public static DT_ ToUnManagedDT(DT managedDT)
        {
            return new DT_()
            {
                Day = managedDT.Day,
                Hour = managedDT.Hour,
                Minute = managedDT.Minute,
                Month = managedDT.Month,
                Second = managedDT.Second,
                Weekday = managedDT.Weekday,
                Year = managedDT.Year,
                Zero = managedDT.Zero
            };
        }

        /// <summary>
        /// converts the unmanaged S7_OPEN_MSG_STATE struct to a managed S7_OPEN_MSG_STATE struct.
        /// </summary>
        /// <param name="unmanagedS7OpenMsgState">the unmanaged S7_OPEN_MSG_STATE struct</param>
        public static S7_OPEN_MSG_STATE ToManagedS7OpenMsgState(S7_OPEN_MSG_STATE_ unmanagedS7OpenMsgState)
        {
            S7_OPEN_MSG_STATE managedS7OpenMsgState = new S7_OPEN_MSG_STATE();
            managedS7OpenMsgState.AckState = unmanagedS7OpenMsgState.AckState;

            // DataC and DataG are copied element by element. The native arrays must be at least as
            // long as the managed ones.
            for (int i = 0; i < managedS7OpenMsgState.DataC.Length; i++)
            {
                managedS7OpenMsgState.DataC[i] = unmanagedS7OpenMsgState.DataC[i];
            }

            for (int i = 0; i < managedS7OpenMsgState.DataC.Length; i++)
            {
                managedS7OpenMsgState.DataG[i] = unmanagedS7OpenMsgState.DataG[i];
            }
            managedS7OpenMsgState.DataLenC = unmanagedS7OpenMsgState.DataLenC;
            managedS7OpenMsgState.DataLenG = unmanagedS7OpenMsgState.DataLenG;
            managedS7OpenMsgState.DataTypeC = unmanagedS7OpenMsgState.DataTypeC;
            managedS7OpenMsgState.DataTypeG = unmanagedS7OpenMsgState.DataTypeG;
            managedS7OpenMsgState.EventId = unmanagedS7OpenMsgState.EventId;
            managedS7OpenMsgState.EventState = unmanagedS7OpenMsgState.EventState;
            managedS7OpenMsgState.State = unmanagedS7OpenMsgState.State;
            // Datum: DT- Struktur muß in das managed-Format konvertiert werden
            managedS7OpenMsgState.TimestampC = Converter.ToManagedDT(unmanagedS7OpenMsgState.TimestampC);
            managedS7OpenMsgState.TimestampG = Converter.ToManagedDT(unmanagedS7OpenMsgState.TimestampG);

            return managedS7OpenMsgState;
        }

        /// <summary>
        /// converts the managed S7_OPEN_MSG_STATE struct to a unmanaged S7_OPEN_MSG_STATE struct.
        /// </summary>
        /// <param name="managedS7OpenMsgState">the managed S7_OPEN_MSG_STATE struct</param>
        public static S7_OPEN_MSG_STATE_ ToUnManagedS7OpenMsgState(S7_OPEN_MSG_STATE managedS7OpenMsgState)
        {
            S7_OPEN_MSG_STATE_ unmanagedS7OpenMsgState = new S7_OPEN_MSG_STATE_();
            unmanagedS7OpenMsgState.AckState = managedS7OpenMsgState.AckState;
            // The native arrays are sized from the managed lengths before copying.
            unmanagedS7OpenMsgState.DataC = new byte[managedS7OpenMsgState.DataC.Length];

            for (int i = 0; i < unmanagedS7OpenMsgState.DataC.Length; i++)
            {
                unmanagedS7OpenMsgState.DataC[i] = managedS7OpenMsgState.DataC[i];
            }

            unmanagedS7OpenMsgState.DataG = new byte[managedS7OpenMsgState.DataG.Length];
            for (int i = 0; i < unmanagedS7OpenMsgState.DataC.Length; i++)
            {
                unmanagedS7OpenMsgState.DataG[i] = managedS7OpenMsgState.DataG[i];
            }
            unmanagedS7OpenMsgState.DataLenC = managedS7OpenMsgState.DataLenC;
            unmanagedS7OpenMsgState.DataLenG = managedS7OpenMsgState.DataLenG;
            unmanagedS7OpenMsgState.DataTypeC = managedS7OpenMsgState.DataTypeC;
            unmanagedS7OpenMsgState.DataTypeG = managedS7OpenMsgState.DataTypeG;
            unmanagedS7OpenMsgState.EventId = managedS7OpenMsgState.EventId;
            unmanagedS7OpenMsgState.EventState = managedS7OpenMsgState.EventState;
            unmanagedS7OpenMsgState.State = managedS7OpenMsgState.State;
            unmanagedS7OpenMsgState.TimestampC = Converter.ToUnManagedDT(managedS7OpenMsgState.TimestampC);
            unmanagedS7OpenMsgState.TimestampG = Converter.ToUnManagedDT(managedS7OpenMsgState.TimestampG);

            return unmanagedS7OpenMsgState;
        }

        /// <summary>
        /// converts the unmanaged S7_ALARM_ADD_VALUE struct to a managed S7_ALARM_ADD_VALUE struct.
        /// </summary>
        /// <param name="unmanagedS7AlarmAddValue">the unmanaged S7_ALARM_ADD_VALUE struct</param>
        public static S7_ALARM_ADD_VALUE ToManagedS7AlarmAddValue(S7_ALARM_ADD_VALUE_ unmanagedS7AlarmAddValue)
        {
            S7_ALARM_ADD_VALUE managedS7AlarmAddValue = new S7_ALARM_ADD_VALUE();
            // The loop bound is the managed Data length, so the native array must be at least that
            // long.
            for (int i = 0; i < managedS7AlarmAddValue.Data.Length; i++) 
            { 
                managedS7AlarmAddValue.Data[i] = unmanagedS7AlarmAddValue.Data[i]; 
            }
            managedS7AlarmAddValue.DataLen = unmanagedS7AlarmAddValue.DataLen;
            managedS7AlarmAddValue.DataType = unmanagedS7AlarmAddValue.DataType;
            return managedS7AlarmAddValue;
        }
        
        /// <summary>
        /// converts the managed S7_ALARM_ADD_VALUE struct to a unmanaged S7_ALARM_ADD_VALUE struct.
        /// </summary>
        /// <param name="managedS7AlarmAddValue">the managed S7_ALARM_ADD_VALUE struct.</param>
        public static S7_ALARM_ADD_VALUE_ ToUnManagedS7AlarmAddValue(S7_ALARM_ADD_VALUE managedS7AlarmAddValue)
        {
            S7_ALARM_ADD_VALUE_ unmanagedS7AlarmAddValue = new S7_ALARM_ADD_VALUE_();
            unmanagedS7AlarmAddValue.Data = new byte[managedS7AlarmAddValue.Data.Length];

            for (int i = 0; i < unmanagedS7AlarmAddValue.Data.Length; i++)
                unmanagedS7AlarmAddValue.Data[i] = managedS7AlarmAddValue.Data[i];
            unmanagedS7AlarmAddValue.DataLen = managedS7AlarmAddValue.DataLen;
            unmanagedS7AlarmAddValue.DataType = managedS7AlarmAddValue.DataType;

            return unmanagedS7AlarmAddValue;
        }

        /// <summary>
        /// converts the unmanaged S7_ALARM struct to a managed S7_ALARM struct.
        /// </summary>
        /// <param name="unmanagedS7Alarm">the unmanaged S7_ALARM struct.</param>
        public static S7_ALARM ToManagedS7Alarm(S7_ALARM_ unmanagedS7Alarm)
        {
            S7_ALARM managedS7Alarm = new S7_ALARM();

            managedS7Alarm.AckActive = unmanagedS7Alarm.AckActive;
            managedS7Alarm.AckState = unmanagedS7Alarm.AckState;

            // The ten native fields map in order onto managed indexes 0 to 9.
            managedS7Alarm.AlarmAddVal[0] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal1);
            managedS7Alarm.AlarmAddVal[1] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal2);
            managedS7Alarm.AlarmAddVal[2] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal3);
            managedS7Alarm.AlarmAddVal[3] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal4);
            managedS7Alarm.AlarmAddVal[4] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal5);
            managedS7Alarm.AlarmAddVal[5] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal6);
            managedS7Alarm.AlarmAddVal[6] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal7);
            managedS7Alarm.AlarmAddVal[7] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal8);
            managedS7Alarm.AlarmAddVal[8] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal9);
            managedS7Alarm.AlarmAddVal[9] = Converter.ToManagedS7AlarmAddValue(unmanagedS7Alarm.AlarmAddVal10);

            managedS7Alarm.AnzAddValues = unmanagedS7Alarm.AnzAddValues;
            managedS7Alarm.EventId = unmanagedS7Alarm.EventId;
            managedS7Alarm.EventState = unmanagedS7Alarm.EventState;
            managedS7Alarm.MsgType = unmanagedS7Alarm.MsgType;
            managedS7Alarm.Severity = unmanagedS7Alarm.Severity;
            managedS7Alarm.State = unmanagedS7Alarm.State;
            // Datum: DT- Struktur muß in das managed-Format konvertiert werden
            managedS7Alarm.Timestamp = Converter.ToManagedDT(unmanagedS7Alarm.Timestamp);

            return managedS7Alarm;
        }

        /// <summary>
        /// converts the managed S7_ALARM struct to a unmanaged S7_ALARM struct.
        /// </summary>
        /// <param name="managedS7Alarm">the managed S7_ALARM struct</param>
        public static S7_ALARM_ ToUnManagedS7Alarm(S7_ALARM managedS7Alarm)
        {
            S7_ALARM_ unmanagedS7Alarm = new S7_ALARM_();
            unmanagedS7Alarm.AckActive = managedS7Alarm.AckActive;
            unmanagedS7Alarm.AckState = managedS7Alarm.AckState;
            // These empty instances are replaced by the conversions that follow.
            unmanagedS7Alarm.AlarmAddVal1 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal2 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal3 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal4 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal5 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal6 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal7 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal8 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal9 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal10 = new S7_ALARM_ADD_VALUE_();
            unmanagedS7Alarm.AlarmAddVal1 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[0]);
            unmanagedS7Alarm.AlarmAddVal2 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[1]);
            unmanagedS7Alarm.AlarmAddVal3 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[2]);
            unmanagedS7Alarm.AlarmAddVal4 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[3]);
            unmanagedS7Alarm.AlarmAddVal5 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[4]);
            unmanagedS7Alarm.AlarmAddVal6 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[5]);
            unmanagedS7Alarm.AlarmAddVal7 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[6]);
            unmanagedS7Alarm.AlarmAddVal8 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[7]);
            unmanagedS7Alarm.AlarmAddVal9 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[8]);
            unmanagedS7Alarm.AlarmAddVal10 = ToUnManagedS7AlarmAddValue(managedS7Alarm.AlarmAddVal[9]);
            unmanagedS7Alarm.AnzAddValues = managedS7Alarm.AnzAddValues;
            unmanagedS7Alarm.EventId = managedS7Alarm.EventId;
            unmanagedS7Alarm.EventState = managedS7Alarm.EventState;
            unmanagedS7Alarm.MsgType = managedS7Alarm.MsgType;
            // Reserved fields are sent as zero.
            unmanagedS7Alarm.Reserved1 = 0;
            unmanagedS7Alarm.Reserved2 = 0;
            unmanagedS7Alarm.Severity = managedS7Alarm.Severity;
            unmanagedS7Alarm.State = managedS7Alarm.State;
            unmanagedS7Alarm.Timestamp = Converter.ToUnManagedDT(managedS7Alarm.Timestamp);

            return unmanagedS7Alarm;
        }

        /// <summary>
        /// converts the unmanaged S7_SCAN struct to a managed S7_SCAN struct.
        /// </summary>
        /// <param name="unmanagedS7Scan">the unmanaged S7_SCAN struct</param>
        /// <returns>the managed S7_SCAN struct</returns>
        public static S7_SCAN ToManagedS7Scan(S7_SCAN_ unmanagedS7Scan)
        {
            S7_SCAN managedS7Scan = new S7_SCAN();
            managedS7Scan.AnzValues = unmanagedS7Scan.AnzValues;
            managedS7Scan.Intervall = unmanagedS7Scan.Intervall;
            // Converts every managed slot, independent of AnzValues.
            for (int i = 0; i < managedS7Scan.ScanVal.Length; i++)
            {
                managedS7Scan.ScanVal[i] = Converter.ToManagedS7ScanValue(unmanagedS7Scan.ScanVal[i]);
            }
            // Datum: DT- Struktur muß in das managed-Format konvertiert werden
            managedS7Scan.Timestamp = Converter.ToManagedDT(unmanagedS7Scan.Timestamp);

            return managedS7Scan;
        }

        /// <summary>
        /// converts the managed S7_SCAN struct to a unmanaged S7_SCAN struct.
        /// </summary>
        /// <param name="managedS7Scan">the managed S7_SCAN struct</param>
        /// <returns>the unmanaged S7_SCAN struct</returns>
        public static S7_SCAN_ ToUnManagedS7Scan(S7_SCAN managedS7Scan)
        {
            S7_SCAN_ unmanagedS7Scan = new S7_SCAN_();
            unmanagedS7Scan.AnzValues = managedS7Scan.AnzValues;
            unmanagedS7Scan.Intervall = managedS7Scan.Intervall;
            // Reserved fields are sent as zero.
            unmanagedS7Scan.Reserved = 0;
            unmanagedS7Scan.ScanVal = new S7_SCAN_VALUE_[managedS7Scan.ScanVal.Length];
            for (int i = 0; i < unmanagedS7Scan.ScanVal.Length; i++)
            {
                unmanagedS7Scan.ScanVal[i] = Converter.ToUnManagedS7ScanValue(managedS7Scan.ScanVal[i]);
            }
            unmanagedS7Scan.Timestamp = Converter.ToUnManagedDT(managedS7Scan.Timestamp);

            return unmanagedS7Scan;
        }

        /// <summary>
        /// converts the unmanaged S7_SCAN_VALUE struct to a managed S7_SCAN_VALUE struct.
        /// </summary>
        /// <param name="unmanagedS7ScanValue">the unmanaged S7_SCAN_VALUE struct</param>
        public static S7_SCAN_VALUE ToManagedS7ScanValue(S7_SCAN_VALUE_ unmanagedS7ScanValue)
        {
            S7_SCAN_VALUE managedS7ScanValue = new S7_SCAN_VALUE();
            managedS7ScanValue.AckState = unmanagedS7ScanValue.AckState;
            // Converts every managed slot, independent of AnzAddValues.
            for (int i = 0; i < managedS7ScanValue.AddValues.Length; i++)
            {
                managedS7ScanValue.AddValues[i] = Converter.ToManagedS7ScanAddValue(unmanagedS7ScanValue.AddValues[i]);
            }
            managedS7ScanValue.AnzAddValues = unmanagedS7ScanValue.AnzAddValues;
            managedS7ScanValue.EventId = unmanagedS7ScanValue.EventId;
            managedS7ScanValue.EventState = unmanagedS7ScanValue.EventState;
            managedS7ScanValue.State = unmanagedS7ScanValue.State;

            return managedS7ScanValue;
        }

        /// <summary>
        /// converts the managed S7_SCAN_VALUE struct to a unmanaged S7_SCAN_VALUE struct.
        /// </summary>
        /// <param name="managedS7ScanValue">the managed S7_SCAN_VALUE struct.</param>
        public static S7_SCAN_VALUE_ ToUnManagedS7ScanValue(S7_SCAN_VALUE managedS7ScanValue)
        {
            S7_SCAN_VALUE_ unmanagedS7ScanValue = new S7_SCAN_VALUE_();
            unmanagedS7ScanValue.AckState = managedS7ScanValue.AckState;
            unmanagedS7ScanValue.AddValues = new S7_SCAN_ADD_VALUE_[managedS7ScanValue.AddValues.Length];
            for (int i = 0; i < unmanagedS7ScanValue.AddValues.Length; i++)
            {
                unmanagedS7ScanValue.AddValues[i] = Converter.ToUnManagedS7ScanAddValue(managedS7ScanValue.AddValues[i]);
            }
            unmanagedS7ScanValue.AnzAddValues = managedS7ScanValue.AnzAddValues;
            unmanagedS7ScanValue.EventId = managedS7ScanValue.EventId;
            unmanagedS7ScanValue.EventState = managedS7ScanValue.EventState;
            unmanagedS7ScanValue.State = managedS7ScanValue.State;

            return unmanagedS7ScanValue;
        }

        /// <summary>
        /// converts the unmanaged S7_SCAN_ADD_VALUE struct to a managed S7_SCAN_ADD_VALUE struct.
        /// </summary>
        /// <param name="unmanagedS7ScanAddValue">the unmanaged S7_SCAN_ADD_VALUE struct</param>
        public static S7_SCAN_ADD_VALUE ToManagedS7ScanAddValue(S7_SCAN_ADD_VALUE_ unmanagedS7ScanAddValue)
        {
            return new S7_SCAN_ADD_VALUE()
            {
                DataLen = unmanagedS7ScanAddValue.DataLen,
                DataType = unmanagedS7ScanAddValue.DataType,
                Value = unmanagedS7ScanAddValue.Value
            };
        }

        /// <summary>
        /// converts the managed S7_SCAN_ADD_VALUE struct to a unmanaged S7_SCAN_ADD_VALUE struct.
        /// </summary>
        /// <param name="managedS7ScanAddValue">the managed S7_SCAN_ADD_VALUE struct.</param>
        public static S7_SCAN_ADD_VALUE_ ToUnManagedS7ScanAddValue(S7_SCAN_ADD_VALUE managedS7ScanAddValue)
        {
            return new S7_SCAN_ADD_VALUE_()
            {
                DataLen = managedS7ScanAddValue.DataLen,
                DataType = managedS7ScanAddValue.DataType,
                Value = managedS7ScanAddValue.Value
            };
        }

        /// <summary>
        /// converts the unmanaged S7_DIAG_MSG struct to a managed S7_DIAG_MSG struct.
        /// </summary>
        /// <param name="unmanagedS7DiagMsg">the unmanaged S7_DIAG_MSG struct</param>
        public static S7_DIAG_MSG ToManagedS7DiagMsg(S7_DIAG_MSG_ unmanagedS7DiagMsg)
        {
            return new S7_DIAG_MSG()
            {
                AnlInfo = unmanagedS7DiagMsg.AnlInfo,
                ID = unmanagedS7DiagMsg.ID,
                Timestamp = Converter.ToManagedDT(unmanagedS7DiagMsg.Timestamp),
                Res1 = unmanagedS7DiagMsg.Res1,
                Res2 = unmanagedS7DiagMsg.Res2,
                Res3 = unmanagedS7DiagMsg.Res3
            };
        }

        /// <summary>
        /// converts the managed S7_DIAG_MSG struct to a unmanaged S7_DIAG_MSG struct.
        /// </summary>
        /// <param name="managedS7DiagMsg">the managed S7_DIAG_MSG struct</param>
        public static S7_DIAG_MSG_ ToUnManagedS7DiagMsg(S7_DIAG_MSG managedS7DiagMsg)
        {
            return new S7_DIAG_MSG_()
            {
                AnlInfo = managedS7DiagMsg.AnlInfo,
                ID = managedS7DiagMsg.ID,
                Timestamp = Converter.ToUnManagedDT(managedS7DiagMsg.Timestamp),
                Res1 = 0,
                Res2 = 0,
                Res3 = 0
            };
        }

        #endregion

        #region RFC1006

        public static Rfc1006Server ToManagedRfc1006Server(RFC_1006_SERVER unmanagedrfc)
        {
            Rfc1006Server rfc = new Rfc1006Server();
            // Only LenLoc bytes are copied, so the managed TSAP array must hold at least that
            // many.
            Array.Copy(unmanagedrfc.Local, 0, rfc.LocalTsap, 0, unmanagedrfc.LenLoc);
            rfc.LocalTsapLength = unmanagedrfc.LenLoc;
            Array.Copy(unmanagedrfc.Rem, 0, rfc.RemoteTsap, 0, unmanagedrfc.LenRem);
            rfc.RemoteTsapLength = unmanagedrfc.LenRem;
            rfc.RemoteIpAddress = ConvertToString(unmanagedrfc.RemAddress);

            return rfc;
        }

        /// <summary>
        /// The TSAP fields are fixed at 16 bytes. A length above 16 makes Array.Copy throw. The
        /// address is padded or cut to 64 bytes.
        /// </summary>
        public static RFC_1006_SERVER ToUnmanagedRfc1006Server(Rfc1006Server managedrfc)
        {
            RFC_1006_SERVER unmanagedrfc = new RFC_1006_SERVER();
            unmanagedrfc.Local = new byte[16];
            Array.Copy(managedrfc.LocalTsap, 0, unmanagedrfc.Local, 0, managedrfc.LocalTsapLength);
            unmanagedrfc.LenLoc = managedrfc.LocalTsapLength;
            unmanagedrfc.Rem = new byte[16];
            Array.Copy(managedrfc.RemoteTsap, 0, unmanagedrfc.Rem, 0, managedrfc.RemoteTsapLength);
            unmanagedrfc.LenRem = managedrfc.RemoteTsapLength;
            unmanagedrfc.RemAddress = Converter.ConvertToBytes(64, managedrfc.RemoteIpAddress);

            return unmanagedrfc;
        }

        #endregion

        #region NCK Alarm functions

        public static NCKAlarmFilltext ToManagedNckAlarmFilltext(NCKAlarmFilltext_ unmanaged_nckalarmfilltext)
        {
            // Fill text is cut at its first null byte, so any bytes after it are dropped.
            return new NCKAlarmFilltext() {
				Type = unmanaged_nckalarmfilltext.Type, 
				Text = ConvertNullTerminatedToString(unmanaged_nckalarmfilltext.Text)
			};
        } 

        /// <summary>
        /// Converts unmanaged NCK Alarm structure (NCKAlarm_) to managed NCK Alarm structure (NCKAlarm).
        /// </summary>
        public static NCKAlarm ToManagedNckAlarm(NCKAlarm_ unmanaged_nckalarm)
        {
            NCKAlarm alarm = new NCKAlarm();
            alarm.AlarmNumber = unmanaged_nckalarm.AlarmNumber;
            alarm.ClearInfo = unmanaged_nckalarm.ClearInfo;
            alarm.Id = unmanaged_nckalarm.Id;
            alarm.Timestamp = Converter.ToManagedDT(unmanaged_nckalarm.Timestamp);
            // Four native fill-text fields map in order onto managed indexes 0 to 3.
            alarm.Filltext[0] = Converter.ToManagedNckAlarmFilltext(unmanaged_nckalarm.Filltext1);
			alarm.Filltext[1] = Converter.ToManagedNckAlarmFilltext(unmanaged_nckalarm.Filltext2);
			alarm.Filltext[2] = Converter.ToManagedNckAlarmFilltext(unmanaged_nckalarm.Filltext3);
			alarm.Filltext[3] = Converter.ToManagedNckAlarmFilltext(unmanaged_nckalarm.Filltext4);
			
            return alarm;
        }

        public static DATA_ALARM40_TIA ToManagedDATA_ALARM40_TIA(DATA_ALARM40_TIA_ unmanaged_dataAlarm40TIA)
        {
            DATA_ALARM40_TIA data_alarm40TIA = new DATA_ALARM40_TIA();

            // These alarm texts are decoded as UTF-8 with every null byte removed.
            data_alarm40TIA.Name = Converter.ToString(unmanaged_dataAlarm40TIA.Name, Encoding.UTF8);
            data_alarm40TIA.Type = Converter.ToString(unmanaged_dataAlarm40TIA.Type, Encoding.UTF8);
            data_alarm40TIA.Path = Converter.ToString(unmanaged_dataAlarm40TIA.Path, Encoding.UTF8);
            data_alarm40TIA.ClassDisplayName = Converter.ToString(unmanaged_dataAlarm40TIA.ClassDisplayName, Encoding.UTF8);
            data_alarm40TIA.Text = Converter.ToString(unmanaged_dataAlarm40TIA.Text, Encoding.UTF8);
            data_alarm40TIA.Info = Converter.ToString(unmanaged_dataAlarm40TIA.Info, Encoding.UTF8);
            data_alarm40TIA.AddText[0] = Converter.ToString(unmanaged_dataAlarm40TIA.AddText1, Encoding.UTF8);
            data_alarm40TIA.AddText[1] = Converter.ToString(unmanaged_dataAlarm40TIA.AddText2, Encoding.UTF8);
            data_alarm40TIA.AddText[2] = Converter.ToString(unmanaged_dataAlarm40TIA.AddText3, Encoding.UTF8);
            data_alarm40TIA.AddText[3] = Converter.ToString(unmanaged_dataAlarm40TIA.AddText4, Encoding.UTF8);
            data_alarm40TIA.AddText[4] = Converter.ToString(unmanaged_dataAlarm40TIA.AddText5, Encoding.UTF8);
            data_alarm40TIA.AddText[5] = Converter.ToString(unmanaged_dataAlarm40TIA.AddText6, Encoding.UTF8);
            data_alarm40TIA.AddText[6] = Converter.ToString(unmanaged_dataAlarm40TIA.AddText7, Encoding.UTF8);
            data_alarm40TIA.AddText[7] = Converter.ToString(unmanaged_dataAlarm40TIA.AddText8, Encoding.UTF8);
            data_alarm40TIA.AddText[8] = Converter.ToString(unmanaged_dataAlarm40TIA.AddText9, Encoding.UTF8);
            data_alarm40TIA.MsgClass = unmanaged_dataAlarm40TIA.MsgClass;
            data_alarm40TIA.Priority = unmanaged_dataAlarm40TIA.Priority;
            data_alarm40TIA.AckGroup = unmanaged_dataAlarm40TIA.AckGroup;
            data_alarm40TIA.Acknowledge = unmanaged_dataAlarm40TIA.Acknowledge;
            data_alarm40TIA.InfoReport = unmanaged_dataAlarm40TIA.InfoReport;

            return data_alarm40TIA;
        }
        #endregion

        #region String-Methods

        /// <summary>
        /// Converts a byte array into a string with the specified encoding and removes all null characters.
        /// </summary>
        /// <param name="bytes">The byte array.</param>
        /// <param name="enc">The encoding.</param>
        /// <returns>The converted string, or the exception message if the conversion failed.</returns>
        public static string ToString(byte[] bytes, Encoding enc)
        {
            // Problemlose Behandlung von NullReferencen
            if (bytes == null || enc == null)
                return string.Empty;

            try
            {
                // Null-Bytes entfernen um leerzeiche zu vermeiden
                return enc.GetString(bytes, 0, bytes.Length).Replace("\0", "");
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                return str;
            }
        }

        /// <summary>
        /// Decodes only the first byteCount bytes. byteCount must not exceed the array length.
        /// </summary>
        public static string ToString(byte[] bytes, int byteCount, Encoding enc)
        {
            if (bytes == null || enc == null)
                return string.Empty;

            try
            {
                return enc.GetString(bytes, 0, byteCount).Replace("\0", "");
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                return str;
            }
        }

        /// <summary>
        /// Converts a string text into a byte array with the specified encoding.
        /// </summary>
        /// <param name="text">the string.</param>
        /// <param name="enc">The encoding.</param>
        /// <returns>Null if encoding or text is null otherwise the converted byte array</returns>
        public static byte[] ToByteArray(string text, Encoding enc)
        {
            if (enc == null || text == null)
                return null;

            return enc.GetBytes(text);
        }

        /// <summary>
        /// Converts a string text into a null-terminated byte array with the specified encoding.
        /// </summary>
        /// <param name="text">the string.</param>
        /// <param name="enc">The encoding.</param>
        /// <returns>Null if encoding or text is null otherwise the converted byte array</returns>
        public static byte[] ToNullTerminatedByteArray(string text, Encoding enc)
        {
            if (enc == null || text == null)
                return null;

            // The terminator is encoded along with the text, so its size follows the encoding: one
            // byte for ASCII.
            return enc.GetBytes(text + (char)0);
        }

        /// <summary>
        /// Converts a string text into a null-terminated byte array.
        /// </summary>
        /// <param name="text">the string.</param>
        /// <param name="bytes">Byte array of the string value including the null-terminator.</param>
        /// <returns>False if not converted, otherwise true.</returns>
        public static bool ToNullTerminatedStringAsBytes(string text, ref byte[] bytes)
        {
            // Empty text is reported as not converted and leaves bytes unchanged, so the caller
            // must handle that case.
            if (string.IsNullOrEmpty(text))
                return false;

            try
            {
                bytes = MultiPlatformEncoding.Default.GetBytes(text + (char)0);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static byte[] ConvertToBytes(int fullByteArraySize, string text)
        {
            byte[] array = new byte[fullByteArraySize];

            // truncate the string to the desired length
            string s = text.Length > fullByteArraySize ? text.Substring(0, fullByteArraySize) : text;

            byte[] temp = MultiPlatformEncoding.Default.GetBytes(s);
            Buffer.BlockCopy(temp, 0, array, 0, temp.Length);

            return array;
        }
        /// <summary>
        /// Removes every null byte, so fixed-size padded fields decode to their text alone.
        /// </summary>
        public static string ConvertToString(byte[] array)
        {
            if (array == null)
                return string.Empty;

            // remove '\0' for valid results
            return MultiPlatformEncoding.Default.GetString(array, 0, array.Length).Replace("\0", "");
        }

        /// <summary>
        /// Converts from byte array to string and respects the first terminating character '\0'.
        /// IBN api messages (TIA Informationsmeldung with J und K) are sent from the PLC 
        /// to AGLINK as ANSI strings, null terminated, with the size of 128 bytes, for
        /// example "Projekt-Lesefehler: ProgrammBlock'\0', Block:'\0'', Project:'\0'".
        /// There is no possibilty to get the length as the string value contains several '\0'.
        /// Thus the string is parsed until the first terminating element. The other 
        /// terminating elements won't be visible.
        /// </summary>
        /// <param name="array">The byte array which will be encoded.</param>
        /// <returns>The parsed string until the first '\0'. If no '\0' would be included all
        /// bytes will be encoded.</returns>
        public static String ConvertNullTerminatedToString(byte[] array)
        {
			if (array == null || array.Length==0)
				return string.Empty;

            // The string will end when finding the first '\0' - others are ignored.
			int stringEnd=Array.IndexOf(array, (byte)0, 0, array.Length); 
			if (stringEnd>=0)
                return MultiPlatformEncoding.Default.GetString(array, 0, stringEnd);
			
			return MultiPlatformEncoding.Default.GetString(array, 0, array.Length);
        }

        /// <summary>
        /// Decodes only maxLength bytes. maxLength must not exceed the array length.
        /// </summary>
        public static string ConvertToString(byte[] array, int maxLength)
        {
            if (array == null)
                return string.Empty;

            // remove '\0' for valid results
            return MultiPlatformEncoding.Default.GetString(array, 0, maxLength).Replace("\0", "");
        }

        /// <summary>
        /// Reads a byte pointer from unmanaged memory and converts it into a
        /// string.
        /// </summary>
        /// <param name="pointer">The byte pointer.</param>
        /// <param name="maxLength">The maximum length aof the byte array.</param>
        /// <returns>The converted string.</returns>
        public static string ReadText(IntPtr pointer, int maxLength)
        {
            byte[] array = new byte[maxLength];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = Marshal.ReadByte(pointer, i);

                if (array[i] == 0)
                break;
            }

            // Bytes after the terminator stay zero and are removed by ToString.
            string text = ToString(array, MultiPlatformEncoding.Default);

            return text;
        }

        #endregion

        #region Helper-Functions

        /// <summary>
        /// Converts the two parts to a 64-bit integer value.
        /// </summary>
        /// <param name="leftPart">The left part.</param>
        /// <param name="rightPart">The right part.</param>
        /// <returns>The converted 64-bit value.</returns>
        public static Int64 MakeInt64(Int32 leftPart, Int32 rightPart)
        {
            // The right part is widened as UInt32 so its sign bit is not spread into the high
            // half. For example, left 1 and right -1 give 0x00000001FFFFFFFF.
            return (((Int64)leftPart) << 32) | (UInt32)rightPart;
        }

        /// <summary>
        /// Converts a 64-bit integer value to its left part.
        /// </summary>
        /// <param name="value">The 64-bit integer value.</param>
        /// <returns>The 32-bit integer value..</returns>
        public static Int32 LeftDWord(Int64 value)
        {
            // An arithmetic shift; the result is exactly the upper 32 bits.
            return (Int32)(value >> 32);
        }

        /// <summary>
        /// Converts a 64-bit integer value to its right part.
        /// </summary>
        /// <param name="value">The 64-bit integer value.</param>
        /// <returns>The 32-bit integer value..</returns>
        public static Int32 RightDWord(Int64 value)
        {
            // The mask keeps the low 32 bits, and the cast keeps their bit pattern, so 0xFFFFFFFF
            // returns -1.
            return (Int32)(value & 0xFFFFFFFF);
        }
        #endregion

        #region Parameter conversion

        /// <summary>
        /// The function converts unmanaged parameter, according to the parameter type, to the managed pendant.
        /// </summary>
        /// <param name="para"> the parameter which is to convert. The type must be IntPtr to convert
        /// S7_TCPIP to S7_TCPIPTIA, S7_NETLINKPRO, S7_NETLINK, S7_USB, S7_SOFTING, CP5613, CP5623, PCCP, S7_PCA,
        /// S5TCPIP, RFC1006 and S7_RED_CONN
        /// (other parameters cannot be converted because the size of the parameter is unknown.)</param>
        /// <param name="paraType">the type of the parameter.</param>
        /// <returns>The converted parameter</returns>
        public static object ToManagedParameter(object para, int paraType)
        {
            if (para is IntPtr)
            {
                // These codes select the native layout the pointer is read with. A wrong code
                // reads memory with the wrong layout.
                switch (paraType)
                {
                    case 1:
                        {
                            return ToManagedS7TCPIP((IntPtr)para);
                        }
                    case 3:
                        {
                            return ToManagedS7NetlinkPro((IntPtr)para);

                        }
                    case 2:
                        {
                            return ToManagedS7Netlink((IntPtr)para);
                        }
                    case 4:
                        {
                            return ToManagedS7NetlinkUSB((IntPtr)para);
                        }
                    case 5:
                        {
                            return ToManagedS7Softing((IntPtr)para);
                        }
                    case 6:
                        {
                            return ToManagedS7Cif((IntPtr)para);
                        }
                    case 18:
                        {
                            return ToManagedS7Cifx((IntPtr)para);
                        }
                    case 7:
                        {
                            return ToManagedS7Pca((IntPtr)para);
                        }
                    case 11:
                        {
                            return ToManagedS7PCCP((IntPtr)para);
                        }
                    case 21:
                        {
                            return ToManagedS7TCPIPTia((IntPtr)para);

                        }
                    case 20:
                        {
                            return ToManagedRfc1006((IntPtr)para);

                        }
                    case 19:
                        {
                            return ToManagedS7RedConn((IntPtr)para);
                        }
                    case 13:
                        {
                            return ToManagedS5tcpip((IntPtr)para);
                        }
                    default: return null;

                }
            }
            else if (para is S7_PROJ)
            {
                return ToManagedS7Project((S7_PROJ)para);
            }
            else if (para is S7_ROUTE)
            {
                return ToManagedS7Route((S7_ROUTE)para);
            }
            else if (para is S7CONN_IE)
            {
                return ToManagedS7ConnIE((S7CONN_IE)para);

            }
            else if (para is IPCONN)
            {
                return ToManagedIPConn((IPCONN)para);
            }
            else if (para is RK512_3964R)
            {
                return ToManagedRK512((RK512_3964R)para);

            }
            else if (para is S7_PLCDEF)
            {
                return ToManagedplcdef((S7_PLCDEF)para);
            }
            else if (para is S5_AS511)
            {
                return ToManagedS5AS511((S5_AS511)para);
            }
            else if (para is S7_PPI)
            {
                return ToManagedS7ppi((S7_PPI)para);
            }
            else if (para is S7_MODEM_AT)
            {
                return ToManagedS7ModemAt((S7_MODEM_AT)para);

            }
            else if (para is S7_MODEM_TAPI)
            {
                return ToManagedS7ModemTapi((S7_MODEM_TAPI)para);
            }
            else
                return null;
        }

        /// <summary>
        /// The function converts the managed parameter, according to the parameter type, to the unmanaged pendant.
        /// </summary>
        /// <param name="para"> the parameter which is to convert.</param>
        /// <param name="nativeBufferSize">Returns the size of the allocated native memory, if native memory is allocated.</param>
        /// <returns>The converted parameter</returns>
        public static object ToUnmanagedParameter(object para, ref int nativeBufferSize)
        {
            if (para is S7Project)
            {
                return ToUnmanagedS7Project((S7Project)para);
            }
            else if (para is S7Route)
            {
                return ToUnmanagedS7Route((S7Route)para);
            }
            else if (para is S7ConnIE)
            {
                return ToUnmanagedS7ConnIE((S7ConnIE)para);
            }
            else if (para is S7tcpip)
            {
                return ToUnmanagedS7TCPIP((S7tcpip)para, ref nativeBufferSize);
            }
            else if (para is S7tcpipTia)
            {
              
                return ToUnmanagedS7TCPIPTia((S7tcpipTia)para, ref nativeBufferSize);
            }

          	else if (para is S5tcpip)
            {
              
                return ToUnmanagedS5tcpip((S5tcpip)para, ref nativeBufferSize);
            }
    
            else if (para is IP_Conn)
            {
                return ToUnmanagedIPConn((IP_Conn)para);
            }
            else if (para is S7Cif)
            {
                return ToUnmanagedS7Cif((S7Cif)para, ref nativeBufferSize);
            }
            else if (para is S7Cifx)
            {
                return ToUnmanagedS7Cifx((S7Cifx)para, ref nativeBufferSize);
            }
            else if (para is S7Netlink)
            {
                return ToUnmanagedS7Netlink((S7Netlink)para, ref nativeBufferSize);
            }
			else if (para is S7NetlinkPRO)
            {
                return ToUnmanagedS7NetlinkPro((S7NetlinkPRO)para, ref nativeBufferSize);
            }
            else if (para is S7NetlinkUSB)
            {
                return ToUnmanagedS7NetlinkUSB((S7NetlinkUSB)para, ref nativeBufferSize);
            }
            else if (para is S7Softing)
            {
                return ToUnmanagedS7Softing((S7Softing)para, ref nativeBufferSize);
            }
            else if (para is S7Pca)
            {
                return ToUnmanagedS7Pca((S7Pca)para, ref nativeBufferSize);
            }
            else if (para is RK5123964R)
            {
                return ToUnmanagedRK512((RK5123964R)para);
            }
            else if (para is S7PlcDef)
            {
                return ToUnmanagedplcdef((S7PlcDef)para);
            }
            else if (para is S5AS511)
            {
                return ToUnmanagedS5AS511((S5AS511)para);
            }
            else if (para is S7PCCP)
            {
                return ToUnmanagedS7PCCP((S7PCCP)para, ref nativeBufferSize);
            }
            else if (para is S7PPI)
            {
                return ToUnmanagedS7ppi((S7PPI)para);
            }
            else if (para is S7ModemAt)
            {
                return ToUnmanagedS7ModemAt((S7ModemAt)para);
            }
            else if (para is S7ModemTapi)
            {
                return ToUnmanagedS7ModemTapi((S7ModemTapi)para);
            }
            else if (para is S7RedConn)
            {
                return ToUnmanagedS7RedConn((S7RedConn)para, ref nativeBufferSize);
            }
            else if (para is Rfc1006)
            {
                return ToUnmanagedRfc1006((Rfc1006)para, ref nativeBufferSize);
            }

            return null;
        }

        #region struct S7_PROJ / SC7Project / S7_PROJ_1 / S7Project1
        /// <summary>
        /// converts the S7_PROJ struct to the S7Project struct 
        /// </summary>
        public static S7Project ToManagedS7Project(S7_PROJ unmanagedproject)
        {
            S7Project managedproject = new S7Project();
            managedproject.Conn[0] = ToManagedS7Project1(unmanagedproject.Conn1);
            managedproject.Conn[1] = ToManagedS7Project1(unmanagedproject.Conn2);
            managedproject.Conn[2] = ToManagedS7Project1(unmanagedproject.Conn3);
            managedproject.Conn[3] = ToManagedS7Project1(unmanagedproject.Conn4);
            managedproject.Conn[4] = ToManagedS7Project1(unmanagedproject.Conn5);
            managedproject.Conn[5] = ToManagedS7Project1(unmanagedproject.Conn6);
            managedproject.Conn[6] = ToManagedS7Project1(unmanagedproject.Conn7);
            managedproject.Conn[7] = ToManagedS7Project1(unmanagedproject.Conn8);
            managedproject.Conn[8] = ToManagedS7Project1(unmanagedproject.Conn9);
            managedproject.Conn[9] = ToManagedS7Project1(unmanagedproject.Conn10);
            managedproject.Conn[10] = ToManagedS7Project1(unmanagedproject.Conn11);
            managedproject.Conn[11] = ToManagedS7Project1(unmanagedproject.Conn12);
            managedproject.Conn[12] = ToManagedS7Project1(unmanagedproject.Conn13);
            managedproject.Conn[13] = ToManagedS7Project1(unmanagedproject.Conn14);
            managedproject.Conn[14] = ToManagedS7Project1(unmanagedproject.Conn15);
            managedproject.Conn[15] = ToManagedS7Project1(unmanagedproject.Conn16);

            return managedproject;
        }

        /// <summary>
        /// converts the S7Project struct to the S7_PROJ struct 
        /// </summary>
        public static S7_PROJ ToUnmanagedS7Project(S7Project managedproject)
        {
            return new S7_PROJ()
            {
                Conn1 = ToUnmanagedS7Project1(managedproject.Conn[0]),
                Conn2 = ToUnmanagedS7Project1(managedproject.Conn[1]),
                Conn3 = ToUnmanagedS7Project1(managedproject.Conn[2]),
                Conn4 = ToUnmanagedS7Project1(managedproject.Conn[3]),
                Conn5 = ToUnmanagedS7Project1(managedproject.Conn[4]),
                Conn6 = ToUnmanagedS7Project1(managedproject.Conn[5]),
                Conn7 = ToUnmanagedS7Project1(managedproject.Conn[6]),
                Conn8 = ToUnmanagedS7Project1(managedproject.Conn[7]),
                Conn9 = ToUnmanagedS7Project1(managedproject.Conn[8]),
                Conn10 = ToUnmanagedS7Project1(managedproject.Conn[9]),
                Conn11 = ToUnmanagedS7Project1(managedproject.Conn[10]),
                Conn12 = ToUnmanagedS7Project1(managedproject.Conn[11]),
                Conn13 = ToUnmanagedS7Project1(managedproject.Conn[12]),
                Conn14 = ToUnmanagedS7Project1(managedproject.Conn[13]),
                Conn15 = ToUnmanagedS7Project1(managedproject.Conn[14]),
                Conn16 = ToUnmanagedS7Project1(managedproject.Conn[15])
            };
        }

        /// <summary>
        /// converts the S7_PROJ_1 struct to the S7Project1 struct
        /// </summary>
        public static S7Project1 ToManagedS7Project1(S7_PROJ_1 unmanagedproject1)
        {
            return new S7Project1()
            {
                LocRackNr = unmanagedproject1.bLocRackNr,
                LocResource = unmanagedproject1.bLocResource,
                LocSlotNr = unmanagedproject1.bLocSlotNr,
                PLCClass = (PLC_Class)unmanagedproject1.bPLCClass, 
                PlcNr = unmanagedproject1.lPlcNr,
                RemRackNr = unmanagedproject1.bRemRackNr,
                RemResource = unmanagedproject1.bRemResource,
                RemSlotNr = unmanagedproject1.bRemSlotNr
            };
        }

        /// <summary>
        /// converts the S7Project1 struct to the S7_PROJ_1 struct.
        /// </summary>
        public static S7_PROJ_1 ToUnmanagedS7Project1(S7Project1 managedproject1)
        {
            return new S7_PROJ_1()
            {
                bLocRackNr = managedproject1.LocRackNr,
                bLocResource = managedproject1.LocResource,
                bLocSlotNr = managedproject1.LocSlotNr,
                bPLCClass = (byte)managedproject1.PLCClass,
                lPlcNr = managedproject1.PlcNr,
                bRemRackNr = managedproject1.RemRackNr,
                bRemResource = managedproject1.RemResource,
                bRemSlotNr = managedproject1.RemSlotNr,
                bDummy1 = 0, 
                bDummy2 = 0, 
                bID = 0, 
                bReserve = new byte[2], 
                dwReserve = new uint[4]
            };
        }
        #endregion

        /// <summary>
        /// converts the S7_ROUTE structure to the S7Route structure.
        /// </summary>
        /// <param name="unmanagedroute">the S7_ROUTE structure</param>
        /// <returns>The S7Route structure</returns>
        public static S7Route ToManagedS7Route(S7_ROUTE unmanagedroute)
        {
            S7Route managedroute = new S7Route();
            managedroute.Route[0] = ToManagedS7Route1(unmanagedroute.Route1);
            managedroute.Route[1] = ToManagedS7Route1(unmanagedroute.Route2);
            managedroute.Route[2] = ToManagedS7Route1(unmanagedroute.Route3);
            managedroute.Route[3] = ToManagedS7Route1(unmanagedroute.Route4);
            managedroute.Route[4] = ToManagedS7Route1(unmanagedroute.Route5);
            managedroute.Route[5] = ToManagedS7Route1(unmanagedroute.Route6);
            managedroute.Route[6] = ToManagedS7Route1(unmanagedroute.Route7);
            managedroute.Route[7] = ToManagedS7Route1(unmanagedroute.Route8);
            managedroute.Route[8] = ToManagedS7Route1(unmanagedroute.Route9);
            managedroute.Route[9] = ToManagedS7Route1(unmanagedroute.Route10);
            managedroute.Route[10] = ToManagedS7Route1(unmanagedroute.Route11);
            managedroute.Route[11] = ToManagedS7Route1(unmanagedroute.Route12);
            managedroute.Route[12] = ToManagedS7Route1(unmanagedroute.Route13);
            managedroute.Route[13] = ToManagedS7Route1(unmanagedroute.Route14);
            managedroute.Route[14] = ToManagedS7Route1(unmanagedroute.Route15);
            managedroute.Route[15] = ToManagedS7Route1(unmanagedroute.Route16);

            return managedroute;
        }

        /// <summary>
        /// converts the S7Route strucuture to the S7_ROUTE structure.
        /// </summary>
        /// <returns>the S7_ROUTE stucture</returns>
        public static S7_ROUTE ToUnmanagedS7Route(S7Route managedroute)
        {
            return new S7_ROUTE()
            {
                Route1 = ToUnmanagedS7Route1(managedroute.Route[0]),
                Route2 = ToUnmanagedS7Route1(managedroute.Route[1]),
                Route3 = ToUnmanagedS7Route1(managedroute.Route[2]),
                Route4 = ToUnmanagedS7Route1(managedroute.Route[3]),
                Route5 = ToUnmanagedS7Route1(managedroute.Route[4]),
                Route6 = ToUnmanagedS7Route1(managedroute.Route[5]),
                Route7 = ToUnmanagedS7Route1(managedroute.Route[6]),
                Route8 = ToUnmanagedS7Route1(managedroute.Route[7]),
                Route9 = ToUnmanagedS7Route1(managedroute.Route[8]),
                Route10 = ToUnmanagedS7Route1(managedroute.Route[9]),
                Route11 = ToUnmanagedS7Route1(managedroute.Route[10]),
                Route12 = ToUnmanagedS7Route1(managedroute.Route[11]),
                Route13 = ToUnmanagedS7Route1(managedroute.Route[12]),
                Route14 = ToUnmanagedS7Route1(managedroute.Route[13]),
                Route15 = ToUnmanagedS7Route1(managedroute.Route[14]),
                Route16 = ToUnmanagedS7Route1(managedroute.Route[15]),
            };
        }

        /// <summary>
        /// converts the S7_ROUTE_1 structure to the S7Route1 structure.
        /// </summary>
        /// <param name="unmanagedroute">the S7_ROUTE_1 structure</param>
        /// <returns>the S7Route1 structure</returns>
        public static S7Route1 ToManagedS7Route1(S7_ROUTE_1 unmanagedroute)
        {
            S7Route1 managedroute = new S7Route1();
            // CopyTo requires the managed Address to be at least as long as the native array.
            unmanagedroute.Address.CopyTo(managedroute.Address, 0);
            managedroute.AddressLen = unmanagedroute.AddressLen;
            managedroute.ConnType = unmanagedroute.bConnType;
            managedroute.PlcNr = unmanagedroute.lPlcNr;
            managedroute.ProjectID = unmanagedroute.ProjectID;
            managedroute.RackNr = unmanagedroute.bRackNr;
            managedroute.SlotNr = unmanagedroute.bSlotNr;
            managedroute.SubnetID = unmanagedroute.SubnetID;

            return managedroute;
        }

        /// <summary>
        /// converts the S7Route1 struct to S7_ROUTE_1 structure.
        /// </summary>
        public static S7_ROUTE_1 ToUnmanagedS7Route1(S7Route1 managedroute)
        {
            S7_ROUTE_1 unmanagedroute = new S7_ROUTE_1();
            // The native address is fixed at 16 bytes. A longer managed array makes CopyTo throw.
            unmanagedroute.Address = new byte[16];
            managedroute.Address.CopyTo(unmanagedroute.Address, 0);
            unmanagedroute.AddressLen = managedroute.AddressLen;
            unmanagedroute.bConnType = managedroute.ConnType;
            unmanagedroute.lPlcNr = managedroute.PlcNr;
            unmanagedroute.ProjectID = managedroute.ProjectID;
            unmanagedroute.bRackNr = managedroute.RackNr;
            unmanagedroute.bSlotNr = managedroute.SlotNr;
            unmanagedroute.SubnetID = managedroute.SubnetID;
            // The reserve bytes are sized for the native layout.
            unmanagedroute.bReserve = new byte[5];

            return unmanagedroute;
        }

        #region struct S7CONN_IE / S7_CONN_IE

        /// <summary>
        /// converts the unmanaged S7_CONN_IE structure to th managed S7ConnIE structure.
        /// </summary>
        /// <param name="unmanagedconnie">the unmanaged S7_CONN_IE structure</param>
        /// <returns>the managed S7ConnIE structure</returns>
        public static S7ConnIE ToManagedS7ConnIE(S7CONN_IE unmanagedconnie)
        {
            S7ConnIE managedconnie = new S7ConnIE();
            managedconnie.Proj = ToManagedS7Project(unmanagedconnie.Proj);
            managedconnie.ConnsUsed = unmanagedconnie.iConnsUsed;
            managedconnie.Conn[0] = ToManagedS7ConnIE1(unmanagedconnie.Conn1);
            managedconnie.Conn[1] = ToManagedS7ConnIE1(unmanagedconnie.Conn2);
            managedconnie.Conn[2] = ToManagedS7ConnIE1(unmanagedconnie.Conn3);
            managedconnie.Conn[3] = ToManagedS7ConnIE1(unmanagedconnie.Conn4);
            managedconnie.Conn[4] = ToManagedS7ConnIE1(unmanagedconnie.Conn5);
            managedconnie.Conn[5] = ToManagedS7ConnIE1(unmanagedconnie.Conn6);
            managedconnie.Conn[6] = ToManagedS7ConnIE1(unmanagedconnie.Conn7);
            managedconnie.Conn[7] = ToManagedS7ConnIE1(unmanagedconnie.Conn8);
            managedconnie.Conn[8] = ToManagedS7ConnIE1(unmanagedconnie.Conn9);
            managedconnie.Conn[9] = ToManagedS7ConnIE1(unmanagedconnie.Conn10);
            managedconnie.Conn[10] = ToManagedS7ConnIE1(unmanagedconnie.Conn11);
            managedconnie.Conn[11] = ToManagedS7ConnIE1(unmanagedconnie.Conn12);
            managedconnie.Conn[12] = ToManagedS7ConnIE1(unmanagedconnie.Conn13);
            managedconnie.Conn[13] = ToManagedS7ConnIE1(unmanagedconnie.Conn14);
            managedconnie.Conn[14] = ToManagedS7ConnIE1(unmanagedconnie.Conn15);
            managedconnie.Conn[15] = ToManagedS7ConnIE1(unmanagedconnie.Conn16);

            return managedconnie;
        }

        /// <summary>
        /// converts the managed S7ConnIE structure to the unmanaged S7_CONN_IE structure.
        /// </summary>
        /// <param name="managedconnie">the managed S7ConnIE structure</param>
        /// <returns>the unmanaged S7_CONN_IE structure</returns>
        public static S7CONN_IE ToUnmanagedS7ConnIE(S7ConnIE managedconnie)
        {
            return new S7CONN_IE()
            {
                Proj = ToUnmanagedS7Project(managedconnie.Proj),
                iConnsUsed = managedconnie.ConnsUsed,
                Conn1 = ToUnmanagedS7ConnIE1(managedconnie.Conn[0]),
                Conn2 = ToUnmanagedS7ConnIE1(managedconnie.Conn[1]),
                Conn3 = ToUnmanagedS7ConnIE1(managedconnie.Conn[2]),
                Conn4 = ToUnmanagedS7ConnIE1(managedconnie.Conn[3]),
                Conn5 = ToUnmanagedS7ConnIE1(managedconnie.Conn[4]),
                Conn6 = ToUnmanagedS7ConnIE1(managedconnie.Conn[5]),
                Conn7 = ToUnmanagedS7ConnIE1(managedconnie.Conn[6]),
                Conn8 = ToUnmanagedS7ConnIE1(managedconnie.Conn[7]),
                Conn9 = ToUnmanagedS7ConnIE1(managedconnie.Conn[8]),
                Conn10 = ToUnmanagedS7ConnIE1(managedconnie.Conn[9]),
                Conn11 = ToUnmanagedS7ConnIE1(managedconnie.Conn[10]),
                Conn12 = ToUnmanagedS7ConnIE1(managedconnie.Conn[11]),
                Conn13 = ToUnmanagedS7ConnIE1(managedconnie.Conn[12]),
                Conn14 = ToUnmanagedS7ConnIE1(managedconnie.Conn[13]),
                Conn15 = ToUnmanagedS7ConnIE1(managedconnie.Conn[14]),
                Conn16 = ToUnmanagedS7ConnIE1(managedconnie.Conn[15])
            };
        }
        #endregion struct S7CONN_IE

        #region struct S7_CONN_IE_1 / S7ConnIE1

        /// <summary>
        /// converts the unmanaged S7_CONN_IE_1 structure to the managed S7ConnIE1 structure.
        /// </summary>
        /// <param name="unmanagedconnie1">the unmanaged S7_CONN_IE_1 structure</param>
        /// <returns>the managed S7ConnIE1 structure</returns>
        public static S7ConnIE1 ToManagedS7ConnIE1(S7CONN_IE_1 unmanagedconnie1)
        {
            return new S7ConnIE1()
            {
                Address = ConvertToString(unmanagedconnie1.Address),
                ConnID = unmanagedconnie1.wConnID,
                Credits = unmanagedconnie1.bCredits,
                Flags = unmanagedconnie1.Flags,
                LocalRackNr = unmanagedconnie1.bLocRackNr,
                LocalResource = unmanagedconnie1.bLocResource,
                LocalSlotNr = unmanagedconnie1.bLocSlotNr,
                PlcNr = unmanagedconnie1.wPlcNr,
                RemoteRackNr = unmanagedconnie1.bRemRackNr,
                RemoteResource = unmanagedconnie1.bRemResource,
                RemoteSlotNr = unmanagedconnie1.bRemSlotNr,
                TimeOut = unmanagedconnie1.lTimeOut,
                PortNr = unmanagedconnie1.wPortNr
            };
        }

        /// <summary>
        /// converts the mananged S7ConnIE1 structure to the unmanaged S7_CONN_IE_1 structure.
        /// </summary>
        /// <param name="managedconnie1">the mananged S7ConnIE1 structure.</param>
        /// <returns>the unmanaged S7_CONN_IE_1 structure</returns>
        public static S7CONN_IE_1 ToUnmanagedS7ConnIE1(S7ConnIE1 managedconnie1)
        {
            // The address is padded or cut to a 64-byte field, and all reserve and PDU fields are
            // cleared.
            return new S7CONN_IE_1()
            {
                Address = ConvertToBytes(64, managedconnie1.Address),
                wConnID = managedconnie1.ConnID,
                bCredits = managedconnie1.Credits,
                Flags = managedconnie1.Flags,
                bLocRackNr = managedconnie1.LocalRackNr,
                bLocResource = managedconnie1.LocalResource,
                bLocSlotNr = managedconnie1.LocalSlotNr,
                wPlcNr = managedconnie1.PlcNr,
                bRemRackNr = managedconnie1.RemoteRackNr,
                bRemResource = managedconnie1.RemoteResource,
                bRemSlotNr = managedconnie1.RemoteSlotNr,
                lTimeOut = managedconnie1.TimeOut,
                wPortNr = managedconnie1.PortNr,
                bDummy1 = 0,
                bDummy2 = 0,
                bReserveL5 = 0,
                lReserve = new Int32[5],
                wReserveL2 = 0,
                lReserveL2 = 0,
                lReserveL4 = new Int32[2],
                lReserveL5 = 0,
                wMaxPDUSize = 0
            };
        }

        #endregion struct S7CONN_IE_1

        #region S7_TCPIP

        /// <summary>
        /// converts the unmanaged S7_TCPIP structure to the managed S7tcpip structure.
        /// </summary>
        /// <param name="unmanagedtcpip">the unmanaged S7_TCPIP structure</param>
        /// <returns>the managed S7tcpip structure</returns>
        public static S7tcpip ToManagedS7TCPIP(IntPtr unmanagedtcpip)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            IntPtr tempPointer = IntPtr.Zero;

            // tempPointer is moved past the records, to where the project block starts.
            var s7tcpipReadStruct = NativeMemoryFunctions.CopyNativeMemoryToNetPackedStruct<S7_TCPIP_1>(unmanagedtcpip, maxPLC, ref tempPointer);
            S7tcpip managedtcpip = new S7tcpip();

            for (int i = 0; i < maxPLC; i++)
            {
                managedtcpip.Conn[i] = ToManagedS7TCPIP1(s7tcpipReadStruct[i]); 
            }

            S7Project proj = null;
            S7Route route = null;
            ReadS7ProjAndS7RouteFromNativeMemory(tempPointer, ref proj, ref route);
            managedtcpip.Proj = proj;
            managedtcpip.Route = route;
            
            return managedtcpip;
        }

        /// <summary>
        /// converts the unmanaged S7_TCPIP_TIA structure to the managed S7tcpipTia structure.
        /// </summary>
        /// <param name="unmanagedtcpip">the unmanaged S7_TCPIP_TIA structure</param>
        /// <returns>the managed S7tcpipTia structure</returns>
        public static S7tcpipTia ToManagedS7TCPIPTia(IntPtr unmanagedtcpip)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            IntPtr tempPointer = IntPtr.Zero;

            var s7tcpipReadStruct = NativeMemoryFunctions.CopyNativeMemoryToNetPackedStruct<S7_TCPIP_TIA_1>(unmanagedtcpip, maxPLC, ref tempPointer);
            S7tcpipTia managedtcpip = new S7tcpipTia();

            for (int i = 0; i < maxPLC; i++)
            {
                managedtcpip.Conn[i] = ToManagedS7TCPIPTIA1(s7tcpipReadStruct[i]); 
            }

            return managedtcpip;
        }

        public static Rfc1006 ToManagedRfc1006(IntPtr unmanagedtcpip)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            IntPtr tempPointer = IntPtr.Zero;

            var rfc1006ReadStruct = NativeMemoryFunctions.CopyNativeMemoryToNetPackedStruct<RFC_1006_1>(unmanagedtcpip, maxPLC, ref tempPointer);
            Rfc1006 managedrfc1 = new Rfc1006();
            for (int i = 0; i < maxPLC; i++)
            {
                managedrfc1.Conn[i] = ToManagedRfc1006_1(rfc1006ReadStruct[i]); 
            }

            return managedrfc1;
        }

        public static S5tcpip ToManagedS5tcpip(IntPtr unmanagedtcpip)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            IntPtr tempPointer = IntPtr.Zero;

            var rfc1006ReadStruct = NativeMemoryFunctions.CopyNativeMemoryToNetPackedStruct<S5_TCPIP_1>(unmanagedtcpip, maxPLC, ref tempPointer);
            S5tcpip managedrfc1 = new S5tcpip();
            for (int i = 0; i < maxPLC; i++)
            {
                managedrfc1.Conn[i] = ToManagedS5TCPIP1(rfc1006ReadStruct[i]); 
            }

            return managedrfc1;
        }

        public static S7RedConn ToManagedS7RedConn(IntPtr unmanagedtcpip)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            IntPtr tempPointer = IntPtr.Zero;

            // tempPointer ends after the records, where a single 32-bit flags word follows.
            var s7RedConnReadStruct = NativeMemoryFunctions.CopyNativeMemoryToNetPackedStruct<S7_RED_CONN_1>(unmanagedtcpip, maxPLC, ref tempPointer);
            S7RedConn managedtcpip = new S7RedConn();

            for (int i = 0; i < maxPLC; i++)
            {
                managedtcpip.Conn[i] = ToManagedS7RedConn1(s7RedConnReadStruct[i]); 
            }

            Int32 flags = Marshal.ReadInt32(tempPointer);
            managedtcpip.Flags = (UInt32)flags;

            return managedtcpip;
        }

        /// <summary>
        /// converts the managed S7tcpip structure to the unmanaged S7_TCPIP structure.
        /// </summary>
        /// <param name="managedtcpip">the managed S7tcpip structure</param>
        /// <returns>the unmanaged S7_TCPIP structure</returns>
        public static IntPtr ToUnmanagedS7TCPIP(S7tcpip managedtcpip, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = (maxPLC * Marshal.SizeOf(typeof(S7_TCPIP_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_PROJ_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_ROUTE_1)));
            nativeBufferSize = allocSize;
            IntPtr mem = Marshal.AllocHGlobal(allocSize);

            S7_TCPIP_1[] unmanagedtcpip1 = new S7_TCPIP_1[maxPLC];

            for (int i = 0; i < maxPLC; i++)
            {
                unmanagedtcpip1[i] = ToUnmanagedS7TCPIP1(managedtcpip.Conn[i]);
            }

            IntPtr destinationPtr = NativeMemoryFunctions.IntPtrAdd(mem, 0);

            // Returns the address just past the records, where the project block begins.
            destinationPtr = NativeMemoryFunctions.WriteManagedArrayToNativeMemory<S7_TCPIP_1>(unmanagedtcpip1, maxPLC, destinationPtr);

            // Proj and Route must be non-null and hold at least maxPLC entries.
            WriteS7ProjAndS7RouteToNativeMemory(managedtcpip.Proj, managedtcpip.Route, destinationPtr);

            return mem;
        }

        /// <summary>
        /// converts the managed S7tcpipTia structure to the unmanaged S7_TCPIP_TIA structure.
        /// </summary>
        /// <param name="managedtcpiptia">the managed S7tcpipTia structure</param>
        /// <returns>the unmanaged S7_TCPIP_TIA structure</returns>
        public static IntPtr ToUnmanagedS7TCPIPTia(S7tcpipTia managedtcpiptia, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = maxPLC * Marshal.SizeOf(typeof(S7_TCPIP_TIA_1));
            nativeBufferSize = allocSize;
            IntPtr mem = Marshal.AllocHGlobal(allocSize);

            S7_TCPIP_TIA_1[] unmanagedtcpiptia1 = new S7_TCPIP_TIA_1[maxPLC];

            for (int i = 0; i < maxPLC; i++)
            {
                unmanagedtcpiptia1[i] = Converter.ToUnmanagedS7TCPIPTIA1(managedtcpiptia.Conn[i]);
            }

            IntPtr destinationPtr = NativeMemoryFunctions.IntPtrAdd(mem, 0);

            destinationPtr = NativeMemoryFunctions.WriteManagedArrayToNativeMemory<S7_TCPIP_TIA_1>(unmanagedtcpiptia1, maxPLC, destinationPtr);

            return mem;
        }



        public static IntPtr ToUnmanagedRfc1006(Rfc1006 managedtcpiptia, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = maxPLC * Marshal.SizeOf(typeof(RFC_1006_1));
            nativeBufferSize = allocSize;
            IntPtr mem = Marshal.AllocHGlobal(allocSize);

            RFC_1006_1[] unmanagedrfc = new RFC_1006_1[maxPLC];

            for (int i = 0; i < maxPLC; i++)
            {
                unmanagedrfc[i] = ToUnmanagedRfc1006_1(managedtcpiptia.Conn[i]);
            }

            IntPtr destinationPtr = NativeMemoryFunctions.IntPtrAdd(mem, 0);

            destinationPtr = NativeMemoryFunctions.WriteManagedArrayToNativeMemory<RFC_1006_1>(unmanagedrfc, maxPLC, destinationPtr);

            return mem;
        }

        public static IntPtr ToUnmanagedS5tcpip(S5tcpip managedtcpiptia, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = maxPLC * Marshal.SizeOf(typeof(S5_TCPIP_1));
            nativeBufferSize = allocSize;
            IntPtr mem = Marshal.AllocHGlobal(allocSize);

            S5_TCPIP_1[] unmanagedtcpip = new S5_TCPIP_1[maxPLC];

            for (int i = 0; i < maxPLC; i++)
            {
                unmanagedtcpip[i] = ToUnmanagedS5TCPIP1(managedtcpiptia.Conn[i]);
            }

            IntPtr destinationPtr = NativeMemoryFunctions.IntPtrAdd(mem, 0);

            destinationPtr = NativeMemoryFunctions.WriteManagedArrayToNativeMemory<S5_TCPIP_1>(unmanagedtcpip, maxPLC, destinationPtr);
            return mem;
        }

        /// <summary>
        /// converts the managed S7RedConn structure to the unmanaged S7_RED_CONN structure
        /// to overcome a bug in lower .NET framework the size of the allocated memory is 
        /// increased by 28 bytes
        /// </summary>
        /// <param name="managedtcpiptia">the managed S7RedConn structure</param>
        /// <returns>the unmanaged S7_RED_CONN structure</returns>
        public static IntPtr ToUnmanagedS7RedConn(S7RedConn managedtcpiptia, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            // The extra 4 bytes hold the trailing flags word.
            int allocSize = (maxPLC * Marshal.SizeOf(typeof(S7_RED_CONN_1)) + 4) + 28;
            nativeBufferSize = allocSize;
            IntPtr mem = Marshal.AllocHGlobal(allocSize);

            S7_RED_CONN_1[] unmanagedtcpip = new S7_RED_CONN_1[maxPLC];

            for (int i = 0; i < maxPLC; i++)
            {
                unmanagedtcpip[i] = ToUnmanagedS7RedConn1(managedtcpiptia.Conn[i]);
            }

            IntPtr destinationPtr = NativeMemoryFunctions.IntPtrAdd(mem, 0);

            destinationPtr = NativeMemoryFunctions.WriteManagedArrayToNativeMemory<S7_RED_CONN_1>(unmanagedtcpip, maxPLC, destinationPtr);
            // The flags word goes right after the records, at the offset ToManagedS7RedConn reads
            // it from.
            Marshal.WriteInt32(destinationPtr, (int)managedtcpiptia.Flags);
            
            return mem;
        }

        #endregion struct S7TCPIP

        #region S7_TCPIP_1 / S7tcpip1

        /// <summary>
        /// converts the unmanaged S7_TCPIP_1 structure to the managed S7tcpip1 structure.
        /// </summary>
        /// <param name="unmanagedtcpip1">the unmanaged S7_TCPIP_1 structure</param>
        /// <returns>the managed S7tcpip1 structure</returns>
        public static S7tcpip1 ToManagedS7TCPIP1(S7_TCPIP_1 unmanagedtcpip1)
        {
            return new S7tcpip1()
            {
                Address = ConvertToString(unmanagedtcpip1.Address), 
                ConnType = unmanagedtcpip1.bConnType, 
                Credits = unmanagedtcpip1.bCredits, 
                Flags = unmanagedtcpip1.Flags,
                PLCClass = (PLC_Class)unmanagedtcpip1.PLCClass,
                PlcNr = unmanagedtcpip1.wPlcNr, 
                RemoteRackNr = unmanagedtcpip1.bRemRackNr, 
                RemoteSlotNr = unmanagedtcpip1.bRemSlotNr, 
                TimeOut = unmanagedtcpip1.lTimeOut, 
                PortNr = unmanagedtcpip1.wPortNr, 
                OwnPortNr = unmanagedtcpip1.wOwnPortNr, 
                OwnAddress = unmanagedtcpip1.dwOwnAddress
            };
        }

        /// <summary>
        /// converts the managed S7tcpip1 structure to the unmanaged S7_TCPIP_1 structure.
        /// </summary>
        /// <param name="managedtcpip1">the managed S7tcpip1 structure</param>
        /// <returns>the unmanaged S7_TCPIP_1 structure</returns>
        public static S7_TCPIP_1 ToUnmanagedS7TCPIP1(S7tcpip1 managedtcpip1)
        {
            return new S7_TCPIP_1()
            {
                Address = ConvertToBytes(64, managedtcpip1.Address),
                bConnType = managedtcpip1.ConnType,
                bCredits = managedtcpip1.Credits,
                Flags = managedtcpip1.Flags,
                PLCClass = (byte)managedtcpip1.PLCClass,
                wPlcNr = managedtcpip1.PlcNr,
                bRemRackNr = managedtcpip1.RemoteRackNr,
                bRemSlotNr = managedtcpip1.RemoteSlotNr,
                lTimeOut = managedtcpip1.TimeOut,
                wPortNr = managedtcpip1.PortNr,
                wOwnPortNr = managedtcpip1.OwnPortNr,
                dwOwnAddress = managedtcpip1.OwnAddress,
                bReserveL5 = 0,
                lReserve = new Int32[5],
                lReserveL4 = new Int32[3],
                lReserveL5 = 0,
                wDummy = 0,
                wMaxPDUSize = 0
            };
        }

        /// <summary>
        /// converts the unmanaged S5_TCPIP_1 structure to the managed S5tcpip1 structure.
        /// </summary>
        /// <param name="unmanagedtcpip1">the unmanaged S5_TCPIP_1 structure</param>
        /// <returns>the managed S5tcpip1 structure</returns>
        public static S5tcpip1 ToManagedS5TCPIP1(S5_TCPIP_1 unmanagedtcpip1)
        {
            return new S5tcpip1()
            {
                Address = ConvertToString(unmanagedtcpip1.Address),
                Flags = unmanagedtcpip1.Flags,
                NoRFC1006 = (unmanagedtcpip1.boNoRFC1006 == 1),
                PlcNr = unmanagedtcpip1.lPlcNr,
                Recv = ToManagedIPConn(unmanagedtcpip1.Recv),
                Send = ToManagedIPConn(unmanagedtcpip1.Send),
                TimeOut = unmanagedtcpip1.lTimeOut
            };
        }

        /// <summary>
        /// converts the managed S5tcpip1 structure to the unmanaged S5_TCPIP_1 structure.
        /// </summary>
        /// <param name="managedtcpip1">the managed S5tcpip1 structure</param>
        /// <returns>the unmanaged S5_TCPIP_1 structure</returns>
        public static S5_TCPIP_1 ToUnmanagedS5TCPIP1(S5tcpip1 managedtcpip1)
        {
            return new S5_TCPIP_1()
            {
                Address = ConvertToBytes(64, managedtcpip1.Address),
                Flags = managedtcpip1.Flags,
                boNoRFC1006 = managedtcpip1.NoRFC1006 ? 1 : 0,
                lPlcNr = managedtcpip1.PlcNr,
                Recv = ToUnmanagedIPConn(managedtcpip1.Recv),
                Send = ToUnmanagedIPConn(managedtcpip1.Send),
                lTimeOut = managedtcpip1.TimeOut,
                lReserve = new int[5],
                lReserveL2 = new int[2],
                lReserveL4 = new int[3],
                lReserveL5 = new int[2]
            };
        }
        #endregion struct S7_TCPIP_1

        #region struct S7_TCPIP_TIA_1 / S7tcpipTia1

        /// <summary>
        /// converts the unmanaged S7_TCPIP_TIA_1 structure to the managed S7tcpipTia1 structure.
        /// </summary>
        /// <param name="unmanagedtcpiptia1">the unmanaged S7_TCPIP_TIA_1 structure</param>
        /// <returns>the managed S7tcpipTia1 structure</returns>
        public static S7tcpipTia1 ToManagedS7TCPIPTIA1(S7_TCPIP_TIA_1 unmanagedtcpiptia1)
        {
            return new S7tcpipTia1()
            {
                Flags = unmanagedtcpiptia1.Flags,
                Address = ConvertToString(unmanagedtcpiptia1.Address),
                ConnTypeEx = (ConnTypeEx)unmanagedtcpiptia1.bConnTypeEx,
                PLCClassEx = (PLC_ClassEx)unmanagedtcpiptia1.bPLCClassEx, 
                OwnAddress = unmanagedtcpiptia1.dwOwnAddress,
                PlcNr = unmanagedtcpiptia1.wPlcNr, 
                PortNr = unmanagedtcpiptia1.wPortNr, 
                TimeOut = unmanagedtcpiptia1.lTimeOut, 
                OwnPortNr = unmanagedtcpiptia1.wOwnPortNr, 
                GlobalFlags = unmanagedtcpiptia1.GlobalFlags
            };
        }

        /// <summary>
        /// converts the managed S7tcpipTia1 structure to the unmanaged S7_TCPIP_TIA_1 structure.
        /// </summary>
        /// <param name="managedtcpiptia1">the managed S7tcpipTia1 structure</param>
        /// <returns>the unmanaged S7_TCPIP_TIA_1 structure</returns>
        public static S7_TCPIP_TIA_1 ToUnmanagedS7TCPIPTIA1(S7tcpipTia1 managedtcpiptia1)
        {
            return new S7_TCPIP_TIA_1()
            {
                Flags = managedtcpiptia1.Flags, 
                Address = ConvertToBytes(64, managedtcpiptia1.Address), 
                bConnTypeEx = (byte)managedtcpiptia1.ConnTypeEx,
                bPLCClassEx = (byte)managedtcpiptia1.PLCClassEx, 
                dwOwnAddress = managedtcpiptia1.OwnAddress,
                wPlcNr = managedtcpiptia1.PlcNr,
                wPortNr = managedtcpiptia1.PortNr,
                lTimeOut = managedtcpiptia1.TimeOut,
                wOwnPortNr = managedtcpiptia1.OwnPortNr,
                GlobalFlags = managedtcpiptia1.GlobalFlags,

                // hard coded values:
                bReserveL5 = 0,
                wReserveL5 = 0,  
                lReserveL5 = 0,
                bReserveL4 = new byte[3],
                lReserveL4 = new int[3],
                lReserve = new int[4],
                wDummy = 0
            };
        }
        #endregion struct S7_TCPIP_TIA_1

        #region IPCONN 

        /// <summary>
        /// converts the unmanaged IPCONN structure to the managed IP_Conn structure.
        /// </summary>
        /// <param name="unmanagedipconn">the unmanaged IPCONN structure</param>
        /// <returns>the managed IP_Conn structure</returns>
        public static IP_Conn ToManagedIPConn(IPCONN unmanagedipconn)
        {
            return new IP_Conn()
            {
                LenLocal = unmanagedipconn.LenLoc,
                LenRemote = unmanagedipconn.LenRem,
                Local = ConvertToString(unmanagedipconn.Local),
                PortNr = unmanagedipconn.PortNr,
                Remote = ConvertToString(unmanagedipconn.Rem)
            };
        }

        /// <summary>
        /// converts the managed IP_Conn structure to the unmanaged IPCONN structure.
        /// </summary>
        /// <param name="managedipconn">the managed IP_Conn structure</param>
        /// <returns>the unmanaged IPCONN structure</returns>
        public static IPCONN ToUnmanagedIPConn(IP_Conn managedipconn)
        {
            return new IPCONN()
            {
                LenLoc = managedipconn.LenLocal,
                LenRem = managedipconn.LenRemote,
                Local = ConvertToBytes(16, managedipconn.Local),
                PortNr = managedipconn.PortNr,
                Rem = ConvertToBytes(16, managedipconn.Remote)
            };
        }
        #endregion struct IPCONN

        #region struct S7_CIF - S7Cif

        /// <summary>
        /// converts the unmanaged S7_CIF structure to managed S7Cif class, missing parameters to be filled after this function includes S7Project and S7Route
        /// </summary>
        /// <param name="unmanagedcif">the unmanaged S7_CIF structure.</param>
        /// <returns>the managed S7Cif class</returns>
        public static S7Cif ToManagedCifWithoutProjAndRoute(S7_CIF unmanagedcif)
        {
            return new S7Cif()
            {
                align = unmanagedcif.align,
                BoardNr = unmanagedcif.BoardNr,
                ConnType = unmanagedcif.ConnType,
                Credits = unmanagedcif.bCredits,
                Flags = unmanagedcif.Flags,
                HSA = unmanagedcif.HSA,
                L3Flags = unmanagedcif.L3Flags,
                MPIBaud = unmanagedcif.MPIBaud,
                PGAdr = unmanagedcif.PGAdr,
                Profil = unmanagedcif.Profil,
                retries = unmanagedcif.retries,
                tgap = unmanagedcif.tgap,
                TimeOut = unmanagedcif.lTimeOut,
                tmax = unmanagedcif.tmax,
                tmin = unmanagedcif.tmin,
                tquiet = unmanagedcif.tquiet,
                tset = unmanagedcif.tset,
                tslot = unmanagedcif.tslot,
                ttr = unmanagedcif.ttr,
                UseFlashParas = (unmanagedcif.UseFlashParas == 1)
            };
        }

        /// <summary>
        /// converts the managed S7Cif class to the unmanaged S7_CIF structure without S7Project and S7Route
        /// </summary>
        public static S7_CIF ToUnmanagedCifWithoutProjandRoute(S7Cif managedcif)
        {
            return new S7_CIF()
            {
                align = managedcif.align,
                BoardNr = managedcif.BoardNr,
                ConnType = managedcif.ConnType,
                bCredits = managedcif.Credits,
                Flags = managedcif.Flags,
                HSA = managedcif.HSA,
                L3Flags = managedcif.L3Flags,
                MPIBaud = managedcif.MPIBaud,
                PGAdr = managedcif.PGAdr,
                Profil = managedcif.Profil,
                retries = managedcif.retries,
                tgap = managedcif.tgap,
                lTimeOut = managedcif.TimeOut,
                tmax = managedcif.tmax,
                tmin = managedcif.tmin,
                tquiet = managedcif.tquiet,
                tset = managedcif.tset,
                tslot = managedcif.tslot,
                ttr = managedcif.ttr,
                UseFlashParas = managedcif.UseFlashParas ? 1 : 0,
                lReserve = new int[4],
                lReserveL2 = new int[6],
                lReserveL3 = 0,
                lReserveL4 = new int[2],
                lReserveL5 = 0,
                bInternal = 0,
                NotUsed2 = 0,
                wMaxPDUSize = 0
            };
        }

        /// <summary>
        /// converts the unmanaged S7_CIFX structure to managed S7Cifx class, missing parameters to be filled after this function includes S7Project and S7Route
        /// </summary>
        public static S7Cifx ToManagedCifxWithoutProjAndRoute(S7_CIFX unmanagedcifx)
        {
            return new S7Cifx()
            {
                align = unmanagedcifx.align,
                BoardNr = unmanagedcifx.BoardNr,
                ChannelNr = unmanagedcifx.ChannelNr,
                ConnTyp = unmanagedcifx.ConnTyp,
                Credits = unmanagedcifx.bCredits,
                Flags = unmanagedcifx.Flags,
                HSA = unmanagedcifx.HSA,
                L3Flags = unmanagedcifx.L3Flags,
                MPIBaud = unmanagedcifx.MPIBaud,
                PGAdr = unmanagedcifx.PGAdr,
                Profil = unmanagedcifx.Profil,
                retries = unmanagedcifx.retries,
                tgap = unmanagedcifx.tgap,
                TimeOut = unmanagedcifx.lTimeOut,
                tmax = unmanagedcifx.tmax,
                tmin = unmanagedcifx.tmin,
                tquiet = unmanagedcifx.tquiet,
                tset = unmanagedcifx.tset,
                tslot = unmanagedcifx.tslot,
                ttr = unmanagedcifx.ttr,
                UseFlashParas = (unmanagedcifx.UseFlashParas == 1)
            };
        }

        /// <summary>
        /// converts the managed S7Cifx structure to managed S7_CIFX structure without S7Project and S7Route information
        /// </summary>
        /// <param name="managedcifx">the managed managed S7Cifx structure</param>
        /// <returns>the unmanaged S7_CIFX structure</returns>
        public static S7_CIFX ToUnmanagedCifxWithoutProjandRoute(S7Cifx managedcifx)
        {
            return new S7_CIFX()
            {
                align = managedcifx.align,
                BoardNr = managedcifx.BoardNr,
                ChannelNr = managedcifx.ChannelNr,
                ConnTyp = managedcifx.ConnTyp,
                bCredits = managedcifx.Credits,
                Flags = managedcifx.Flags,
                HSA = managedcifx.HSA,
                L3Flags = managedcifx.L3Flags,
                MPIBaud = managedcifx.MPIBaud,
                PGAdr = managedcifx.PGAdr,
                Profil = managedcifx.Profil,
                retries = managedcifx.retries,
                tgap = managedcifx.tgap,
                lTimeOut = managedcifx.TimeOut,
                tmax = managedcifx.tmax,
                tmin = managedcifx.tmin,
                tquiet = managedcifx.tquiet,
                tset = managedcifx.tset,
                tslot = managedcifx.tslot,
                ttr = managedcifx.ttr,
                UseFlashParas = managedcifx.UseFlashParas ? 1 : 0,
                lReserve = new int[4],
                lReserveL2 = new int[5],
                lReserveL3 = 0,
                lReserveL4 = new int[2],
                lReserveL5 = 0,
                NotUsed2 = 0,
                wMaxPDUSize = 0,
                bInternal = 0
            };
        }

        /// <summary>
        /// converts the unmanaged S7_NL structur to the managed S7Netlink structure without S7Project and S7Route information
        /// </summary>
        public static S7Netlink ToManagedS7NetlinkWithoutProjAndRoute(S7_NL unmanagednetlink)
        {
            return new S7Netlink()
            {
                Address = ConvertToString(unmanagednetlink.Address),
                align = unmanagednetlink.align,
                ConnType = unmanagednetlink.ConnType,
                Credits = unmanagednetlink.bCredits,
                Flags = unmanagednetlink.Flags,
                HSA = unmanagednetlink.HSA,
                L3Flags = unmanagednetlink.L3Flags,
                MPIBaud = unmanagednetlink.MPIBaud,
                PGAdr = unmanagednetlink.PGAdr,
                Profil = unmanagednetlink.Profil,
                retries = unmanagednetlink.retries,
                SingleMaster = (unmanagednetlink.SingleMaster == 1),
                tgap = unmanagednetlink.tgap,
                TimeOut = unmanagednetlink.lTimeOut,
                tmax = unmanagednetlink.tmax,
                tmin = unmanagednetlink.tmin,
                tquiet = unmanagednetlink.tquiet,
                tset = unmanagednetlink.tset,
                tslot = unmanagednetlink.tslot,
                ttr = unmanagednetlink.ttr,
                UseFlashParas = (unmanagednetlink.UseFlashParas == 1),
                OwnPortNr = unmanagednetlink.wOwnPortNr,
                OwnAddress = unmanagednetlink.dwOwnAddress
            };
        }

        /// <summary>
        /// converts the managed S7Netlink structure to managed S7_NL structure without S7Project and S7Route information
        /// </summary>
        /// <param name="managednetlink"></param>
        public static S7_NL ToUnmanagedS7NetlinkWithoutProjAndRoute(S7Netlink managednetlink)
        {
            return new S7_NL()
            {
                Address = ConvertToBytes(64, managednetlink.Address),
                align = managednetlink.align,
                ConnType = managednetlink.ConnType,
                bCredits = managednetlink.Credits,
                Flags = managednetlink.Flags,
                HSA = managednetlink.HSA,
                L3Flags = managednetlink.L3Flags,
                MPIBaud = managednetlink.MPIBaud,
                PGAdr = managednetlink.PGAdr,
                Profil = managednetlink.Profil,
                retries = managednetlink.retries,
                SingleMaster = managednetlink.SingleMaster ? 1 : 0,
                tgap = managednetlink.tgap,
                lTimeOut = managednetlink.TimeOut,
                tmax = managednetlink.tmax,
                tmin = managednetlink.tmin,
                tquiet = managednetlink.tquiet,
                tset = managednetlink.tset,
                tslot = managednetlink.tslot,
                ttr = managednetlink.ttr,
                UseFlashParas = managednetlink.UseFlashParas ? 1 : 0,
                wOwnPortNr = managednetlink.OwnPortNr,
                dwOwnAddress = managednetlink.OwnAddress,

                //Hard coded
                bReserveL5 = 0,
                lReserve = new int[7],
                lReserveL3 = 0,
                lReserveL4 = new int[2],
                lReserveL5 = 0,
                wMaxPDUSize = 0,
                wSpecialPN = 0
            };
        }

        #endregion struct S7_CIF - S7Cif

        /// <summary>
        /// converts a native unmanaged structure to managed S7NetlinkPro.
        /// </summary>
        /// <param name="unmanagednetlink">the pointer to the S7_NLPRO structure</param>
        /// <returns>The managed S7NetlinkPRO structure</returns>
        public static S7NetlinkPRO ToManagedS7NetlinkPro(IntPtr unmanagednetlink)
        {
            IntPtr tempPointer = IntPtr.Zero;
            var s7r = NativeMemoryFunctions.ReadNativeMemoryToManagedStruct<S7_NLPRO>(unmanagednetlink, ref tempPointer);

            S7Project proj = null;
            S7Route route = null;
            ReadS7ProjAndS7RouteFromNativeMemory(tempPointer, ref proj, ref route);
            
            S7NetlinkPRO netlinkpro = Converter.ToManagedS7NetlinkProWithoutProjandRoute(s7r);
            netlinkpro.Proj = proj;
            netlinkpro.Route = route;

            return netlinkpro;
        }

        public static S7Netlink ToManagedS7Netlink(IntPtr unmanagednetlink)
        {
            IntPtr tempPointer = IntPtr.Zero;
            var s7r = NativeMemoryFunctions.ReadNativeMemoryToManagedStruct<S7_NL>(unmanagednetlink, ref tempPointer);

            S7Project proj = null;
            S7Route route = null;
            ReadS7ProjAndS7RouteFromNativeMemory(tempPointer, ref proj, ref route);
            
            S7Netlink netlink = ToManagedS7NetlinkWithoutProjAndRoute(s7r);
            netlink.Proj = proj;
            netlink.Route = route;

            return netlink;
        }

        public static S7Softing ToManagedS7Softing(IntPtr unmanagednetlink)
        {
            IntPtr tempPointer = IntPtr.Zero;
            var s7r = NativeMemoryFunctions.ReadNativeMemoryToManagedStruct<S7_SOFTING>(unmanagednetlink, ref tempPointer);

            S7Project proj = null;
            S7Route route = null;
            ReadS7ProjAndS7RouteFromNativeMemory(tempPointer, ref proj, ref route);
            
            S7Softing softing = ToManagedS7SoftingWithoutProjAndRouting(s7r);
            softing.Proj = proj;
            softing.Route = route;

            return softing;
        }

        public static S7Cif ToManagedS7Cif(IntPtr unmanagednetlink)
        {
            IntPtr tempPointer = IntPtr.Zero;
            var s7r = NativeMemoryFunctions.ReadNativeMemoryToManagedStruct<S7_CIF>(unmanagednetlink, ref tempPointer);

            S7Project proj = null;
            S7Route route = null;
            ReadS7ProjAndS7RouteFromNativeMemory(tempPointer, ref proj, ref route);
            
            S7Cif cif = ToManagedCifWithoutProjAndRoute(s7r);
            cif.Proj = proj;
            cif.Route = route;

            return cif;
        }
        
        public static S7Cifx ToManagedS7Cifx(IntPtr unmanagednetlink)
        {
            IntPtr tempPointer = IntPtr.Zero;
            var s7r = NativeMemoryFunctions.ReadNativeMemoryToManagedStruct<S7_CIFX>(unmanagednetlink, ref tempPointer);

            S7Project proj = null;
            S7Route route = null; 
            ReadS7ProjAndS7RouteFromNativeMemory(tempPointer, ref proj, ref route);
        
            S7Cifx cifx = ToManagedCifxWithoutProjAndRoute(s7r);
            cifx.Proj = proj;
            cifx.Route = route;

            return cifx;
        }
        
        public static S7Pca ToManagedS7Pca(IntPtr unmanagednetlink)
        {
            IntPtr tempPointer = IntPtr.Zero;
            var s7r = NativeMemoryFunctions.ReadNativeMemoryToManagedStruct<S7_PCA>(unmanagednetlink, ref tempPointer);

            S7Project proj = null;
            S7Route route = null;
            ReadS7ProjAndS7RouteFromNativeMemory(tempPointer, ref proj, ref route);
            
            S7Pca pca = ToManagedS7PCAWithoutProjAndRoute(s7r);
            pca.Proj = proj;
            pca.Route = route;

            return pca;
        }

        /// <summary>
        /// Layout: a header, then maxPLC TCP/IP and maxPLC ISO PLC definitions, then a trailer,
        /// then the project and route blocks. The read order must match ToUnmanagedS7PCCP.
        /// </summary>
        public static S7PCCP ToManagedS7PCCP(IntPtr unmanagednetlink)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            IntPtr tempPointer = IntPtr.Zero;

            S7PCCP managednetlink = new S7PCCP();

            S7_PCCP_Before_PLCDEF before_plcdef = NativeMemoryFunctions.ReadNativeMemoryToManagedStruct<S7_PCCP_Before_PLCDEF>(unmanagednetlink, ref tempPointer);

            managednetlink.ConnName = ConvertToString(before_plcdef.ConnName);
            managednetlink.TimeOut = before_plcdef.lTimeOut;
            managednetlink.Credits = before_plcdef.bCredits;
            managednetlink.CPProto = before_plcdef.bCPProto;
            managednetlink.MaxPDUSize = before_plcdef.wMaxPDUSize;

            // The first maxPLC entries are TCP/IP definitions and the next maxPLC are ISO ones.
            S7_PLCDEF[] plcDef = NativeMemoryFunctions.CopyNativeMemoryToNetPackedStruct<S7_PLCDEF>(tempPointer, maxPLC*2, ref tempPointer);

            int j = 0;
            for (int i = 0; i < maxPLC; i++)
            {
                managednetlink.PlcTCPIP[i] = ToManagedplcdef(plcDef[j++]); 
            }
            for (int i = 0; i < maxPLC; i++)
            {
                managednetlink.PlcISO[i] = ToManagedplcdef(plcDef[j++]); 
            }

            S7_PCCP_After_PLCDEF after_plcdef = NativeMemoryFunctions.ReadNativeMemoryToManagedStruct<S7_PCCP_After_PLCDEF>(tempPointer, ref tempPointer);
            managednetlink.ConnTyp = after_plcdef.ConnTyp;

            S7Project proj = null;
            S7Route route = null;
            ReadS7ProjAndS7RouteFromNativeMemory(tempPointer, ref proj, ref route);

            managednetlink.Proj = proj;
            managednetlink.Route = route;

            return managednetlink;
        }

        #region struct S7_NLPRO / S7NetlinkPRO

        /// <summary>
        /// converts the unmanaged S7_NLPRO structure to the managed S7NetlinkPRO structure without S7Project and S7Route information
        /// </summary>
        /// <param name="unmanagednetlink">the S7_NLPRO structure</param>
        /// <returns>the managed S7NetlinkPRO structure</returns>
        public static S7NetlinkPRO ToManagedS7NetlinkProWithoutProjandRoute(S7_NLPRO unmanagednetlink)
        {
            return new S7NetlinkPRO()
            {
                Address = ConvertToString(unmanagednetlink.Address), 
                align = unmanagednetlink.align, 
                AutoDetect = unmanagednetlink.AutoDetect == 1, 
                ConnType = unmanagednetlink.ConnType, 
                Credits = unmanagednetlink.bCredits, 
                Flags = unmanagednetlink.Flags, 
                HSA = unmanagednetlink.HSA, 
                L3Flags = unmanagednetlink.L3Flags, 
                MPIBaud = unmanagednetlink.MPIBaud, 
                PGAdr = unmanagednetlink.PGAdr, 
                Profil = unmanagednetlink.Profil, 
                retries = unmanagednetlink.retries, 
                SingleMaster = unmanagednetlink.SingleMaster == 1, 
                tgap = unmanagednetlink.tgap,
                TimeOut = unmanagednetlink.lTimeOut, 
                tmax = unmanagednetlink.tmax,
                tmin = unmanagednetlink.tmin, 
                tquiet = unmanagednetlink.tquiet, 
                tset = unmanagednetlink.tset, 
                tslot = unmanagednetlink.tslot,
                ttr = unmanagednetlink.ttr, 
                OwnPortNr = unmanagednetlink.wOwnPortNr,
                OwnAddress = unmanagednetlink.dwOwnAddress
            };
        }

        /// <summary>
        /// converts the managed S7NetlinkPRO structure to the unmanaged S7_NLPRO structure including S7Project and S7Route information
        /// </summary>
        /// <param name="managednetlink"></param>
        public static IntPtr ToUnmanagedS7NetlinkPro(S7NetlinkPRO managednetlink, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = Marshal.SizeOf(typeof(S7_NLPRO)) + (maxPLC * Marshal.SizeOf(typeof(S7_PROJ_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_ROUTE_1)));
            nativeBufferSize = allocSize;
            S7_NLPRO unmanagednetlink = ToUnmanagedS7NlProWithoutProjAndRoute(managednetlink);

            IntPtr mem = Marshal.AllocHGlobal(allocSize);

            IntPtr destinationPtr = NativeMemoryFunctions.WriteManagedStructToNativeMemory<S7_NLPRO>(unmanagednetlink, mem);

            WriteS7ProjAndS7RouteToNativeMemory(managednetlink.Proj, managednetlink.Route, destinationPtr);

            return mem;
        }

        public static IntPtr ToUnmanagedS7Softing(S7Softing managednetlink, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = Marshal.SizeOf(typeof(S7_SOFTING)) + (maxPLC * Marshal.SizeOf(typeof(S7_PROJ_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_ROUTE_1)));
            nativeBufferSize = allocSize;

            S7_SOFTING unmanagednetlink = ToUnmanagedS7SoftingWithoutProjAndRoute(managednetlink);

            IntPtr mem = Marshal.AllocHGlobal(allocSize);
            IntPtr destinationPtr = NativeMemoryFunctions.WriteManagedStructToNativeMemory<S7_SOFTING>(unmanagednetlink, mem);

            WriteS7ProjAndS7RouteToNativeMemory(managednetlink.Proj, managednetlink.Route, destinationPtr);

            return mem;
        }

        public static IntPtr ToUnmanagedS7Cif(S7Cif managednetlink, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = Marshal.SizeOf(typeof(S7_CIF)) + (maxPLC * Marshal.SizeOf(typeof(S7_PROJ_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_ROUTE_1)));
            nativeBufferSize = allocSize;
            S7_CIF unmanagednetlink = ToUnmanagedCifWithoutProjandRoute(managednetlink);

            IntPtr mem = Marshal.AllocHGlobal(allocSize);
            IntPtr destinationPtr = NativeMemoryFunctions.WriteManagedStructToNativeMemory<S7_CIF>(unmanagednetlink, mem);

            WriteS7ProjAndS7RouteToNativeMemory(managednetlink.Proj, managednetlink.Route, destinationPtr);

            return mem;
        }

        public static IntPtr ToUnmanagedS7PCCP(S7PCCP managednetlink, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            // The sum follows the write order below. Any change to the layout must update both.
            int allocSize = Marshal.SizeOf(typeof(S7_PCCP_Before_PLCDEF)) + (2 * maxPLC * Marshal.SizeOf(typeof(S7_PLCDEF))) + 
                Marshal.SizeOf(typeof(S7_PCCP_After_PLCDEF)) + (maxPLC * Marshal.SizeOf(typeof(S7_PROJ_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_ROUTE_1)));
            nativeBufferSize = allocSize;

            IntPtr mem = Marshal.AllocHGlobal(allocSize);

            S7_PCCP_Before_PLCDEF unmanagednetlink_Before_PLCDEF = ToUnmanagedS7pccp_Before_PLCDEF(managednetlink);

            IntPtr destinationPtr = NativeMemoryFunctions.WriteManagedStructToNativeMemory<S7_PCCP_Before_PLCDEF>(unmanagednetlink_Before_PLCDEF, mem);

            S7_PLCDEF[] unmanagednetlink_plcdef = new S7_PLCDEF[maxPLC*2];

            int j = 0;
            for (int i = 0; i < maxPLC; i++)
            {
                unmanagednetlink_plcdef[j++] = ToUnmanagedplcdef(managednetlink.PlcTCPIP[i]);
            }
            for (int i = 0; i < maxPLC; i++)
            {
                unmanagednetlink_plcdef[j++] = ToUnmanagedplcdef(managednetlink.PlcISO[i]);
            }

            // TCP/IP entries first, then ISO entries, matching the read side.
            destinationPtr = NativeMemoryFunctions.WriteManagedArrayToNativeMemory<S7_PLCDEF>(unmanagednetlink_plcdef, maxPLC*2, destinationPtr);

            S7_PCCP_After_PLCDEF unmanagednetlink_After_PLCDEF = ToUnmanagedS7pccp_After_PLCDEF(managednetlink);

            destinationPtr = NativeMemoryFunctions.WriteManagedStructToNativeMemory<S7_PCCP_After_PLCDEF>(unmanagednetlink_After_PLCDEF, destinationPtr);

            WriteS7ProjAndS7RouteToNativeMemory(managednetlink.Proj, managednetlink.Route, destinationPtr);

            return mem;
        }

        /// <summary>
        /// converts the S7Cifx structure to S7_CIFX structure including S7Project and S7Route information
        /// </summary>
        public static IntPtr ToUnmanagedS7Cifx(S7Cifx managednetlink, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = Marshal.SizeOf(typeof(S7_CIFX)) + (maxPLC * Marshal.SizeOf(typeof(S7_PROJ_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_ROUTE_1)));
            nativeBufferSize = allocSize;
            S7_CIFX unmanagednetlink = ToUnmanagedCifxWithoutProjandRoute(managednetlink);
            IntPtr mem = Marshal.AllocHGlobal(allocSize);
            IntPtr destinationPtr = NativeMemoryFunctions.WriteManagedStructToNativeMemory<S7_CIFX>(unmanagednetlink, mem);

            WriteS7ProjAndS7RouteToNativeMemory(managednetlink.Proj, managednetlink.Route, destinationPtr);

            return mem;

        }

        /// <summary>
        /// converts the S7Pca structure to S7_PCA structure including S7Project and S7Route information
        /// </summary>
        public static IntPtr ToUnmanagedS7Pca(S7Pca managednetlink, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = Marshal.SizeOf(typeof(S7_PCA)) + (maxPLC * Marshal.SizeOf(typeof(S7_PROJ_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_ROUTE_1)));
            nativeBufferSize = allocSize;

            S7_PCA unmanagednetlink = ToUnmanagedS7PCAWithoutProjandRoute(managednetlink);
            IntPtr mem = Marshal.AllocHGlobal(allocSize);
            IntPtr destinationPtr = NativeMemoryFunctions.WriteManagedStructToNativeMemory<S7_PCA>(unmanagednetlink, mem);

            WriteS7ProjAndS7RouteToNativeMemory(managednetlink.Proj, managednetlink.Route, destinationPtr);

            return mem;
        }

        /// <summary>
        /// converts the managed S7Netlink structure to the unmanaged S7_NL structure including S7Project and S7Route information
        /// </summary>
        public static IntPtr ToUnmanagedS7Netlink(S7Netlink managednetlink, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = Marshal.SizeOf(typeof(S7_NL)) + (maxPLC * Marshal.SizeOf(typeof(S7_PROJ_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_ROUTE_1)));
            nativeBufferSize = allocSize;

            S7_NL unmanagednetlink = ToUnmanagedS7NetlinkWithoutProjAndRoute(managednetlink);

            IntPtr mem = Marshal.AllocHGlobal(allocSize);
            IntPtr destinationPtr = NativeMemoryFunctions.WriteManagedStructToNativeMemory<S7_NL>(unmanagednetlink, mem);

            WriteS7ProjAndS7RouteToNativeMemory(managednetlink.Proj, managednetlink.Route, destinationPtr);

            return mem;
        }

        /// <summary>
        /// converts the managed S7NetlinkPRO structure to the unmanaged S7_NLPRO structure without S7Project and S7Route information
        /// </summary>
        /// <param name="managednetlink">the managed S7NetlinkPRO structure</param>
        /// <returns>the unmanaged S7_NLPRO structure</returns>
        private static S7_NLPRO ToUnmanagedS7NlProWithoutProjAndRoute(S7NetlinkPRO managednetlink)
        {
            return new S7_NLPRO()
            {
                Address = ConvertToBytes(64, managednetlink.Address),
                align = managednetlink.align,
                AutoDetect = managednetlink.AutoDetect ? 1 : 0,
                ConnType = managednetlink.ConnType,
                bCredits = managednetlink.Credits,
                Flags = managednetlink.Flags,
                HSA = managednetlink.HSA,
                L3Flags = managednetlink.L3Flags,
                MPIBaud = managednetlink.MPIBaud,
                PGAdr = managednetlink.PGAdr,
                Profil = managednetlink.Profil,
                retries = managednetlink.retries,
                SingleMaster = managednetlink.SingleMaster ? 1 : 0,
                tgap = managednetlink.tgap,
                lTimeOut = managednetlink.TimeOut,
                tmax = managednetlink.tmax,
                tmin = managednetlink.tmin,
                tquiet = managednetlink.tquiet,
                tset = managednetlink.tset,
                tslot = managednetlink.tslot,
                ttr = managednetlink.ttr,
                wOwnPortNr = managednetlink.OwnPortNr,
                dwOwnAddress = managednetlink.OwnAddress,

                //Hard coded
                bInternal = 0,
                lReserve = new int[7],
                lReserveL3 = 0,
                lReserveL4 = new int[2],
                lReserveL5 = 0,
                wMaxPDUSize = 0,
                wSpecialPN = 0
            };
        }
        #endregion struct S7_NLPRO 

        #region struct S7_NLUSB - S7NetlinkUSB
        /// <summary>
        /// converts the managed S7NetlinkUSB structure to the unmanaged S7_NLUSB structure including S7Project and S7Route information.
        /// </summary>
        /// <param name="managednetlink">the managed S7NetlinkUSB structure</param>
        /// <returns>the unmanaged S7_NLUSB structure</returns>
        public static IntPtr ToUnmanagedS7NetlinkUSB(S7NetlinkUSB managednetlink, ref int nativeBufferSize)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            int allocSize = Marshal.SizeOf(typeof(S7_NLUSB)) + (maxPLC * Marshal.SizeOf(typeof(S7_PROJ_1))) + (maxPLC * Marshal.SizeOf(typeof(S7_ROUTE_1)));
            nativeBufferSize = allocSize;

            S7_NLUSB unmanagednetlink = ToUnmanagedS7NetlinkUSBWithoutProjAndRout(managednetlink);

            IntPtr mem = Marshal.AllocHGlobal(allocSize);
            IntPtr destinationPtr = NativeMemoryFunctions.WriteManagedStructToNativeMemory<S7_NLUSB>(unmanagednetlink, mem);

            WriteS7ProjAndS7RouteToNativeMemory(managednetlink.Proj, managednetlink.Route, destinationPtr);

            return mem;
        }

        /// <summary>
        /// function converts the unmanaged S7_NLUSB structure to managed S7NetlinkUSB structure.
        /// It is the same as S7_NL_USB
        /// </summary>
        /// <param name="unmanagednetlink">the unmanaged S7_NLUSB structure</param>
        /// <returns>the managed S7NetlinkUSB structure</returns>
        public static S7NetlinkUSB ToManagedS7NetlinkUSB(IntPtr unmanagednetlink)
        {
            IntPtr tempPointer = IntPtr.Zero;
            var s7r = NativeMemoryFunctions.ReadNativeMemoryToManagedStruct<S7_NLUSB>(unmanagednetlink, ref tempPointer);

            S7Project proj = null;
            S7Route route = null;
            ReadS7ProjAndS7RouteFromNativeMemory(tempPointer, ref proj, ref route);
            
            S7NetlinkUSB netlinkusb = ToManagedS7NetlinkUSBWithoutProjAndRout(s7r);
            netlinkusb.Proj = proj;
            netlinkusb.Route = route;

            return netlinkusb;
        }

        /// <summary>
        /// converts the unmanaged S7_NLUSB structure to managed S7NetlinkUSB structure without S7Project and S7Route information.
        /// It is the same as S7_NL_USB
        /// </summary>
        public static S7NetlinkUSB ToManagedS7NetlinkUSBWithoutProjAndRout(S7_NLUSB unmanagednetlink)
        {
            return new S7NetlinkUSB()
            {
                align = unmanagednetlink.align,
                AutoDetect = (unmanagednetlink.AutoDetect == 1),
                ConnType = unmanagednetlink.ConnType,
                Credits = unmanagednetlink.bCredits,
                Flags = unmanagednetlink.Flags,
                HSA = unmanagednetlink.HSA,
                L3Flags = unmanagednetlink.L3Flags,
                MPIBaud = unmanagednetlink.MPIBaud,
                PGAdr = unmanagednetlink.PGAdr,
                Profil = unmanagednetlink.Profil,
                retries = unmanagednetlink.retries,
                SingleMaster = (unmanagednetlink.SingleMaster == 1),
                tgap = unmanagednetlink.tgap,
                TimeOut = unmanagednetlink.lTimeOut,
                tmax = unmanagednetlink.tmax,
                tmin = unmanagednetlink.tmin,
                tquiet = unmanagednetlink.tquiet,
                tset = unmanagednetlink.tset,
                tslot = unmanagednetlink.tslot,
                ttr = unmanagednetlink.ttr,
                USBName = ConvertToString(unmanagednetlink.USBName)
            };
        }

        /// <summary>
        /// converts the managed S7NetlinkUSB structure to unmanaged S7_NLUSB structure without S7Project and S7Route information.
        /// It is the same as S7_NL_USB
        /// </summary>
        /// <param name="managednetlink"></param>
        public static S7_NLUSB ToUnmanagedS7NetlinkUSBWithoutProjAndRout(S7NetlinkUSB managednetlink)
        {
            return new S7_NLUSB()
            {
                align = managednetlink.align,
                AutoDetect = managednetlink.AutoDetect ? 1 : 0,
                ConnType = managednetlink.ConnType,
                bCredits = managednetlink.Credits,
                Flags = managednetlink.Flags,
                HSA = managednetlink.HSA,
                L3Flags = managednetlink.L3Flags,
                MPIBaud = managednetlink.MPIBaud,
                PGAdr = managednetlink.PGAdr,
                Profil = managednetlink.Profil,
                retries = managednetlink.retries,
                SingleMaster = managednetlink.SingleMaster ? 1 : 0,
                tgap = managednetlink.tgap,
                lTimeOut = managednetlink.TimeOut,
                tmax = managednetlink.tmax,
                tmin = managednetlink.tmin,
                tquiet = managednetlink.tquiet,
                tset = managednetlink.tset,
                tslot = managednetlink.tslot,
                ttr = managednetlink.ttr,
                USBName = ConvertToBytes(64, managednetlink.USBName),
                bInternal = 0,
                lReserve = new int[7],
                lReserveL2 = 0,
                lReserveL3 = 0,
                lReserveL4 = new int[2],
                lReserveL5 = 0,
                wReserveL2 = new ushort[2],
                wMaxPDUSize = 0
            };    
        }
        #endregion struct S7_NLUSB

        #region struct S7_SOFTING

        /// <summary>
        /// converts the unmanaged S7_SOFTING structure to managed S7Softing structure without S7Project and S7Route information.
        /// </summary>
        /// <param name="unmanagedsofting">the S7_SOFTING structure</param>
        /// <returns>the managed S7Softing structure</returns>
        public static S7Softing ToManagedS7SoftingWithoutProjAndRouting(S7_SOFTING unmanagedsofting)
        {
            return new S7Softing()
            {
                align = unmanagedsofting.align,
                BoardNr = unmanagedsofting.BoardNr,
                ConnType = unmanagedsofting.ConnType,
                Credits = unmanagedsofting.bCredits,
                Flags = unmanagedsofting.Flags,
                HSA = unmanagedsofting.HSA,
                L3Flags = unmanagedsofting.L3Flags,
                MPIBaud = unmanagedsofting.MPIBaud,
                PGAdr = unmanagedsofting.PGAdr,
                Profil = unmanagedsofting.Profil,
                retries = unmanagedsofting.retries,
                tgap = unmanagedsofting.tgap,
                TimeOut = unmanagedsofting.lTimeOut,
                tmax = unmanagedsofting.tmax,
                tmin = unmanagedsofting.tmin,
                tquiet = unmanagedsofting.tquiet,
                tset = unmanagedsofting.tset,
                tslot = unmanagedsofting.tslot,
                ttr = unmanagedsofting.ttr,
            };
        }

        /// <summary>
        /// converts the managed S7Softing structure to unmanaged S7_SOFTING structure without S7Project and S7Route information.
        /// </summary>
        /// <param name="managedsofting">the managed S7Softing structure</param>
        /// <returns>the unmanaged S7_SOFTING structure</returns>
        public static S7_SOFTING ToUnmanagedS7SoftingWithoutProjAndRoute(S7Softing managedsofting)
        {
            return new S7_SOFTING()
            {
                align = managedsofting.align,
                BoardNr = managedsofting.BoardNr,
                ConnType = managedsofting.ConnType,
                bCredits = managedsofting.Credits,
                Flags = managedsofting.Flags,
                HSA = managedsofting.HSA,
                L3Flags = managedsofting.L3Flags,
                MPIBaud = managedsofting.MPIBaud,
                PGAdr = managedsofting.PGAdr,
                Profil = managedsofting.Profil,
                retries = managedsofting.retries,
                tgap = managedsofting.tgap,
                lTimeOut = managedsofting.TimeOut,
                tmax = managedsofting.tmax,
                tmin = managedsofting.tmin,
                tquiet = managedsofting.tquiet,
                tset = managedsofting.tset,
                tslot = managedsofting.tslot,
                ttr = managedsofting.ttr,

                //Hard Coded, should be aware !!
                bInternal = 0,
                lReserve = new int[4],
                lReserveL2 = new int[6],
                lReserveL3 = 0,
                lReserveL4 = new int[2],
                lReserveL5 = 0,
                NotUsed1 = 0,
                NotUsed2 = 0,
                wMaxPDUSize = 0
            };
        }

        #endregion struct S7_SOFTING

        #region struct S7_PCA

        /// <summary>
        /// converts the unmanaged S7_PCA structure to managed S7Pca structure without S7Project and S7Route information.
        /// </summary>
        /// <param name="unmanagedpca">the unmanaged S7_PCA structure</param>
        /// <returns>the managed S7Pca structure</returns>
        public static S7Pca ToManagedS7PCAWithoutProjAndRoute(S7_PCA unmanagedpca)
        {
            return new S7Pca()
            {
                align = unmanagedpca.align,
                ConnType = unmanagedpca.ConnType,
                Credits = unmanagedpca.bCredits,
                Flags = unmanagedpca.Flags,
                HSA = unmanagedpca.HSA,
                MaxBaud = unmanagedpca.MaxBaud,
                MinBaud = unmanagedpca.MinBaud,
                MPIBaud = unmanagedpca.MPIBaud,
                PGAdr = unmanagedpca.PGAdr,
                PortNr = unmanagedpca.PortNr,
                Profil = unmanagedpca.Profil,
                retries = unmanagedpca.retries,
                SingleMaster = unmanagedpca.SingleMaster == 1,
                tgap = unmanagedpca.tgap,
                TimeOut = unmanagedpca.lTimeOut,
                tmax = unmanagedpca.tmax,
                tmin = unmanagedpca.tmin,
                tquiet = unmanagedpca.tquiet,
                tset = unmanagedpca.tset,
                tslot = unmanagedpca.tslot,
                ttr = unmanagedpca.ttr
            };
        }

        /// <summary>
        /// convertes the managed S7 Pca structure to unmanaged S7_PCA structure without S7Project and S7Route information.
        /// </summary>
        /// <param name="managedpca">the managed S7Pca structure</param>
        /// <returns>the unmanaged S7_PCA structure</returns>
        public static S7_PCA ToUnmanagedS7PCAWithoutProjandRoute(S7Pca managedpca)
        {
            return new S7_PCA()
            {
                align = managedpca.align,
                ConnType = managedpca.ConnType,
                bCredits = managedpca.Credits,
                Flags = managedpca.Flags,
                HSA = managedpca.HSA,
                MaxBaud = managedpca.MaxBaud,
                MinBaud = managedpca.MinBaud,
                MPIBaud = managedpca.MPIBaud,
                PGAdr = managedpca.PGAdr,
                PortNr = managedpca.PortNr,
                Profil = managedpca.Profil,
                retries = managedpca.retries,
                SingleMaster = managedpca.SingleMaster ? 1 : 0,
                tgap = managedpca.tgap,
                lTimeOut = managedpca.TimeOut,
                tmax = managedpca.tmax,
                tmin = managedpca.tmin,
                tquiet = managedpca.tquiet,
                tset = managedpca.tset,
                tslot = managedpca.tslot,
                ttr = managedpca.ttr,

                //hard coded values
                bReserveL5 = 0,
                lReserve = new int[7],
                lReserveL2 = 0,
                lReserveL3 = new int[2],
                lReserveL4 = new int[2],
                lReserveL5 = 0,
                Reserved1 = 0,
                wMaxPDUSize = 0
            };
        }

        #endregion struct S7_PCA

        #region struct: RK5123964R

        /// <summary>
        /// converts the unmanaged RK_512_3964R structure to the managed RK5123964R structure.
        /// </summary>
        /// <param name="unmanagedrk">the unmanaged structure RK_512_3964R</param>
        /// <returns>the managed RK5123964R structure</returns>
        public static RK5123964R ToManagedRK512(RK512_3964R unmanagedrk)
        {
            return new RK5123964R()
            {
                Baud = unmanagedrk.Baud,
                CPUNr = unmanagedrk.CPUNr,
                HighPrio = unmanagedrk.HighPrio == 1,
                KMBit = unmanagedrk.KMBit,
                KMByte = unmanagedrk.KMByte,
                PortNr = unmanagedrk.PortNr,
                TimeOut = unmanagedrk.lTimeOut,
                UseBCC = unmanagedrk.UseBCC == 1
            };
        }

        /// <summary>
        /// converts the managed RK5123964R structure to the unmanaged RK_512_3964R structure.
        /// </summary>
        /// <param name="managedrk">the managed structure RK5123964R.</param>
        /// <returns>the unmanaged RK512_3964R structure</returns>
        public static RK512_3964R ToUnmanagedRK512(RK5123964R managedrk)
        {
            return new RK512_3964R()
            {
                Baud = managedrk.Baud,
                CPUNr = managedrk.CPUNr,
                HighPrio = managedrk.HighPrio ? 1 : 0,
                KMBit = managedrk.KMBit,
                KMByte = managedrk.KMByte,
                PortNr = managedrk.PortNr,
                lTimeOut = managedrk.TimeOut,
                UseBCC = managedrk.UseBCC ? 1 : 0,
                lReserve = new int[4],
                lReserveL2 = new int[4],
                lReserveL5 = new int[2 * 8]
            };
        }
        #endregion struct: RK512_3964R

        #region struct S5_AS511 / S5AS511

        /// <summary>
        /// converts th unmanaged S5_AS511 structure to the managed S5AS511 structure.
        /// </summary>
        /// <param name="unmanagedas511">the unmanaged S5_AS511 structure</param>
        /// <returns>the managed S5AS511 structure</returns>
        public static S5AS511 ToManagedS5AS511(S5_AS511 unmanagedas511)
        {
            return new S5AS511()
            {
                PortNr = unmanagedas511.PortNr,
                TimeOut = unmanagedas511.lTimeOut
            };
        }

        /// <summary>
        /// converts the managed S5AS511 structure to the unmanaged S5_AS511 structure.
        /// </summary>
        /// <param name="managedas511">the managed S5AS511 strucuture</param>
        /// <returns>the unmanaged S5_AS511 structure</returns>
        public static S5_AS511 ToUnmanagedS5AS511(S5AS511 managedas511)
        {
            return new S5_AS511()
            {
                PortNr = managedas511.PortNr,
                lTimeOut = managedas511.TimeOut,
                lReserve = new int[8],
                lReserveL2 = new int[3],
                lReserveL5 = new int[3]
            };
        }

        #endregion struct S5_AS511

        #region existing code

        /// <summary>
        /// converts the unmanaged S7_PLCDEF structure to managed S7PlcDef structure.
        /// </summary>
        /// <param name="unmanagedplcdef">the unmanaged S7_PLCDEF structure</param>
        /// <returns>the managed S7PlcDef structure</returns>
        public static S7PlcDef ToManagedplcdef(S7_PLCDEF unmanagedplcdef)
        {
            return new S7PlcDef()
            {
                Address = ConvertToString(unmanagedplcdef.Address),
                PLCClass = (PLC_Class)unmanagedplcdef.PLCClass,
                PlcNr = unmanagedplcdef.lPlcNr,
                RemoteRackNr = unmanagedplcdef.bRemRackNr,
                RemoteSlotNr = unmanagedplcdef.bRemSlotNr
            };
        }

        /// <summary>
        /// converts the managed S7PlcDef structure to the unmanaged S7_PLCDEF structure.
        /// </summary>
        /// <param name="managedplcdef">the managed S7PlcDef structure</param>
        /// <returns>the unmanaged S7_PLCDEF structure</returns>
        public static S7_PLCDEF ToUnmanagedplcdef(S7PlcDef managedplcdef)
        {
            return new S7_PLCDEF()
            {
                lPlcNr = managedplcdef.PlcNr,
                lReserveL5 = new Int32[3],
                bRemRackNr = managedplcdef.RemoteRackNr,
                bRemSlotNr = managedplcdef.RemoteSlotNr,
                PLCClass = (byte)managedplcdef.PLCClass,
                bReserveL4 = 0,
                lReserveL4 = new Int32[3],
                Address = ConvertToBytes(64, managedplcdef.Address),
                lReserveL2 = new Int32[4],
                lReserve = new Int32[4]
            };
        }

         /// <summary>
        /// converts the managed S7PCCP structure to the unmanaged S7_PCCP_Before_PLCDEF structure.
        /// </summary>
        /// <param name="managedpccp">the managed S7PCCP structure</param>
        /// <returns>the unmanaged S7_PCCP_Before_PLCDEF structure</returns>
        public static S7_PCCP_Before_PLCDEF ToUnmanagedS7pccp_Before_PLCDEF(S7PCCP managedpccp)
        {
            return new S7_PCCP_Before_PLCDEF()
            {
                ConnName = ConvertToBytes(64, managedpccp.ConnName), 
                lTimeOut = managedpccp.TimeOut, 
                bCredits = managedpccp.Credits, 
                bCPProto = managedpccp.CPProto, 
                wMaxPDUSize = managedpccp.MaxPDUSize, 
                lReserveL5 = new Int32[2]
            };
        }

        /// <summary>
        /// converts the managed S7PCCP structure to the unmanaged S7_PCCP_After_PLCDEF structure.
        /// </summary>
        /// <param name="managedpccp">the managed S7PCCP structure</param>
        /// <returns>the unmanaged S7_PCCP_After_PLCDEF structure</returns>
        public static S7_PCCP_After_PLCDEF ToUnmanagedS7pccp_After_PLCDEF(S7PCCP managedpccp)
        {
            return new S7_PCCP_After_PLCDEF()
            {
                ConnTyp = managedpccp.ConnTyp,          
                lReserveL4 = new Int32[3],
                lReserve = new Int32[4]
            };
        }

        #region PPI-functions

        /// <summary>
        /// converts the unmanaged S7_PPI structure to the managed S7PPI structure.
        /// </summary>
        /// <param name="unmanagedppi">the unmanaged S7_PPI structure</param>
        /// <returns>the managed S7PPI structure</returns>
        public static S7PPI ToManagedS7ppi(S7_PPI unmanagedppi)
        {
            return new S7PPI()
            {
                Baudrate = unmanagedppi.Baudrate, 
                Flags = unmanagedppi.Flags,
                HSA = unmanagedppi.HSA,
                PGAdr = unmanagedppi.PGAdr,
                PortNr = unmanagedppi.PortNr,
                TimeOut = unmanagedppi.lTimeOut,
            };
        }

        /// <summary>
        /// converts the managed S7 PPI structure to the unmanaged S7_PPI structure.
        /// </summary>
        /// <param name="managedppi">the managed S7PPI structure</param>
        /// <returns>the unmanaged S7_PPI structure</returns>
        public static S7_PPI ToUnmanagedS7ppi(S7PPI managedppi)
        {
            return new S7_PPI()
            {
                Baudrate = managedppi.Baudrate,
                Flags = managedppi.Flags,
                HSA = managedppi.HSA,
                PGAdr = managedppi.PGAdr,
                PortNr = managedppi.PortNr,
                lTimeOut = managedppi.TimeOut,

                // hard coded values
                lReserve = new int[4],
                lReserveL2 = new int[2],
                lReserveL3 = new int[2],
                lReserveL4 = new int[3],
                lReserveL5 = new int[2]
            };
        }
        #endregion PPI-functions

        #region struct S7_MODEM_AT

        /// <summary>
        /// converts the unmanaged S7_MODEM_AT structure to the managed S7ModemAt structure.
        /// </summary>
        /// <param name="unmanagedmodemat">the unmanged S7_MODEM_AT structure</param>
        /// <returns>the managed S7ModemAt structure</returns>
        public static S7ModemAt ToManagedS7ModemAt(S7_MODEM_AT unmanagedmodemat)
        {
            return new S7ModemAt()
            {
                AutoAnswer = unmanagedmodemat.AutoAnswer,
                Credits = unmanagedmodemat.bCredits,
                CallBackNo = ConvertToString(unmanagedmodemat.CallBackNo),
                CallNoCity = ConvertToString(unmanagedmodemat.CallNoCity),
                CallNoCountry = ConvertToString(unmanagedmodemat.CallNoCountry),
                CallNoLocal = ConvertToString(unmanagedmodemat.CallNoLocal),
                ConnTyp = unmanagedmodemat.ConnTyp,
                DataBits = unmanagedmodemat.DataBits,
                DialRetries = unmanagedmodemat.DialRetries,
                DialType = unmanagedmodemat.DialType,
                Flags = unmanagedmodemat.Flags,
                Handshake = unmanagedmodemat.Handshake,
                InitModem1 = ConvertToString(unmanagedmodemat.InitModem1),
                InitModem2 = ConvertToString(unmanagedmodemat.InitModem2),
                InitModem3 = ConvertToString(unmanagedmodemat.InitModem3),
                InitModem4 = ConvertToString(unmanagedmodemat.InitModem4), 
                LocInterfaceValid = (unmanagedmodemat.LocInterfaceValid == 1),
                LocCallParasValid = (unmanagedmodemat.LocCallParasValid == 1),
                MaxBaud = unmanagedmodemat.MaxBaud,
                MinDialUpTimeOut = unmanagedmodemat.MinDialUpTimeOut,
                OwnNoCity = ConvertToString(unmanagedmodemat.OwnNoCity),
                OwnNoCountry = ConvertToString(unmanagedmodemat.OwnNoCountry),
                OwnNoLocal = ConvertToString(unmanagedmodemat.OwnNoLocal),
                Parity = unmanagedmodemat.Parity,
                Password = ConvertToString(unmanagedmodemat.Password),
                PortNr = unmanagedmodemat.PortNr,
                PreNoCity = ConvertToString(unmanagedmodemat.PreNoCity),
                PreNoCountry = ConvertToString(unmanagedmodemat.PreNoCountry),
                PreNoLocal = ConvertToString(unmanagedmodemat.PreNoLocal),
                Proj = ToManagedS7Project(unmanagedmodemat.Proj),
                RemCallParasValid = ( unmanagedmodemat.RemCallParasValid == 1),
                RetryDelay = unmanagedmodemat.RetryDelay,
                Route = ToManagedS7Route(unmanagedmodemat.Route),
                StopBits = unmanagedmodemat.StopBits, 
                TimeOut = unmanagedmodemat.lTimeOut, 
                UseCallBackNo = (unmanagedmodemat.UseCallBackNo == 1),
                User = ConvertToString(unmanagedmodemat.User), 
                WaitForDialtone = unmanagedmodemat.WaitForDialtone
            };
        }

        /// <summary>
        /// converts the managed S7ModemAt structure to the unmanaged S7_MODEM_AT structure.
        /// </summary>
        /// <param name="managedmodemat">the managed S7ModemAt structure</param>
        /// <returns>the unmanaged S7_MODEM_AT structure</returns>
        public static S7_MODEM_AT ToUnmanagedS7ModemAt(S7ModemAt managedmodemat)
        {
            return new S7_MODEM_AT()
            {
                AutoAnswer = managedmodemat.AutoAnswer,
                bCredits = managedmodemat.Credits,
                CallBackNo = ConvertToBytes(32, managedmodemat.CallBackNo),
                CallNoCity = ConvertToBytes(32, managedmodemat.CallNoCity),
                CallNoCountry = ConvertToBytes(32, managedmodemat.CallNoCountry),
                CallNoLocal = ConvertToBytes(32, managedmodemat.CallNoLocal),
                ConnTyp = managedmodemat.ConnTyp,
                DataBits = managedmodemat.DataBits,
                DialRetries = managedmodemat.DialRetries,
                DialType = managedmodemat.DialType,
                Flags = managedmodemat.Flags,
                Handshake = managedmodemat.Handshake, 
                InitModem1 = ConvertToBytes(64, managedmodemat.InitModem1),
                InitModem2 = ConvertToBytes(64, managedmodemat.InitModem2),
                InitModem3 = ConvertToBytes(64, managedmodemat.InitModem3),
                InitModem4 = ConvertToBytes(64, managedmodemat.InitModem4),
                LocInterfaceValid = managedmodemat.LocInterfaceValid ? 1 : 0, 
                LocCallParasValid = managedmodemat.LocCallParasValid ? 1 : 0,
                MaxBaud = managedmodemat.MaxBaud,
                MinDialUpTimeOut = managedmodemat.MinDialUpTimeOut,
                OwnNoCity = ConvertToBytes(32, managedmodemat.OwnNoCity),
                OwnNoCountry = ConvertToBytes(32, managedmodemat.OwnNoCountry),
                OwnNoLocal = ConvertToBytes(32, managedmodemat.OwnNoLocal),
                Parity = managedmodemat.Parity,
                Password = ConvertToBytes(32, managedmodemat.Password),
                PortNr = managedmodemat.PortNr,
                PreNoCity = ConvertToBytes(32, managedmodemat.PreNoCity),
                PreNoCountry = ConvertToBytes(32, managedmodemat.PreNoCountry),
                PreNoLocal = ConvertToBytes(32, managedmodemat.PreNoLocal),
                Proj = ToUnmanagedS7Project(managedmodemat.Proj),
                RemCallParasValid = managedmodemat.RemCallParasValid ? 1 : 0,
                RetryDelay = managedmodemat.RetryDelay,
                Route = ToUnmanagedS7Route(managedmodemat.Route),
                StopBits = managedmodemat.StopBits,
                lTimeOut = managedmodemat.TimeOut,
                UseCallBackNo = managedmodemat.UseCallBackNo ? 1 : 0,
                User = ConvertToBytes(32, managedmodemat.User),
                WaitForDialtone = managedmodemat.WaitForDialtone, 

                // hard coded values
                dummy = '\0',
                bReserveL5 = 0,
                lReserve = new int[4],
                lReserveCall = new int[3],
                lReserveL2 = new int[3],
                lReserveL3 = new int[4],
                lReserveL4 = new int[3],
                lReserveL5 = 0,
                ReserveLocPara = new byte[64],
                ReserveRemPara = new byte[64],
                ReserveValid = 0x00,
                wMaxPDUSize = 0x0000
            };
        }
        #endregion struct S7_MODEM_AT

        #region struct S7_MODEM_TAPI

        /// <summary>
        /// converts the unmanaged S7_MODEM_TAPI structure to the managed S7ModemTapi structure.
        /// </summary>
        /// <param name="unmanagedtapi">the unmanaged S7_MODEM_TAPI structure</param>
        /// <returns>the managed S7ModemTapi structure</returns>
        public static S7ModemTapi ToManagedS7ModemTapi(S7_MODEM_TAPI unmanagedtapi)
        {
            return new S7ModemTapi()
            {
                AutoAnswer = unmanagedtapi.AutoAnswer,
                CallBackNo = ConvertToString(unmanagedtapi.CallBackNo),
                CallNoCity = ConvertToString(unmanagedtapi.CallNoCity),
                CallNoCountry = ConvertToString(unmanagedtapi.CallNoCountry),
                CallNoLocal = ConvertToString(unmanagedtapi.CallNoLocal),
                ConnTyp = unmanagedtapi.ConnTyp,
                Credits = unmanagedtapi.bCredits,
                DialRetries = unmanagedtapi.DialRetries,
                Flags = unmanagedtapi.Flags,
                LocCallParasValid = unmanagedtapi.LocCallParasValid == 1,
                LocInterfaceValid = unmanagedtapi.LocInterfaceValid == 1,
                MinDialUpTimeOut = unmanagedtapi.MinDialUpTimeOut, 
                ModemName = ConvertToString(unmanagedtapi.ModemName),
                OwnNoCity = ConvertToString(unmanagedtapi.OwnNoCity),
                OwnNoCountry = ConvertToString(unmanagedtapi.OwnNoCountry),
                OwnNoLocal = ConvertToString(unmanagedtapi.OwnNoLocal),
                Password = ConvertToString(unmanagedtapi.Password),
                PreNoCity = ConvertToString(unmanagedtapi.PreNoCity),
                PreNoCountry = ConvertToString(unmanagedtapi.PreNoCountry),
                PreNoLocal = ConvertToString(unmanagedtapi.PreNoLocal),
                Proj = ToManagedS7Project(unmanagedtapi.Proj),
                RemCallParasValid = unmanagedtapi.RemCallParasValid == 1,
                RetryDelay = unmanagedtapi.RetryDelay,
                Route = ToManagedS7Route(unmanagedtapi.Route),
                TimeOut = unmanagedtapi.lTimeOut, 
                UseCallBackNo = unmanagedtapi.UseCallBackNo == 1, 
                User = ConvertToString(unmanagedtapi.User)
            };
        }

        /// <summary>
        /// converts the managed S7ModemTapi structure to the unmanaged S7_MODEM_TAPI structure.
        /// </summary>
        /// <param name="managedtapi">the managed S7ModemTapi structure</param>
        /// <returns>the unmanaged S7_MODEM_TAPI structure</returns>
        public static S7_MODEM_TAPI ToUnmanagedS7ModemTapi(S7ModemTapi managedtapi)
        {
            return new S7_MODEM_TAPI()
            {
                AutoAnswer = managedtapi.AutoAnswer,
                CallBackNo = ConvertToBytes(32, managedtapi.CallBackNo),
                CallNoCity = ConvertToBytes(32, managedtapi.CallNoCity),
                CallNoCountry = ConvertToBytes(32, managedtapi.CallNoCountry),
                CallNoLocal = ConvertToBytes(32, managedtapi.CallNoLocal),
                ConnTyp = managedtapi.ConnTyp, 
                bCredits = managedtapi.Credits, 
                DialRetries = managedtapi.DialRetries,
                Flags = managedtapi.Flags,
                LocCallParasValid = managedtapi.LocCallParasValid ? 1 : 0,
                LocInterfaceValid = managedtapi.LocInterfaceValid ? 1 : 0, 
                MinDialUpTimeOut = managedtapi.MinDialUpTimeOut,
                ModemName = ConvertToBytes(128, managedtapi.ModemName),
                OwnNoCity = ConvertToBytes(32, managedtapi.OwnNoCity),
                OwnNoCountry = ConvertToBytes(32, managedtapi.OwnNoCountry),
                OwnNoLocal = ConvertToBytes(32, managedtapi.OwnNoLocal), 
                Password = ConvertToBytes(32, managedtapi.Password),
                PreNoCity = ConvertToBytes(32, managedtapi.PreNoCity),
                PreNoCountry = ConvertToBytes(32, managedtapi.PreNoCountry),
                PreNoLocal = ConvertToBytes(32, managedtapi.PreNoLocal),
                Proj = ToUnmanagedS7Project(managedtapi.Proj),
                RemCallParasValid = managedtapi.RemCallParasValid ? 1 : 0, 
                RetryDelay = managedtapi.RetryDelay, 
                Route = ToUnmanagedS7Route(managedtapi.Route), 
                lTimeOut = managedtapi.TimeOut, 
                UseCallBackNo = managedtapi.UseCallBackNo ? 1 : 0, 
                User = ConvertToBytes(32, managedtapi.User),

                // hard coded values
                bDummy = '\0',
                bReserveL5 = 0,
                lReserve = new int[4],
                lReserveCall = new int[3],
                lReserveL2 = new int[4],
                lReserveL3 = new int[4],
                lReserveL4 = new int[3],
                lReserveL5 = 0,
                ReserveLocPara = new byte[64],
                ReserveRemPara = new byte[64],
                ReserveValid = 0,
                wDummy = 0,
                wMaxPDUSize = 0
            };
        }
        #endregion StructS7_MODEM_TAPI

        #region struct S7_RED_CONN_2 / S7RedConn2

        /// <summary>
        /// converts the unmanaged S7_RED_CONN_2 structure to the managed S7RedConn2 structure.
        /// </summary>
        /// <param name="unmanagedredconn2">the unmanaged S7_RED_CONN_2 structure</param>
        /// <returns>the managed S7RedConn2 structure</returns>
        public static S7RedConn2 ToManagedS7RedConn2(S7_RED_CONN_2 unmanagedredconn2)
        {
            return new S7RedConn2()
            {
                DevNr = unmanagedredconn2.DevNr,
                KeepAliveTime = unmanagedredconn2.KeepAliveTime,
                PlcNr = unmanagedredconn2.PlcNr,
                RackNr = unmanagedredconn2.RackNr,
                RetryTime = unmanagedredconn2.RetryTime,
                SlotNr = unmanagedredconn2.SlotNr
            };
        }

        /// <summary>
        /// converts the managed S7RedConn2 structure to the unmanaged S7_RED_CONN_2 structure.
        /// </summary>
        /// <param name="managedredconn2">the managed S7RedConn2 structure</param>
        /// <returns>the unmanaged S7_RED_CONN_2 structure</returns>
        public static S7_RED_CONN_2 ToUnmanagedS7RedConn2(S7RedConn2 managedredconn2)
        {
            return new S7_RED_CONN_2()
            {
                DevNr = managedredconn2.DevNr,
                KeepAliveTime = managedredconn2.KeepAliveTime,
                PlcNr = managedredconn2.PlcNr,
                RackNr = managedredconn2.RackNr,
                RetryTime = managedredconn2.RetryTime,
                SlotNr = managedredconn2.SlotNr, 
                Reserve = new uint[2] 
            };
        }
        #endregion struct S7_RED_CONN_2 

        #region struct S7_RED_CONN_1 / S7RedConn1

        /// <summary>
        /// converts the unmanaged S7_RED_CONN_1 structure to the managed S7RedConn1 structure.
        /// </summary>
        /// <param name="unmanagedredconn1">the unmanaged S7_RED_CONN_1 structure</param>
        /// <returns>the managed S7RedConn1 structure</returns>
        public static S7RedConn1 ToManagedS7RedConn1(S7_RED_CONN_1 unmanagedredconn1)
        {
            S7RedConn1 managedredconn1 = new S7RedConn1();
            managedredconn1.Flags = unmanagedredconn1.Flags;
            managedredconn1.Conn[0] = ToManagedS7RedConn2(unmanagedredconn1.Conn1);
            managedredconn1.Conn[1] = ToManagedS7RedConn2(unmanagedredconn1.Conn2);
            return managedredconn1;
        }

        /// <summary>
        /// converts the managed S7RedConn1 structure to the unmanaged S7_RED_CONN_1 structure.
        /// </summary>
        /// <param name="managedredconn1">the managed S7RedConn1 structure</param>
        /// <returns>the unmanaged S7_RED_CONN_1 structure</returns>
        public static S7_RED_CONN_1 ToUnmanagedS7RedConn1(S7RedConn1 managedredconn1)
        {
            return new S7_RED_CONN_1()
            {
                Flags = managedredconn1.Flags,
                Conn1 = ToUnmanagedS7RedConn2(managedredconn1.Conn[0]),
                Conn2 = ToUnmanagedS7RedConn2(managedredconn1.Conn[1]),
                Reserve = new uint[3]
            };
        }
        #endregion struct S7_RED_CONN_1 

        #region struct RFC_1006_1 / Rfc1006_1

        /// <summary>
        /// Converts the unmanaged RFC_1006_1 structure to the managed Rfc1006_1 structure.
        /// </summary>
        /// <param name="unmanagedrfc1">The unmanaged RFC_1006_1 structure.</param>
        /// <returns>The managed Rfc1006_1 structure.</returns>
        public static Rfc1006_1 ToManagedRfc1006_1(RFC_1006_1 unmanagedrfc1)
        {
            Rfc1006_1 rfc1006 = new Rfc1006_1();
            rfc1006.IpAddress = ConvertToString(unmanagedrfc1.Address);
            rfc1006.PortNr = unmanagedrfc1.wPortNr;
            rfc1006.Flags = (Rfc1006Flags)unmanagedrfc1.Flags;
            rfc1006.PlcNr = unmanagedrfc1.lPlcNr;
            Array.Copy(unmanagedrfc1.Local, 0, rfc1006.LocalTsap, 0, unmanagedrfc1.LenLoc);
            rfc1006.LocalTsapLength = unmanagedrfc1.LenLoc;
            rfc1006.OwnAddress = unmanagedrfc1.dwOwnAddress;
            rfc1006.OwnPortNr = unmanagedrfc1.wOwnPortNr;
            Array.Copy(unmanagedrfc1.Rem, 0, rfc1006.RemoteTsap, 0, unmanagedrfc1.LenRem);
            rfc1006.RemoteTsapLength = unmanagedrfc1.LenRem;
            rfc1006.TimeOut = unmanagedrfc1.lTimeOut;

            return rfc1006;
        }

        /// <summary>
        /// Converts the managed Rfc1006_1 structure to the unmanaged RFC_1006_1 structure.
        /// </summary>
        /// <param name="managedrfc1">The managed Rfc1006_1 structure.</param>
        /// <returns>The unmanaged RFC_1006_1 structure.</returns>
        public static RFC_1006_1 ToUnmanagedRfc1006_1(Rfc1006_1 managedrfc1)
        {
            RFC_1006_1 unmanagedrfc1 = new RFC_1006_1();
            unmanagedrfc1.Address = ConvertToBytes(64, managedrfc1.IpAddress);
            unmanagedrfc1.Local = new byte[16];
            Array.Copy(managedrfc1.LocalTsap, 0, unmanagedrfc1.Local, 0, managedrfc1.LocalTsapLength);
            unmanagedrfc1.LenLoc = managedrfc1.LocalTsapLength;
            unmanagedrfc1.Rem = new byte[16];
            Array.Copy(managedrfc1.RemoteTsap, 0, unmanagedrfc1.Rem, 0, managedrfc1.RemoteTsapLength);
            unmanagedrfc1.LenRem = managedrfc1.RemoteTsapLength;
            unmanagedrfc1.wPortNr = managedrfc1.PortNr;
            unmanagedrfc1.Flags = (int)managedrfc1.Flags;
            unmanagedrfc1.lPlcNr = managedrfc1.PlcNr;
            unmanagedrfc1.dwOwnAddress = managedrfc1.OwnAddress;
            unmanagedrfc1.wOwnPortNr = managedrfc1.OwnPortNr;
            unmanagedrfc1.lTimeOut = managedrfc1.TimeOut;
            unmanagedrfc1.lReserve = new int[4];
            unmanagedrfc1.lReserveL2 = new int[3];
            unmanagedrfc1.lReserveL4 = new int[4];
            unmanagedrfc1.lReserveL5 = new int[2];

            return unmanagedrfc1;
        }
        #endregion struct RFC_1006_1 

        #region Write and Read parts of struct S7_PROJ and struct S7_ROUTE from the intPtr

        /// <summary>
        /// Writes maxPLC project records followed by maxPLC route records. The memory must have
        /// room for both, and proj and route must each hold at least maxPLC entries.
        /// </summary>
        public static void WriteS7ProjAndS7RouteToNativeMemory(S7Project proj, S7Route route, IntPtr nativeMemory)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            S7_PROJ_1[] unmanagedprojekt1Array = new S7_PROJ_1[maxPLC];
            S7_ROUTE_1[] unmanagedrouteArray = new S7_ROUTE_1[maxPLC];

            for (int i = 0; i < maxPLC; i++)
            {
                unmanagedprojekt1Array[i] = Converter.ToUnmanagedS7Project1(proj.Conn[i]);
                unmanagedrouteArray[i] = Converter.ToUnmanagedS7Route1(route.Route[i]);
            }

            IntPtr destinationPtr = NativeMemoryFunctions.IntPtrAdd(nativeMemory, 0);
            destinationPtr = NativeMemoryFunctions.WriteManagedArrayToNativeMemory<S7_PROJ_1>(unmanagedprojekt1Array, maxPLC, destinationPtr);
            NativeMemoryFunctions.WriteManagedArrayToNativeMemory<S7_ROUTE_1>(unmanagedrouteArray, maxPLC, destinationPtr);
        }

        /// <summary>
        /// Reads the same two blocks, in the same order they were written. Fresh objects replace
        /// whatever was passed in.
        /// </summary>
        public static void ReadS7ProjAndS7RouteFromNativeMemory(IntPtr nativeMemory, ref S7Project projRef, ref S7Route routeRef)
        {
            int maxPLC = AGL4.GetMaxPLCPerDevice();
            projRef = new S7Project();
            routeRef = new S7Route();
            IntPtr destinationPtr = NativeMemoryFunctions.IntPtrAdd(nativeMemory, 0);
            S7_PROJ_1[] s7ProjReadStruct = NativeMemoryFunctions.CopyNativeMemoryToNetPackedStruct<S7_PROJ_1>(destinationPtr, maxPLC, ref destinationPtr);
            S7_ROUTE_1[] s7RouteReadStruct = NativeMemoryFunctions.CopyNativeMemoryToNetPackedStruct<S7_ROUTE_1>(destinationPtr, maxPLC, ref destinationPtr);

            for (int i = 0; i < maxPLC; i++)
            {
                projRef.Conn[i] = Converter.ToManagedS7Project1(s7ProjReadStruct[i]);
                routeRef.Route[i] = Converter.ToManagedS7Route1(s7RouteReadStruct[i]);
            }
        }
        #endregion
        #endregion
        #endregion
    }

}
