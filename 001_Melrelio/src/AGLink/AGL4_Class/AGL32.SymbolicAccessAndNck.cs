/*
 * Implements the symbolic-access, PLC-information, alarm, text-list, change-detection and NCK
 * members of IAGL for AGL32. Each method is a single return statement that passes its arguments,
 * in the same order and with the same ref or out passing, to the AGL_ counterpart of the same
 * name, and returns that Int32 result unchanged. Nothing here keeps state, validates input or
 * converts data. Handles that come back through ref IntPtr parameters, such as accessHandle or
 * singleValueAccessSymbolsHandle, are the values callers feed into the later Get, Set and query
 * calls. Text always travels as raw Byte[], UInt16[] or IntPtr, so encoding, terminators and the
 * lifetime of unmanaged memory are left to the caller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;

namespace Melrelio.AGLink.AGL4_Class
{
    // Wrapper for IAGL interface is used by the 32Bit version of .Net
    // This is the only place where the IAGL interface and the AGL4.Dll are used
    //
    // The AGLink 4.*INT DLL import functions are wrapped in the following methods.
    // Dll import functions are indicated by the capital words followed by an underscore.
    // For example: IAGL_Symbolic_GetComment and AGL_Symbolic_GetComment
    internal partial class AGL32 : IAGL
    {
        #region receiver functions ---------------------------------------

        /// <summary>
        /// linearIndex and count are not range-checked here, so a count of 0 or a negative index
        /// reaches the callee as given. accessHandle is ref, so whatever the callee stores lands in
        /// the caller's variable; it has the same IntPtr type that the GetAccessBuffer and
        /// SetAccessBuffer methods take as accessHandle.
        /// </summary>
        public Int32 IAGL_Symbolic_CreateArrayRangeAccessByLinearIndex(IntPtr arrayNodeHandle, Int32 linearIndex, Int32 count, ref IntPtr accessHandle)
        {
            return AGL_Symbolic_CreateArrayRangeAccessByLinearIndex(arrayNodeHandle, linearIndex, count, ref accessHandle);
        }

        /// <summary>
        /// index and indexCount are forwarded as separate values and index.Length is never read.
        /// With index = {2, 3} and indexCount 2, both entries are passed on, but a count that
        /// disagrees with the array length also passes without notice.
        /// </summary>
        public Int32 IAGL_Symbolic_CreateArrayAccessByIndex(IntPtr arrayNodeHandle, Int32[] index, Int32 indexCount, ref IntPtr accessHandle)
        {
            return AGL_Symbolic_CreateArrayAccessByIndex(arrayNodeHandle, index, indexCount, ref accessHandle);
        }

        /// <summary>
        /// This combines the multi-index form with a count, and forwards all five arguments
        /// untouched. As with the single-element version, the wrapper does not check indexCount or
        /// count against anything.
        /// </summary>
        public Int32 IAGL_Symbolic_CreateArrayRangeAccessByIndex(IntPtr arrayNodeHandle, Int32[] index, Int32 indexCount, Int32 count, ref IntPtr accessHandle)
        {
            return AGL_Symbolic_CreateArrayRangeAccessByIndex(arrayNodeHandle, index, indexCount, count, ref accessHandle);
        }

        /// <summary>
        /// buffer and bufferLen are forwarded as a pair and never compared, so a 16-byte array
        /// given with bufferLen 16 is handed over exactly as is. element is not checked against the
        /// buffer either. The callee's status code is returned untouched, and checking it before
        /// trusting value is the caller's job.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferUInt8(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref Byte value)
        {
            return AGL_Symbolic_GetAccessBufferUInt8(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This is the UInt8 reader pattern with a UInt16 result. The signature is identical to
        /// IAGL_Symbolic_GetAccessBufferChar16, so calling the wrong one of the two still compiles.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferUInt16(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref UInt16 value)
        {
            return AGL_Symbolic_GetAccessBufferUInt16(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This follows the same buffer, length and element pattern, with the result written back
        /// through the ref UInt32.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferUInt32(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref UInt32 value)
        {
            return AGL_Symbolic_GetAccessBufferUInt32(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This is the 64-bit unsigned variant. No width conversion happens here; the callee writes
        /// straight into the caller's UInt64.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferUInt64(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref UInt64 value)
        {
            return AGL_Symbolic_GetAccessBufferUInt64(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This is the signed 8-bit variant, which receives an sbyte where the UInt8 reader
        /// receives a byte.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferInt8(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref sbyte value)
        {
            return AGL_Symbolic_GetAccessBufferInt8(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This is the signed 16-bit reader, with the same argument order as every other scalar
        /// getter in this region.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferInt16(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref Int16 value)
        {
            return AGL_Symbolic_GetAccessBufferInt16(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This is the signed 32-bit reader. Note that its result parameter has the same Int32 type
        /// as the return code, so the two are easy to mix up at call sites.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferInt32(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref Int32 value)
        {
            return AGL_Symbolic_GetAccessBufferInt32(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This is the signed 64-bit reader, forwarded without change.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferInt64(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref Int64 value)
        {
            return AGL_Symbolic_GetAccessBufferInt64(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This is the single-precision reader. The Single arrives as the callee stored it, with no
        /// rounding or NaN handling done here.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferFloat32(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref Single value)
        {
            return AGL_Symbolic_GetAccessBufferFloat32(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This is the double-precision reader, forwarded unchanged.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferFloat64(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref Double value)
        {
            return AGL_Symbolic_GetAccessBufferFloat64(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// The result type is byte, the same as IAGL_Symbolic_GetAccessBufferUInt8, so the two
        /// signatures match. The choice of character versus integer reading rests only on which
        /// method is called.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferChar8(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref byte value)
        {
            return AGL_Symbolic_GetAccessBufferChar8(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// This receives a UInt16, like the UInt16 integer reader. Any mapping to a .NET char is
        /// left to the caller.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferChar16(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref UInt16 value)
        {
            return AGL_Symbolic_GetAccessBufferChar16(accessHandle, buffer, bufferLen, element, ref value);
        }

        /// <summary>
        /// stringBuffer is a Byte[], so maxCharCount counts single bytes. For example, a 10-element
        /// array offers 10 bytes. charCount is ref and comes back through the caller's variable,
        /// and no string decoding happens here.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferString8(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, Byte[] stringBuffer,
            Int32 maxCharCount, ref Int32 charCount)
        {
            return AGL_Symbolic_GetAccessBufferString8(accessHandle, buffer, bufferLen, element, stringBuffer, maxCharCount, ref charCount);
        }

        /// <summary>
        /// stringBuffer is a UInt16[] rather than Byte[], so the same maxCharCount of 10 refers to
        /// 10 elements, which is 20 bytes. charCount is returned through the ref exactly as the
        /// callee sets it.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferString16(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt16[] stringBuffer,
            Int32 maxCharCount, ref Int32 charCount)
        {
            return AGL_Symbolic_GetAccessBufferString16(accessHandle, buffer, bufferLen, element, stringBuffer, maxCharCount, ref charCount);
        }

        /// <summary>
        /// month, day, weekDay, hour, minute and second are all ref Byte and sit next to each
        /// other. If two are swapped in this call or at a call site, the compiler will not notice.
        /// The sub-second part is a UInt32 nanoseconds value.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferS7_DTLParts(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref UInt16 year, ref Byte month, ref Byte day,
            ref Byte weekDay, ref Byte hour, ref Byte minute, ref Byte second, ref UInt32 nanoseconds)
        {
            return AGL_Symbolic_GetAccessBufferS7_DTLParts(accessHandle, buffer, bufferLen, element, ref year, ref month, ref day, ref weekDay,
                ref hour, ref minute, ref second, ref nanoseconds);
        }

        /// <summary>
        /// timeBase and timeValue are both ref UInt16, so only their position tells them apart when
        /// forwarding.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferS7_S5TimeParts(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element,
            ref UInt16 timeBase, ref UInt16 timeValue)
        {
            return AGL_Symbolic_GetAccessBufferS7_S5TimeParts(accessHandle, buffer, bufferLen, element, ref timeBase, ref timeValue);
        }

        /// <summary>
        /// This returns the duration as a single UInt32 milliseconds value, instead of the base and
        /// value pair of the Parts variant.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferS7_S5TimeMs(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref UInt32 milliseconds)
        {
            return AGL_Symbolic_GetAccessBufferS7_S5TimeMs(accessHandle, buffer, bufferLen, element, ref milliseconds);
        }

        /// <summary>
        /// The date fields use the same order and types as the DTL reader. The final field differs:
        /// a UInt16 millisecond here, where DTL has a UInt32 nanoseconds.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref UInt16 year, ref Byte month, ref Byte day,
            ref Byte weekDay, ref Byte hour, ref Byte minute, ref Byte second, ref UInt16 millisecond)
        {
            return AGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts(accessHandle, buffer, bufferLen, element, ref year, ref month, ref day, ref weekDay,
                ref hour, ref minute, ref second, ref millisecond);
        }

        /// <summary>
        /// This is the counter reader, and its UInt16 result is forwarded unchanged.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAccessBufferS7_Counter(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, ref UInt16 value)
        {
            return AGL_Symbolic_GetAccessBufferS7_Counter(accessHandle, buffer, bufferLen, element, ref value);
        }
        #endregion receiver functions ------------------------------------

        #region transmit functions ---------------------------------------

        /// <summary>
        /// value is passed by value. buffer is the caller's own array object, since the wrapper
        /// makes no copy. bufferLen and element are forwarded without comparing them to
        /// buffer.Length.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferUInt8(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, Byte value)
        {
            return AGL_Symbolic_SetAccessBufferUInt8(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This is the UInt16 writer. Its signature matches IAGL_Symbolic_SetAccessBufferChar16, so
        /// a mix-up between the two compiles.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferUInt16(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt16 value)
        {
            return AGL_Symbolic_SetAccessBufferUInt16(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This is the UInt32 writer, with the same pattern as the other scalar setters.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferUInt32(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt32 value)
        {
            return AGL_Symbolic_SetAccessBufferUInt32(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This is the UInt64 writer, passed through unchanged.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferUInt64(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt64 value)
        {
            return AGL_Symbolic_SetAccessBufferUInt64(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This is the signed 8-bit writer, which takes an sbyte.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferInt8(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, sbyte value)
        {
            return AGL_Symbolic_SetAccessBufferInt8(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This is the signed 16-bit writer.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferInt16(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, Int16 value)
        {
            return AGL_Symbolic_SetAccessBufferInt16(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This is the signed 32-bit writer. value shares the Int32 type with bufferLen and
        /// element, so argument order is the only safeguard.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferInt32(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, Int32 value)
        {
            return AGL_Symbolic_SetAccessBufferInt32(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This is the signed 64-bit writer.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferInt64(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, Int64 value)
        {
            return AGL_Symbolic_SetAccessBufferInt64(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This is the single-precision writer, and value is forwarded as given.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferFloat32(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, Single value)
        {
            return AGL_Symbolic_SetAccessBufferFloat32(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This is the double-precision writer.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferFloat64(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, Double value)
        {
            return AGL_Symbolic_SetAccessBufferFloat64(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This takes a Byte, matching the UInt8 setter's signature exactly.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferChar8(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, Byte value)
        {
            return AGL_Symbolic_SetAccessBufferChar8(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This takes a UInt16, matching the UInt16 setter's signature exactly.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferChar16(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt16 value)
        {
            return AGL_Symbolic_SetAccessBufferChar16(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// charCount is passed by value and is not compared with stringBuffer.Length. Whatever
        /// count the caller gives, for example 5 for a 5-byte array, is what the callee receives.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferString8(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, Byte[] stringBuffer, Int32 charCount)
        {
            return AGL_Symbolic_SetAccessBufferString8(accessHandle, buffer, bufferLen, element, stringBuffer, charCount);
        }

        /// <summary>
        /// This is the UInt16[] counterpart of the String8 writer, so charCount counts 16-bit
        /// elements.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferString16(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt16[] stringBuffer, Int32 charCount)
        {
            return AGL_Symbolic_SetAccessBufferString16(accessHandle, buffer, bufferLen, element, stringBuffer, charCount);
        }

        /// <summary>
        /// The date and time parts go in by value in the same order as the DTL reader returns them.
        /// The six adjacent Byte arguments can be swapped without a compile error.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferS7_DTLParts(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt16 year, Byte month, Byte day,
            Byte weekDay, Byte hour, Byte minute, Byte second, UInt32 nanoseconds)
        {
            return AGL_Symbolic_SetAccessBufferS7_DTLParts(accessHandle, buffer, bufferLen, element, year, month, day, weekDay, hour, minute, second, nanoseconds);
        }

        /// <summary>
        /// timeBase and timeValue are both UInt16 and are passed in declared order.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferS7_S5TimeParts(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt16 timeBase, UInt16 timeValue)
        {
            return AGL_Symbolic_SetAccessBufferS7_S5TimeParts(accessHandle, buffer, bufferLen, element, timeBase, timeValue);
        }

        /// <summary>
        /// round is an Int32, not a bool, and goes to the callee unchanged together with the UInt32
        /// milliseconds.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferS7_S5TimeMs(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt32 milliseconds, Int32 round)
        {
            return AGL_Symbolic_SetAccessBufferS7_S5TimeMs(accessHandle, buffer, bufferLen, element, milliseconds, round);
        }

        /// <summary>
        /// This is the counter writer, with a UInt16 value.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferS7_Counter(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt16 value)
        {
            return AGL_Symbolic_SetAccessBufferS7_Counter(accessHandle, buffer, bufferLen, element, value);
        }

        /// <summary>
        /// This takes the same fields as the Date_and_Time reader, but the last parameter is named
        /// milliseconds here, against millisecond in the reader. Both are UInt16.
        /// </summary>
        public Int32 IAGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts(IntPtr accessHandle, Byte[] buffer, Int32 bufferLen, Int32 element, UInt16 year, Byte month, Byte day,
            Byte weekDay, Byte hour, Byte minute, Byte second, UInt16 milliseconds)
        {
            return AGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts(accessHandle, buffer, bufferLen, element, year, month, day, weekDay, hour, minute, second, milliseconds);
        }
	    #endregion transmit functions

	    #region PLC symbolics functions -------------------------------------------------
        /// <summary>
        /// The LCID comes back through the ref Int32 of the caller.
        /// </summary>
        public Int32 IAGL_Symbolic_GetProjectEditingCulture(IntPtr rootNodeHandle, ref Int32 lcid)
        {
            return AGL_Symbolic_GetProjectEditingCulture(rootNodeHandle, ref lcid);
        }

        /// <summary>
        /// This has the same shape as the editing-culture query and returns a different LCID
        /// through the ref.
        /// </summary>
        public Int32 IAGL_Symbolic_GetProjectReferenceCulture(IntPtr rootNodeHandle, ref Int32 lcid)
        {
            return AGL_Symbolic_GetProjectReferenceCulture(rootNodeHandle, ref lcid);
        }

        /// <summary>
        /// The count is returned through the ref. This wrapper does not cache it for
        /// GetProjectCulture.
        /// </summary>
        public Int32 IAGL_Symbolic_GetProjectCultureCount(IntPtr rootNodeHandle, ref Int32 count)
        {
            return AGL_Symbolic_GetProjectCultureCount(rootNodeHandle, ref count);
        }

        /// <summary>
        /// cultureIndex is not compared with the count from GetProjectCultureCount here, so an
        /// out-of-range index reaches the callee.
        /// </summary>
        public Int32 IAGL_Symbolic_GetProjectCulture(IntPtr rootNodeHandle, Int32 cultureIndex, ref Int32 lcid)
        {
            return AGL_Symbolic_GetProjectCulture(rootNodeHandle, cultureIndex, ref lcid);
        }

        /// <summary>
        /// lcid selects the comment language. commentMaxSize and the comment array are forwarded as
        /// a pair, and usedByteCount comes back through the ref. No decoding of the bytes happens
        /// here.
        /// </summary>
        public Int32 IAGL_Symbolic_GetComment(IntPtr nodeHandle, Int32 lcid, Byte[] comment, Int32 commentMaxSize, ref Int32 usedByteCount)
        {
            return AGL_Symbolic_GetComment(nodeHandle, lcid, comment, commentMaxSize, ref usedByteCount);
        }

        /// <summary>
        /// This returns through the ref how many comment cultures exist for nodeHandle.
        /// </summary>
        public Int32 IAGL_Symbolic_GetCommentCultureCount(IntPtr nodeHandle, ref Int32 count)
        {
            return AGL_Symbolic_GetCommentCultureCount(nodeHandle, ref count);
        }

        /// <summary>
        /// This is the per-node analogue of GetProjectCulture, where cultureIndex is forwarded
        /// without a bounds check.
        /// </summary>
        public Int32 IAGL_Symbolic_GetCommentCulture(IntPtr nodeHandle, Int32 cultureIndex, ref Int32 lcid)
        {
            return AGL_Symbolic_GetCommentCulture(nodeHandle, cultureIndex, ref lcid);
        }

        /// <summary>
        /// This uses out rather than ref, so the caller does not need to initialise number before
        /// the call.
        /// </summary>
        public Int32 IAGL_Symbolic_DatablockGetNumber(IntPtr nodeHandle, out Int32 number)
        {
            return AGL_Symbolic_DatablockGetNumber(nodeHandle, out number);
        }

        /// <summary>
        /// pathBuffer and maxPathBufferSize form a pair, and usedPathBufferSize comes back through
        /// out.
        /// </summary>
        public Int32 IAGL_Symbolic_GetPath(IntPtr nodeHandle, Byte[] pathBuffer, Int32 maxPathBufferSize, out Int32 usedPathBufferSize)
        {
            return AGL_Symbolic_GetPath(nodeHandle, pathBuffer, maxPathBufferSize, out usedPathBufferSize);
        }

        /// <summary>
        /// The signature is identical to GetPath, so only the method name decides which path form
        /// is requested.
        /// </summary>
        public Int32 IAGL_Symbolic_GetEscapedPath(IntPtr nodeHandle, Byte[] pathBuffer, Int32 maxPathBufferSize, out Int32 usedPathBufferSize)
        {
            return AGL_Symbolic_GetEscapedPath(nodeHandle, pathBuffer, maxPathBufferSize, out usedPathBufferSize);
        }

        /// <summary>
        /// The flag comes back as an Int32, not a bool, and no conversion to bool is done here.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAttributeHMIAccessible(IntPtr nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_GetAttributeHMIAccessible(nodeHandle, out booleanValue);
        }

        /// <summary>
        /// This is the same Int32 flag pattern as the HMI-accessible query.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAttributeHMIVisible(IntPtr nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_GetAttributeHMIVisible(nodeHandle, out booleanValue);
        }

        /// <summary>
        /// This is the same Int32 flag pattern again, and the value is forwarded untouched.
        /// </summary>
        public Int32 IAGL_Symbolic_GetAttributeRemanent(IntPtr nodeHandle, out Int32 booleanValue)
        {
            return AGL_Symbolic_GetAttributeRemanent(nodeHandle, out booleanValue);
        }

        /// <summary>
        /// This writes an AGL4.DatablockTypes_t through an out parameter named Type.
        /// </summary>
        public Int32 IAGL_Symbolic_DatablockGetType(IntPtr nodeHandle, out AGL4.DatablockTypes_t Type)
        {
            return AGL_Symbolic_DatablockGetType(nodeHandle, out Type);
        }

       /// <summary>
       /// This returns an Int32 flag through out, like the attribute queries above.
       /// </summary>
       public Int32 IAGL_Symbolic_DatablockIsSymbolic(IntPtr nodeHandle, out Int32 booleanValue)
       {
           return AGL_Symbolic_DatablockIsSymbolic(nodeHandle, out booleanValue);
       }
       #region S7-plc infos -------------------------------------------------
       /// <summary>
       /// Gets the type name of current S7-plc connection.
       /// </summary>
       /// <param name="nodeHandle">The node handle.</param>
       /// <param name="typeNameBuffer">The buffer for the type name string.</param>
       /// <param name="typeNameBufferLen">Length of the type name buffer.</param>
       /// <param name="typeNameLen">The type name length. is always filled with the number of bytes needed for the whole type name. Length of the null-terminated string including the final 0.</param>
       /// <returns>AGL return value.</returns>
       public Int32 IAGL_Symbolic_GetS7PlcTypeName(IntPtr nodeHandle, Byte[] typeNameBuffer, Int32 typeNameBufferLen, out Int32 typeNameLen)
       {
           // typeNameLen counts the terminating zero, so it can be compared with typeNameBufferLen
           // to see whether the name fit. For a 9-character name, typeNameLen is 10, so an 8-byte
           // buffer is too small and a 10-byte buffer is enough.
           return AGL_Symbolic_GetS7PlcTypeName(nodeHandle, typeNameBuffer, typeNameBufferLen, out typeNameLen);
       }

       // Gets the S7-PLC-firmware of current S7-plc connection.
       // firmwareLen is always filled with the number of bytes needed for the whole firmware string. Length of the null-terminated string including the final 0.
       public Int32 IAGL_Symbolic_GetS7PlcFirmware(IntPtr nodeHandle, Byte[] firmwareBuffer, Int32 firmwareBufferLen, out Int32 firmwareLen)
       {
           // The same fit check applies here. A firmware string of 5 characters reports
           // firmwareLen 6 and needs firmwareBufferLen of at least 6.
           return AGL_Symbolic_GetS7PlcFirmware(nodeHandle, firmwareBuffer, firmwareBufferLen, out firmwareLen);
       }

       // Gets the S7-PLC MLFB of current S7-plc connection.
       // mLFBLen is always filled with the number of bytes needed for the whole MLFB. Length of the null-terminated string including the final 0.
       public Int32 IAGL_Symbolic_GetS7PlcMLFB(IntPtr nodeHandle, Byte[] mLFBBuffer, Int32 mLFBBufferLen, out Int32 mLFBLen)
       {
           // mLFBLen is compared against mLFBBufferLen in the same way as the type name and
           // firmware queries.
           return AGL_Symbolic_GetS7PlcMLFB(nodeHandle, mLFBBuffer, mLFBBufferLen, out mLFBLen);
       }

       // The s7PlcFamily variable is filled with the cpu-family of current S7-plc connection.
       public Int32 IAGL_Symbolic_GetS7PlcFamily(IntPtr nodeHandle, ref AGL4.S7PlcFamily s7PlcFamily)
       {
           // The family is passed as a ref enum, so the caller's existing value also reaches the
           // callee.
           return AGL_Symbolic_GetS7PlcFamily(nodeHandle, ref s7PlcFamily);
       }
       #endregion S7-plc infos ---------------------------------------------

        #region symbolic single value access functions
        // Save single value symbols, from a PLC-symbol-table, that fulfills the conditions of a filter-file to an internal binary AGLink-symbol-file and to an ascii log file.
        public Int32 Internal_IAGL_Symbolic_SaveSingleValueAccessSymbolsToFile(IntPtr rootHandle, Byte[] singleValueFilterFile, Byte[] logFile, Byte[] aglinkSingleValueAccessSymbolFile)
        {
            // All three file names arrive as Byte[] and are handed over without conversion. Any
            // encoding or terminator the callee relies on must already be in the arrays.
            return AGL_Symbolic_SaveSingleValueAccessSymbolsToFile(rootHandle, singleValueFilterFile, logFile, aglinkSingleValueAccessSymbolFile);
        }

        // Load the single value access symbols from binary file into memory and create a handle to access them.
        public Int32 Internal_IAGL_Symbolic_LoadSingleValueAccessSymbolsFromFile(Byte[] aglinkSingleValueAccessSymbolsFile, ref IntPtr singleValueAccessSymbolsHandle)
        {
            // The handle is ref, so the caller's variable receives the value that the later
            // CreateAccess, GetSingleValueAccessSymbolCount and GetSingleValueAccessSymbolPath
            // calls take.
            return AGL_Symbolic_LoadSingleValueAccessSymbolsFromFile(aglinkSingleValueAccessSymbolsFile, ref singleValueAccessSymbolsHandle);
        }

        /// <summary>
        /// This takes the handle from the load call plus a symbol as raw bytes, and yields an
        /// accessHandle of the same type the GetAccessBuffer and SetAccessBuffer methods use.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_CreateAccessFromSingleValueAccessSymbols(IntPtr singleValueAccessSymbolsHandle, Byte[] symbol, ref IntPtr accessHandle)
        {
            return AGL_Symbolic_CreateAccessFromSingleValueAccessSymbols(singleValueAccessSymbolsHandle, symbol, ref accessHandle);
        }

        // Get the number of symbols in loaded single value access symbol object.
        public Int32 Internal_IAGL_Symbolic_GetSingleValueAccessSymbolCount(IntPtr singleValueAccessSymbolsHandle, ref Int32 symbolCount)
        {
            // symbolCount comes back through the ref.
            return AGL_Symbolic_GetSingleValueAccessSymbolCount(singleValueAccessSymbolsHandle, ref symbolCount);
        }

        // Get the path of a symbol in loaded single value access symbol object by index.
        public Int32 Internal_IAGL_Symbolic_GetSingleValueAccessSymbolPath(IntPtr singleValueAccessSymbolsHandle, Int32 index, Byte[] pathBuffer, Int32 initialPathBufferByteCount, ref Int32 neededPathByteCount)
        {
            // initialPathBufferByteCount tells the callee how large pathBuffer is, and
            // neededPathByteCount comes back through the ref. The caller can compare the two, for
            // example 32 against 40, and call again with a larger buffer.
            return AGL_Symbolic_GetSingleValueAccessSymbolPath(singleValueAccessSymbolsHandle, index, pathBuffer, initialPathBufferByteCount, ref neededPathByteCount);
        }
        #endregion

        #region PLC Alarms
        /// <summary>
        /// alarmNr is ref, so its incoming value also reaches the callee. The wrapper keeps no
        /// position of its own between this call and FindNext.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_FindFirstAlarmData(IntPtr plcNodeHandle, ref UInt32 alarmNr)
        {
            return AGL_Symbolic_FindFirstAlarmData(plcNodeHandle, ref alarmNr);
        }

        /// <summary>
        /// This has the same signature as FindFirst. Any state linking successive calls is not held
        /// by this wrapper.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_FindNextAlarmData(IntPtr plcNodeHandle, ref UInt32 alarmNr)
        {
            return AGL_Symbolic_FindNextAlarmData(plcNodeHandle, ref alarmNr);
        }

        /// <summary>
        /// Only plcNodeHandle is forwarded, and the call closes whatever the Find calls opened on
        /// that handle.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_FindCloseAlarmData(IntPtr plcNodeHandle)
        {
            return AGL_Symbolic_FindCloseAlarmData(plcNodeHandle);
        }

        /// <summary>
        /// alarmNr, language, textBuff and buffLen are forwarded unchanged, and neededBuffLen comes
        /// back through out, so it can be compared with buffLen to see if the text fit.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_GetAlarmText(IntPtr plcNodeHandle, UInt32 alarmNr, Int32 language, Byte[] textBuff, Int32 buffLen, out Int32 neededBuffLen)
        {
            return AGL_Symbolic_GetAlarmText(plcNodeHandle, alarmNr, language, textBuff, buffLen, out neededBuffLen);
        }

        /// <summary>
        /// The signature is identical to GetAlarmText, and only the target differs.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_GetAlarmInfo(IntPtr plcNodeHandle, UInt32 alarmNr, Int32 language, Byte[] textBuff, Int32 buffLen, out Int32 neededBuffLen)
        {
            return AGL_Symbolic_GetAlarmInfo(plcNodeHandle, alarmNr, language, textBuff, buffLen, out neededBuffLen);
        }

        /// <summary>
        /// Index and language are both Int32 and adjacent, so swapping them compiles without error.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_GetAlarmAddText(IntPtr plcNodeHandle, UInt32 alarmNr, Int32 Index, Int32 language, Byte[] textBuff, Int32 buffLen, out Int32 neededBuffLen)
        {
            return AGL_Symbolic_GetAlarmAddText(plcNodeHandle, alarmNr, Index, language, textBuff, buffLen, out neededBuffLen);
        }

        /// <summary>
        /// The alarm data struct is passed by ref, so the callee fills the caller's own
        /// AGL4.DATA_ALARM40_TIA_ value.
        /// </summary>
        public Int32 Internal_IAGL_Symbolic_GetAlarmData(IntPtr plcNodeHandle, UInt32 alarmNr, Int32 language, ref AGL4.DATA_ALARM40_TIA_ alarmData)
        {
            return AGL_Symbolic_GetAlarmData(plcNodeHandle, alarmNr, language, ref alarmData);
        }


        // interface ReadMsgFromTiaS7Plc functions
        public Int32 Internal_IAGL_Symbolic_ReadOpenMsg(Int32 connNr, IntPtr s7AlarmTiaNative, Int32 AlarmCount, IntPtr NeededAlarmCount, Int32 Timeout, IntPtr UserVal)
        {
            // s7AlarmTiaNative, NeededAlarmCount and UserVal are raw addresses. Whatever they
            // point to must stay valid and fixed in memory for the whole call, since only the
            // address is passed on.
            return AGL_Symbolic_ReadOpenMsg(connNr, s7AlarmTiaNative, AlarmCount, NeededAlarmCount, Timeout, UserVal);
        }

        public Int32 Internal_IAGL_Symbolic_ReadOpenMsgEx(Int32 connNr, Int32 LCID, IntPtr s7AlarmTiaNative, Int32 s7AlarmTiaStructVersion, Int32 AlarmCount, IntPtr NeededAlarmCount, Int32 Timeout, IntPtr UserVal)
        {
            // This extends ReadOpenMsg with an LCID and a struct version. The arguments are
            // forwarded in declared order, with LCID placed before the alarm buffer.
            return AGL_Symbolic_ReadOpenMsgEx(connNr, LCID, s7AlarmTiaNative, s7AlarmTiaStructVersion, AlarmCount, NeededAlarmCount, Timeout, UserVal);
        }

        public Int32 Internal_IAGL_Symbolic_FormatAlarmMessage(IntPtr AlarmData, IntPtr plcNodeHandle, Int32 language, Byte[] AlarmText, Byte[] textBuff, Int32 buffLen, out Int32 neededBuffLength)
        {
            // AlarmData is a raw address while AlarmText is a Byte[]. neededBuffLength comes back
            // through out for comparison with buffLen.
            return AGL_Symbolic_FormatAlarmMessage(AlarmData, plcNodeHandle, language, AlarmText, textBuff, buffLen, out neededBuffLength);
        }

        public Int32 Internal_IAGL_Symbolic_FormatAlarmMessageEx(IntPtr AlarmData, Int32 AlarmDataStructVersion, UInt32 AlarmAddValCodePage, Byte[] AlarmText, Byte[] textBuff, Int32 buffLen, out Int32 neededBuffLength)
        {
            // In place of plcNodeHandle and language, this takes a struct version and a UInt32
            // code page. The remaining buffer arguments are the same as in FormatAlarmMessage.
            return AGL_Symbolic_FormatAlarmMessageEx(AlarmData, AlarmDataStructVersion, AlarmAddValCodePage, AlarmText, textBuff, buffLen, out neededBuffLength);
        }

        public Int32 Internal_IAGL_Symbolic_AckMsg(Int32 ConnNr, UInt64 CPUAlarmID, Int32 Timeout, IntPtr UserVal)
        {
            // The alarm ID is a UInt64 and is passed through with no narrowing.
            return AGL_Symbolic_AckMsg(ConnNr, CPUAlarmID, Timeout, UserVal);
        }

        public Int32 Internal_IAGL_Symbolic_GetCurrentProtectionLevel(Int32 ConnNr, IntPtr CurrentProtectionLevel, Int32 Timeout, IntPtr UserVal)
        {
            // CurrentProtectionLevel is a raw address rather than a ref Int32, so the caller
            // supplies memory that must remain valid during the call.
            return AGL_Symbolic_GetCurrentProtectionLevel(ConnNr, CurrentProtectionLevel, Timeout, UserVal);
        }
        #endregion
        #region CPU data change detection

        public Int32 Internal_IAGL_Symbolic_ReadLastPLCChangeFromPLC(Int32 connNr, out UInt32 changeCounter, out UInt64 lastDownloadTimestamp, Int32 timeout, IntPtr userVal)
        {
            // Both results use out, so uninitialised caller variables are fine. The UInt64
            // timestamp is returned as the callee produced it.
            return AGL_Symbolic_ReadLastPLCChangeFromPLC(connNr, out changeCounter, out lastDownloadTimestamp, timeout, userVal);
        }
        #endregion
        #region DataBlock Attributes

        // Gets the value of one specific DB-attribute of  a datablock that is part of the symbolic configuration.
        public Int32 Internal_IAGL_Symbolic_GetDBAttribute([In] IntPtr DBNodeHandle, Int32 AttributeID, ref Int32 OutValue)
        {
            // AttributeID selects the attribute, and OutValue is ref, so the caller's value is
            // also visible to the callee.
            return AGL_Symbolic_GetDBAttribute(DBNodeHandle, AttributeID, ref OutValue);
        }
        #endregion DataBlock Attributes

        #region PLC next-gen text functions -------------------------------------------------

        // Get the TextListCount from the PLC
        /// <summary>
        /// Function is used to get the count of textlists of the PLC.
        /// </summary>
        /// <param name="plcNodeHandle">The PLC node handle.</param>
        /// <param name="TextListCount">The textlist count.</param>
        /// <returns>AGL return value.</returns>
        public Int32 Internal_IAGL_Symbolic_GetTextListCount([In] IntPtr plcNodeHandle, [In, Out] ref Int32 TextListCount)
        {
            // TextListCount is returned through the ref.
            return AGL_Symbolic_GetTextListCount(plcNodeHandle, ref TextListCount);
        }

        /// <summary>
        /// Get the TextList Infos from PLC by textlist index
        /// </summary>
        /// <param name="plcNodeHandle">The PLC node handle.</param>
        /// <param name="Index">The index of the textlist. From 0 to textlistcount - 1</param>
        /// <param name="Language">the LCID in which to get the names.</param>
        /// <param name="TextListID">textlist id returned in function.</param>
        /// <param name="TextListNameBuffer">textlist name returned in function.</param>
        /// <param name="TextListNameBufferLen">Length of textlist namebuffer.</param>
        /// <param name="TextListNameLen">Length of textlist name.</param>
        /// <param name="TextListCommentBuffer">textlist comment returned in function.</param>
        /// <param name="TextListCommentBufferLen">Length of the textlist commentbuffer.</param>
        /// <param name="TextListCommentLen">Length of the textlist comment.</param>
        /// <returns>AGL return value.</returns>
        public Int32 Internal_IAGL_Symbolic_GetTextListByIndex([In] IntPtr plcNodeHandle, Int32 Index, Int32 Language,
            [In, Out] ref Int32 TextListID, Byte[] TextListNameBuffer, [In] Int32 TextListNameBufferLen, [In, Out] ref Int32 TextListNameLen,
         Byte[] TextListCommentBuffer, [In] Int32 TextListCommentBufferLen, [In, Out] ref Int32 TextListCommentLen)
        {
            // The name and the comment each come as a buffer, a length and a ref used-length
            // triple. For example, TextListNameBufferLen 64 with TextListNameLen 70 shows the name
            // did not fit.
            return AGL_Symbolic_GetTextListByIndex(plcNodeHandle, Index, Language, ref TextListID,
                TextListNameBuffer, TextListNameBufferLen, ref TextListNameLen,
                TextListCommentBuffer, TextListCommentBufferLen, ref TextListCommentLen);
        }

        /// <summary>
        /// Gets the TextListEntry count of a PLC textlist
        /// Called after Symbolic_GetTextListCount and Symbolic_GetTextListByIndex
        /// </summary>
        /// <param name="plcNodeHandle">The PLC node handle.</param>
        /// <param name="TextListID">The textlist id</param>
        /// <param name="TextListEntryCount">The textlist entry count.</param>
        /// <returns>AGL return value.</returns>
        public Int32 Internal_IAGL_Symbolic_GetTextListEntryCount([In] IntPtr plcNodeHandle, Int32 TextListID, [In, Out] ref Int32 TextListEntryCount)
        {
            // This returns the entry count through the ref for the given TextListID.
            return AGL_Symbolic_GetTextListEntryCount(plcNodeHandle, TextListID, ref TextListEntryCount);
        }

        /// <summary>
        /// Function returns infos about the given textlist entry of a PLC - by index.
        /// Called after Symbolic_GetTextListCount and Symbolic_GetTextListByIndex and Symbolic_GetTextListEntryCount 
        /// </summary>
        /// <param name="plcNodeHandle">The PLC node handle.</param>
        /// <param name="TextListID">The textlist id.</param>
        /// <param name="Index">The entry index. From 0 to textlistentrycount - 1.</param>
        /// <param name="Language">the LCID of the entry texts.</param>
        /// <param name="RangeFrom">returns the entries start range.</param>
        /// <param name="RangeTo">returns the entries end range.</param>
        /// <param name="EntryTextBuffer">returns the entries text - specified language.</param>
        /// <param name="EntryTextBufferLen">the length of the entries text buffer.</param>
        /// <param name="EntryTextLen">the length of the entries text - is returned from function</param>
        /// <returns>AGL return value.</returns>
        public Int32 Internal_IAGL_Symbolic_GetTextListEntryByIndex([In] IntPtr plcNodeHandle, Int32 TextListID, Int32 Index, Int32 Language,
            [In, Out] ref Int32 RangeFrom, [In, Out] ref Int32 RangeTo, Byte[] EntryTextBuffer, Int32 EntryTextBufferLen, [In, Out] ref Int32 EntryTextLen)
        {
            // RangeFrom and RangeTo come back through ref Int32 values. EntryTextLen can be
            // compared with EntryTextBufferLen in the same way as the name and comment lengths.
            return AGL_Symbolic_GetTextListEntryByIndex(plcNodeHandle, TextListID, Index, Language, ref RangeFrom, ref RangeTo,
                EntryTextBuffer, EntryTextBufferLen, ref EntryTextLen);
        }
        #endregion PLC next-gen text functions

        #endregion PLC symbolics functions

        #region NCK functions -----------------------------------------------------------

        // Checks the Line for the line of an GUD/NSK/CSV-Var-File and extracts the VarName, VarRW and the VarName-Storage
        public Int32 IAGL_NCK_CheckNSKVarLine(Byte[] Line, IntPtr pRW, Byte[] Name, Int32 NameLen)
        {
            // pRW is passed by value as a raw address, whereas the file readers take ppRW by ref.
            // Name and NameLen are forwarded as an unchecked pair.
            return AGL_NCK_CheckNSKVarLine(Line, pRW, Name, NameLen);
        }

        // Reads a File with Data in Format of GUD/NSK-Variable-Files
        public Int32 IAGL_NCK_ReadNSKVarFile(Byte[] FileName, ref IntPtr ppRW, ref IntPtr pName)
        {
            // ppRW and pName are ref, so the caller's variables receive the pointers the callee
            // produces. These are the pointers that IAGL_NCK_FreeVarBuff takes.
            return AGL_NCK_ReadNSKVarFile(FileName, ref ppRW, ref pName);
        }

        // Checks the Line for the line of an GUD/NSK/CSV-Var-File and extracts the VarName, VarRW and the VarName-Storage
        public Int32 IAGL_NCK_CheckCSVVarLine(Byte[] Line, IntPtr pRW, Byte[] Name, Int32 NameLen)
        {
            // The signature is identical to CheckNSKVarLine, so only the method name selects the
            // CSV form.
            return AGL_NCK_CheckCSVVarLine(Line, pRW, Name, NameLen);
        }

        // Reads a File with Data in Format of GUD/NSK-Variable-Files
        public Int32 IAGL_NCK_ReadCSVVarFile(Byte[] FileName, ref IntPtr ppRW, ref IntPtr pName)
        {
            // This has the same ref pointer pair as ReadNSKVarFile and is forwarded unchanged.
            return AGL_NCK_ReadCSVVarFile(FileName, ref ppRW, ref pName);
        }

        // Reads a File with Data in Format of GUD-Variable-Files
        public Int32 IAGL_NCK_ReadGUDVarFile(Byte[] FileName, ref IntPtr ppRW, ref IntPtr pName)
        {
            // This is the same shape as the NSK and CSV readers.
            return AGL_NCK_ReadGUDVarFile(FileName, ref ppRW, ref pName);
        }

        // Reads a File with Data in Format of extended GUD-Variable-Files 
        // Extension means first createing a normal structure, then assigning and reserving memory for sGUDDef/GUDDef
        public Int32 IAGL_NCK_ReadGUDVarFileEx(Byte[] FileName, Int32 GUDNr, Int32 Area, ref IntPtr ppRW, ref IntPtr pName)
        {
            // GUDNr and Area are adjacent Int32 arguments, so their order is not checked by the
            // compiler.
            return AGL_NCK_ReadGUDVarFileEx(FileName, GUDNr, Area, ref ppRW, ref pName);
        }

        // This functions frees the Buffers which have been created by the functions for reading NSK and GUD-Files
        public Int32 IAGL_NCK_FreeVarBuff(ref IntPtr ppRW, ref IntPtr pName, Int32 Anz)
        {
            // ppRW and pName are ref, so the callee can update the caller's variables. Anz is
            // forwarded as given and is not derived here.
            return AGL_NCK_FreeVarBuff(ref ppRW, ref pName, Anz);
        }

        public Int32 IAGL_NCK_GetNCKDataRWByNCDDEItem(Byte[] Item, IntPtr ppRW, ref Int32 ErrorPosition)
        {
            // Unlike the file readers, ppRW is passed by value here. ErrorPosition comes back
            // through the ref.
            return AGL_NCK_GetNCKDataRWByNCDDEItem(Item, ppRW, ref ErrorPosition);
        }


        public Int32 IAGL_NCK_ReadMixEx(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal)
        {
            // Buff is a raw address and Num is forwarded without being checked against the memory
            // behind it.
            return AGL_NCK_ReadMixEx(ConnNr, Buff, Num, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_WriteMixEx(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal)
        {
            // The signature is identical to ReadMixEx, and only the target differs.
            return AGL_NCK_WriteMixEx(ConnNr, Buff, Num, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_CheckVarSize(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Timeout, IntPtr UserVal)
        {
            // This has the same five-argument shape as ReadMixEx and WriteMixEx.
            return AGL_NCK_CheckVarSize(ConnNr, Buff, Num, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_InitCyclicReadEx(Int32 ConnNr, Int32 CycleTime, Int32 OnlyChanged, IntPtr Buff, Int32 Num,
            IntPtr Handle, Int32 Timeout, IntPtr UserVal)
        {
            // CycleTime and OnlyChanged are Int32 values. Handle is taken as an IntPtr here,
            // whereas StartCyclicRead, StopCyclicRead, ExitCyclicRead and GetCyclicReadEx take
            // Handle as an Int32.
            return AGL_NCK_InitCyclicReadEx(ConnNr, CycleTime, OnlyChanged, Buff, Num, Handle, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_StartCyclicRead(Int32 ConnNr, Int32 Handle, Int32 Timeout, IntPtr UserVal)
        {
            // Handle is an Int32 value here, and the call is forwarded unchanged.
            return AGL_NCK_StartCyclicRead(ConnNr, Handle, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_StopCyclicRead(Int32 ConnNr, Int32 Handle, Int32 Timeout, IntPtr UserVal)
        {
            // This has the same signature as StartCyclicRead.
            return AGL_NCK_StopCyclicRead(ConnNr, Handle, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_ExitCyclicRead(Int32 ConnNr, Int32 Handle, Int32 Timeout, IntPtr UserVal)
        {
            // This has the same signature as StartCyclicRead and StopCyclicRead.
            return AGL_NCK_ExitCyclicRead(ConnNr, Handle, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_GetCyclicReadEx(Int32 ConnNr, IntPtr Buff, Int32 Num, Int32 Handle, Int32 Timeout, IntPtr UserVal)
        {
            // Buff and Num are forwarded with the Int32 Handle, and no reading of Buff happens in
            // the wrapper.
            return AGL_NCK_GetCyclicReadEx(ConnNr, Buff, Num, Handle, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_ExtractNckAlarm(Byte[] buffer, Int32 bufferSize, ref AGL4.NCKAlarm_ nckAlarm)
        {
            // buffer and bufferSize are an unchecked pair, and the AGL4.NCKAlarm_ struct is filled
            // through the ref.
            return AGL_NCK_ExtractNckAlarm(buffer, bufferSize, ref nckAlarm);
        }

        public Int32 IAGL_NCK_PI_StartAll(Int32 ConnNr, IntPtr Para, Int32 ParaLen, IntPtr Cmd, Int32 Timeout, IntPtr UserVal)
        {
            // Para, ParaLen and Cmd are forwarded as raw address, length and address, with no copy
            // made here.
            return AGL_NCK_PI_StartAll(ConnNr, Para, ParaLen, Cmd, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_PI_EXTERN(Int32 ConnNr, Int32 Channel, IntPtr ProgName, Int32 Timeout, IntPtr UserVal)
        {
            // ProgName is an IntPtr rather than a Byte[], so the caller must provide the name in
            // unmanaged memory already.
            return AGL_NCK_PI_EXTERN(ConnNr, Channel, ProgName, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_PI_EXTMOD(Int32 ConnNr, Int32 Channel, IntPtr ProgName, Int32 Timeout, IntPtr UserVal)
        {
            // The signature is identical to PI_EXTERN, so only the method name differs.
            return AGL_NCK_PI_EXTMOD(ConnNr, Channel, ProgName, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_PI_SELECT(Int32 ConnNr, Int32 Channel, IntPtr ProgName, Int32 Timeout, IntPtr UserVal)
        {
            // This is the same Channel and ProgName shape as PI_EXTERN and PI_EXTMOD.
            return AGL_NCK_PI_SELECT(ConnNr, Channel, ProgName, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_PI_F_DELE(Int32 ConnNr, IntPtr FileName, Int32 Timeout, IntPtr UserVal)
        {
            // FileName is a raw address that the caller keeps valid for the call.
            return AGL_NCK_PI_F_DELE(ConnNr, FileName, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_PI_F_XFER(Int32 ConnNr, IntPtr FileName, Int32 Timeout, IntPtr UserVal)
        {
            // The signature is identical to PI_F_DELE.
            return AGL_NCK_PI_F_XFER(ConnNr, FileName, Timeout, UserVal);
        }

        public Int32 IAGL_NCK_PI_F_PROT(Int32 ConnNr, IntPtr FileName, IntPtr Protection, Int32 Timeout, IntPtr UserVal)
        {
            // This adds a Protection address to the F_DELE shape, and both pointers are passed
            // through unchanged.
            return AGL_NCK_PI_F_PROT(ConnNr, FileName, Protection, Timeout, UserVal);
        }
        #endregion NCK functions
    }
}
