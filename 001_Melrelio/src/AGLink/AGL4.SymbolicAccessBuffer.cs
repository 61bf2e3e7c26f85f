/*
 * Wraps native symbolic-access calls for several jobs: reading and writing single typed elements
 * of a decoded data buffer, querying project cultures, comments, paths, attributes and PLC
 * identity, handling single-value access symbol files, and reading alarm data. Most methods
 * forward straight to _Native, usually in pairs where one overload passes buffer.Length and the
 * other takes an explicit bufferLen. String getters allocate a receive array, let the native call
 * fill it and report a length, and decode only when the error code is 0. The handle filled by
 * Symbolic_LoadSingleValueAccessSymbolsFromFile is what the access-creation, count and path
 * methods for single-value symbols take as input.
 */
namespace Melrelio.AGLink
{
	using System;
	using System.Text;
	#pragma warning disable 1591
	public sealed partial class AGL4
	{
		/// <summary>
		/// Reads the value of one array of char element (cell) of the 'source buffer' (included in ’buffer’),
		/// that was decoded with AGL_Frame_DecodeRawData() or AGL_Access_ReadDataArea(),
		/// using a symbolic address, and decodes it with the given encoding.
		/// </summary>
		/// <param name="accessHandle">a handle of type AGL40_Access that was applied to a datablock</param>
		/// <param name="buffer">a byte array that contains the source buffer</param>
		/// <param name="element">index of the buffer element (e.g. array index, struct/oflat/otree member index)</param>
		/// <param name="stringBuffer">receives the value of the element on success</param>
		/// <param name="encoding">The encoding that the bytes of the element are interpreted with</param>
		/// <returns>error code; 0 on success.</returns>
	public static int Symbolic_GetAccessBufferString8(IntPtr accessHandle, byte[] buffer, int element, ref string stringBuffer, System.Text.Encoding encoding)
		{
			// Only the encoding is checked here; a null encoding returns the parameter error
			// before any native call is made.
			if(encoding == null)
			{
				return AGL40_PARAMETER_ERROR; 
			}

			int charCount = 0;
			// A fixed 255-byte receive array, whose length is passed as the maximum count, so this
			// overload can receive no more than 255 bytes for the element.
			byte[] buffer2 = new byte[255];
			int error = _Native.IAGL_Symbolic_GetAccessBufferString8(accessHandle, buffer, buffer.Length, element, buffer2, buffer2.Length, ref charCount);
			if(error == 0)
			{
				// charCount is used as a byte count for GetString, so with a multi-byte encoding
				// the resulting string can hold fewer characters than charCount; for example, two
				// bytes forming one UTF-8 character give a one-character string.
				stringBuffer = encoding.GetString(buffer2, 0, charCount);
			}

			// On a nonzero error stringBuffer keeps whatever value the caller passed in.
			return error;
		}

	/// <summary>
	/// Raw variant: the caller's byte array receives the element bytes and its full length is the
	/// maximum, so decoding is left to the caller, using the returned charCount.
	/// </summary>
	public static int Symbolic_GetAccessBufferString8(IntPtr accessHandle, byte[] buffer, int element, byte[] stringBuffer, ref int charCount)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferString8(accessHandle, buffer, buffer.Length, element, stringBuffer, stringBuffer.Length, ref charCount);
		}

	/// <summary>
	/// Fully explicit variant: neither length is taken from an array, so the caller can restrict
	/// both the source buffer and the receive array to a prefix.
	/// </summary>
	public static int Symbolic_GetAccessBufferString8(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, byte[] stringBuffer, int maxCharCount, ref int charCount)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferString8(accessHandle, buffer, bufferLen, element, stringBuffer, maxCharCount, ref charCount);
		}

	/// <summary>
	/// Delegates to the bufferLen overload below with the whole buffer length.
	/// </summary>
	public static int Symbolic_GetAccessBufferString16(IntPtr accessHandle, byte[] buffer, int element, ref string stringBuffer)
		{
			return Symbolic_GetAccessBufferString16(accessHandle, buffer, buffer.Length, element, ref stringBuffer);
		}

	public static int Symbolic_GetAccessBufferString16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref string stringBuffer)
		{
			int charCount = 0;
			// 0x3fff gives a receive array of 16383 UTF-16 code units, and that length is passed
			// as the maximum count.
			ushort[] buffer2 = new ushort[0x3fff];
			int error = _Native.IAGL_Symbolic_GetAccessBufferString16(accessHandle, buffer, bufferLen, element, buffer2, buffer2.Length, ref charCount);
			if(error == 0)
			{
				char[] buffer3 = new char[buffer2.Length]; 
				buffer2.CopyTo(buffer3, 0);
				// Only the first charCount units become the string; the rest of the large receive
				// array is ignored.
				stringBuffer = new string(buffer3, 0, charCount);
			}

			return error;
		}

	public static int Symbolic_GetAccessBufferString16(IntPtr accessHandle, byte[] buffer, int element, char[] stringBuffer, ref int charCount)
		{
			// The temporary array matches the caller's char array in length, so the copy below
			// covers the whole of stringBuffer.
			ushort[] buffer2 = new ushort[stringBuffer.Length];

			int error = _Native.IAGL_Symbolic_GetAccessBufferString16(accessHandle, buffer, buffer.Length, element, buffer2, stringBuffer.Length, ref charCount);
			// The copy back happens whether or not the native call succeeded, so stringBuffer is
			// overwritten even when an error code is returned.
			buffer2.CopyTo(stringBuffer, 0);

			return error;
		}

	public static int Symbolic_GetAccessBufferString16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, char[] stringBuffer, int maxCharCount, ref int charCount)
		{
			// Unlike the overload above, maxCharCount is passed independently of the array size,
			// while the copy back still spans the full stringBuffer length.
			ushort[] buffer2 = new ushort[stringBuffer.Length];

			int error = _Native.IAGL_Symbolic_GetAccessBufferString16(accessHandle, buffer, bufferLen, element, buffer2, maxCharCount, ref charCount);
			buffer2.CopyTo(stringBuffer, 0);

			return error;
		}

	/// <summary>
	/// The DTL getters fill eight separate ref parts; nanoseconds is a uint, while the
	/// Date_and_Time getters further down return a ushort millisecond instead.
	/// </summary>
	public static int Symbolic_GetAccessBufferS7_DTLParts(IntPtr accessHandle, byte[] buffer, int element, ref ushort year, ref byte month, ref byte day, ref byte weekDay, ref byte hour, ref byte minute, ref byte second, ref uint nanoseconds)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferS7_DTLParts(accessHandle, buffer, buffer.Length, element, ref year, ref month, ref day, ref weekDay, ref hour, ref minute, ref second, ref nanoseconds);
		}

	public static int Symbolic_GetAccessBufferS7_DTLParts(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref ushort year, ref byte month, ref byte day, ref byte weekDay, ref byte hour, ref byte minute, ref byte second, ref uint nanoseconds)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferS7_DTLParts(accessHandle, buffer, bufferLen, element, ref year, ref month, ref day, ref weekDay, ref hour, ref minute, ref second, ref nanoseconds);
		}

	/// <summary>
	/// The S5Time value comes back as two separate ushort parts here, whereas the Ms overloads
	/// below return the same element as one uint count.
	/// </summary>
	public static int Symbolic_GetAccessBufferS7_S5TimeParts(IntPtr accessHandle, byte[] buffer, int element, ref ushort timeBase, ref ushort timeValue)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferS7_S5TimeParts(accessHandle, buffer, buffer.Length, element, ref timeBase, ref timeValue);
		}

	public static int Symbolic_GetAccessBufferS7_S5TimeParts(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref ushort timeBase, ref ushort timeValue)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferS7_S5TimeParts(accessHandle, buffer, bufferLen, element, ref timeBase, ref timeValue);
		}

	public static int Symbolic_GetAccessBufferS7_S5TimeMs(IntPtr accessHandle, byte[] buffer, int element, ref uint milliseconds)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferS7_S5TimeMs(accessHandle, buffer, buffer.Length, element, ref milliseconds);
		}

	public static int Symbolic_GetAccessBufferS7_S5TimeMs(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref uint milliseconds)
		{	
			return _Native.IAGL_Symbolic_GetAccessBufferS7_S5TimeMs(accessHandle, buffer, bufferLen, element, ref milliseconds);
		}

	/// <summary>
	/// Same part-wise shape as the DTL getters, but the sub-second part is a ushort millisecond
	/// rather than a uint nanosecond count.
	/// </summary>
	public static int Symbolic_GetAccessBufferS7_Date_and_TimeParts(IntPtr accessHandle, byte[] buffer, int element, ref ushort year, ref byte month, ref byte day, ref byte weekDay, ref byte hour, ref byte minute, ref byte second, ref ushort millisecond)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts(accessHandle, buffer, buffer.Length, element, ref year, ref month, ref day, ref weekDay, ref hour, ref minute, ref second, ref millisecond);
		}

	public static int Symbolic_GetAccessBufferS7_Date_and_TimeParts(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref ushort year, ref byte month, ref byte day, ref byte weekDay, ref byte hour, ref byte minute, ref byte second, ref ushort millisecond)
		{	
			return _Native.IAGL_Symbolic_GetAccessBufferS7_Date_and_TimeParts(accessHandle, buffer, bufferLen, element, ref year, ref month, ref day, ref weekDay, ref hour, ref minute, ref second, ref millisecond);
		}

	/// <summary>
	/// Counter values are returned as a ushort through the ref parameter.
	/// </summary>
	public static int Symbolic_GetAccessBufferS7_Counter(IntPtr accessHandle, byte[] buffer, int element, ref ushort value)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferS7_Counter(accessHandle, buffer, buffer.Length, element, ref value);
		}

	public static int Symbolic_GetAccessBufferS7_Counter(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ref ushort value)
		{
			return _Native.IAGL_Symbolic_GetAccessBufferS7_Counter(accessHandle, buffer, bufferLen, element, ref value);
		}

	/// <summary>
	/// Every setter pair below follows one shape: the value is passed by value and the caller's
	/// buffer array itself goes to the native call, which writes the element into it; the bufferLen
	/// overload lets only a prefix of the array be offered.
	/// </summary>
	public static int Symbolic_SetAccessBufferUInt8(IntPtr accessHandle, byte[] buffer, int element, byte value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferUInt8(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferUInt8(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, byte value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferUInt8(accessHandle, buffer, bufferLen, element, value);
		}

	public static int Symbolic_SetAccessBufferUInt16(IntPtr accessHandle, byte[] buffer, int element, ushort value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferUInt16(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferUInt16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ushort value)
		{	
			return _Native.IAGL_Symbolic_SetAccessBufferUInt16(accessHandle, buffer, bufferLen, element, value);
		}

	public static int Symbolic_SetAccessBufferUInt32(IntPtr accessHandle, byte[] buffer, int element, uint value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferUInt32(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferUInt32(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, uint value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferUInt32(accessHandle, buffer, bufferLen, element, value);
		}

	public static int Symbolic_SetAccessBufferUInt64(IntPtr accessHandle, byte[] buffer, int element, ulong value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferUInt64(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferUInt64(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ulong value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferUInt64(accessHandle, buffer, bufferLen, element, value);
		}

	public static int Symbolic_SetAccessBufferInt8(IntPtr accessHandle, byte[] buffer, int element, sbyte value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferInt8(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferInt8(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, sbyte value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferInt8(accessHandle, buffer, bufferLen, element, value);
		}

	public static int Symbolic_SetAccessBufferInt16(IntPtr accessHandle, byte[] buffer, int element, short value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferInt16(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferInt16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, short value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferInt16(accessHandle, buffer, bufferLen, element, value);
		}

	public static int Symbolic_SetAccessBufferInt32(IntPtr accessHandle, byte[] buffer, int element, int value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferInt32(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferInt32(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, int value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferInt32(accessHandle, buffer, bufferLen, element, value);
		}

	public static int Symbolic_SetAccessBufferInt64(IntPtr accessHandle, byte[] buffer, int element, long value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferInt64(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferInt64(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, long value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferInt64(accessHandle, buffer, bufferLen, element, value);
		}

	public static int Symbolic_SetAccessBufferFloat32(IntPtr accessHandle, byte[] buffer, int element, float value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferFloat32(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferFloat32(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, float value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferFloat32(accessHandle, buffer, bufferLen, element, value);
		}

	public static int Symbolic_SetAccessBufferFloat64(IntPtr accessHandle, byte[] buffer, int element, double value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferFloat64(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferFloat64(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, double value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferFloat64(accessHandle, buffer, bufferLen, element, value);
		}

	/// <summary>
	/// Char8 takes a byte rather than a char, so the caller chooses how the character is mapped to
	/// a single byte.
	/// </summary>
	public static int Symbolic_SetAccessBufferChar8(IntPtr accessHandle, byte[] buffer, int element, byte value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferChar8(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferChar8(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, byte value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferChar8(accessHandle, buffer, bufferLen, element, value);
		}

	/// <summary>
	/// Char16 takes a .NET char, which is one UTF-16 code unit.
	/// </summary>
	public static int Symbolic_SetAccessBufferChar16(IntPtr accessHandle, byte[] buffer, int element, char value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferChar16(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferChar16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, char value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferChar16(accessHandle, buffer, bufferLen, element, value);
		}
		
		/// <summary>
		/// Re-writes the value of one array of char element (cell) of the 'source buffer', (included in ’buffer’,
        /// that was decoded with AGL_Frame_DecodeRawData() or AGL_Access_ReadDataArea(),
        /// using a symbolic address. The suffixes of the sub functions specify the data type of the source buffer,
        /// to be set with ’value’. This data type cannot be changed with this function.
		/// </summary>
		/// <param name="accessHandle">a handle of type AGL40_Access that was applied to a datablock</param>
		/// <param name="buffer">a byte array that contains the target buffer.
		/// This parameter causes assignment.</param>				
		/// <param name="element">index of the buffer element (e.g. array index, struct/oflat/otree member index)</param>
		/// <param name="stringBuffer">The value for the element that should be saved into the buffer</param>
		/// <param name="encoding">The encoding that the string in 'stringBuffer' is converted with before being written to the buffer</param>
		/// <returns>error code; 0 on success.</returns>
	public static int Symbolic_SetAccessBufferString8(IntPtr accessHandle, byte[] buffer, int element, string stringBuffer, System.Text.Encoding encoding)
		{
			// All three reference arguments are checked, and any null among them returns the
			// parameter error without touching the buffer.
			if(encoding == null || stringBuffer == null || buffer == null) 
			{
				return AGL40_PARAMETER_ERROR;
			}
			// The string is converted with the caller's encoding into a byte array that is
			// expected to end with a terminator.
			byte[] temp = Converter.ToNullTerminatedByteArray(stringBuffer, encoding);
			// temp.Length-1 leaves the final byte out of the count; for example, a 3-byte
			// converted array is passed with a count of 2.
			return _Native.IAGL_Symbolic_SetAccessBufferString8(accessHandle, buffer, buffer.Length, element, temp, temp.Length-1);
		}

	/// <summary>
	/// Raw variant: the bytes and the count go through unchanged, with no null checks and no
	/// terminator handling.
	/// </summary>
	public static int Symbolic_SetAccessBufferString8(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, byte[] stringBuffer, int charCount)
		{	
			return _Native.IAGL_Symbolic_SetAccessBufferString8(accessHandle, buffer, bufferLen, element, stringBuffer, charCount);
		}

	public static int Symbolic_SetAccessBufferString16(IntPtr accessHandle, byte[] buffer, int element, string stringBuffer)
		{
			if(buffer == null || stringBuffer == null) 
			{
				return AGL40_PARAMETER_ERROR;
			}
			// The array is sized to the string length, so no terminator is added and the count
			// passed is exactly stringBuffer.Length; an empty string gives a count of 0.
			ushort[] stringValue = new ushort[stringBuffer.Length];
			
			for(int i=0; i<stringBuffer.Length; i++)
			{
				// Each char is stored as its numeric UTF-16 value, so a surrogate pair stays as
				// two units.
				stringValue[i] = stringBuffer[i];
			}

			return _Native.IAGL_Symbolic_SetAccessBufferString16(accessHandle, buffer, buffer.Length, element, stringValue, stringValue.Length);
		}

	public static int Symbolic_SetAccessBufferString16(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, char[] stringBuffer, int charCount)
		{
			// The whole char array is converted, but only charCount is passed as the count, so a
			// charCount smaller than the array length writes just a prefix.
			ushort[] stringValue = new ushort[stringBuffer.Length];
			
			for(int i=0; i<stringBuffer.Length; i++)
			{
				stringValue[i] = stringBuffer[i];
			}

			return _Native.IAGL_Symbolic_SetAccessBufferString16(accessHandle, buffer, bufferLen, element, stringValue, charCount);
		}

	/// <summary>
	/// The DTL setters mirror the getters, passing the eight parts by value with a uint nanosecond
	/// field.
	/// </summary>
	public static int Symbolic_SetAccessBufferS7_DTLParts(IntPtr accessHandle, byte[] buffer, int element, ushort year, byte month, byte day, byte weekDay, byte hour, byte minute, byte second, uint nanoseconds)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferS7_DTLParts(accessHandle, buffer, buffer.Length, element, year, month, day, weekDay, hour, minute, second, nanoseconds);
		}

	public static int Symbolic_SetAccessBufferS7_DTLParts(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ushort year, byte month, byte day, byte weekDay, byte hour, byte minute, byte second, uint nanoseconds)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferS7_DTLParts(accessHandle, buffer, bufferLen, element, year, month, day, weekDay, hour, minute, second, nanoseconds);
		}

	public static int Symbolic_SetAccessBufferS7_S5TimeParts(IntPtr accessHandle, byte[] buffer, int element, ushort timeBase, ushort timeValue)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferS7_S5TimeParts(accessHandle, buffer, buffer.Length, element, timeBase, timeValue);
		}

	public static int Symbolic_SetAccessBufferS7_S5TimeParts(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ushort timeBase, ushort timeValue)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferS7_S5TimeParts(accessHandle, buffer, bufferLen, element, timeBase, timeValue);
		}

	/// <summary>
	/// round is passed through as an int without interpretation here; milliseconds is a uint,
	/// matching the S5TimeMs getter.
	/// </summary>
	public static int Symbolic_SetAccessBufferS7_S5TimeMs(IntPtr accessHandle, byte[] buffer, int element, uint milliseconds, int round)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferS7_S5TimeMs(accessHandle, buffer, buffer.Length, element, milliseconds, round);
		}

	public static int Symbolic_SetAccessBufferS7_S5TimeMs(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, uint milliseconds, int round)
		{	
			return _Native.IAGL_Symbolic_SetAccessBufferS7_S5TimeMs(accessHandle, buffer, bufferLen, element, milliseconds, round);
		}

	public static int Symbolic_SetAccessBufferS7_Counter(IntPtr accessHandle, byte[] buffer, int element, ushort value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferS7_Counter(accessHandle, buffer, buffer.Length, element, value);
		}

	public static int Symbolic_SetAccessBufferS7_Counter(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ushort value)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferS7_Counter(accessHandle, buffer, bufferLen, element, value);
		}

	/// <summary>
	/// The Date_and_Time setters mirror the getters, with a ushort millisecond part.
	/// </summary>
	public static int Symbolic_SetAccessBufferS7_Date_and_TimeParts(IntPtr accessHandle, byte[] buffer, int element, ushort year, byte month, byte day, byte weekDay, byte hour, byte minute, byte second, ushort milliseconds)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts(accessHandle, buffer, buffer.Length, element, year, month, day, weekDay, hour, minute, second, milliseconds);
		}

	public static int Symbolic_SetAccessBufferS7_Date_and_TimeParts(IntPtr accessHandle, byte[] buffer, int bufferLen, int element, ushort year, byte month, byte day, byte weekDay, byte hour, byte minute, byte second, ushort milliseconds)
		{
			return _Native.IAGL_Symbolic_SetAccessBufferS7_Date_and_TimeParts(accessHandle, buffer, bufferLen, element, year, month, day, weekDay, hour, minute, second, milliseconds);
		}

	/// <summary>
	/// The culture queries take a root node handle and return LCIDs as plain ints through ref
	/// parameters.
	/// </summary>
	public static int Symbolic_GetProjectEditingCulture(IntPtr rootNodeHandle, ref int lcid)
		{
			return _Native.IAGL_Symbolic_GetProjectEditingCulture(rootNodeHandle, ref lcid);
		}

	public static int Symbolic_GetProjectReferenceCulture(IntPtr rootNodeHandle, ref int lcid)
		{
			return _Native.IAGL_Symbolic_GetProjectReferenceCulture(rootNodeHandle, ref lcid);
		}

	public static int Symbolic_GetProjectCultureCount(IntPtr rootNodeHandle, ref int count)
		{
			return _Native.IAGL_Symbolic_GetProjectCultureCount(rootNodeHandle, ref count);
		}

	/// <summary>
	/// cultureIndex is forwarded unchecked; the count getter above reports how many cultures the
	/// root node holds.
	/// </summary>
	public static int Symbolic_GetProjectCulture(IntPtr rootNodeHandle, int cultureIndex, ref int lcid)
		{
			return _Native.IAGL_Symbolic_GetProjectCulture(rootNodeHandle, cultureIndex, ref lcid);
		}

	public static int Symbolic_GetComment(IntPtr nodeHandle, int lcid, ref string comment)
		{
			int tempSize = 0;
			// The comment is received into a fixed 32769-byte array, and unlike the path getters
			// there is no retry when the text does not fit.
			byte[] temp = new byte[32769];

			int error = _Native.IAGL_Symbolic_GetComment(nodeHandle, lcid, temp, temp.Length, ref tempSize);
			if(error == 0)
			{
				// Only the first tempSize bytes are decoded as UTF-8; on error the ref comment is
				// left unchanged.
				comment = System.Text.Encoding.UTF8.GetString(temp, 0, tempSize);
			}

			return error;
		}

	public static int Symbolic_GetCommentCultureCount(IntPtr nodeHandle, ref int count)
		{
			return _Native.IAGL_Symbolic_GetCommentCultureCount(nodeHandle, ref count);
		}

	/// <summary>
	/// Works like the project culture pair above, but on an individual node's comment cultures.
	/// </summary>
	public static int Symbolic_GetCommentCulture(IntPtr nodeHandle, int cultureIndex, ref int lcid)
		{
			return _Native.IAGL_Symbolic_GetCommentCulture(nodeHandle, cultureIndex, ref lcid);
		}

	public static int Symbolic_DatablockGetNumber(IntPtr nodeHandle, out int number)
		{
			return _Native.IAGL_Symbolic_DatablockGetNumber(nodeHandle, out number);
		}

	public static int Symbolic_DatablockGetType(IntPtr nodeHandle, out DatablockTypes_t Type)
		{
			return _Native.IAGL_Symbolic_DatablockGetType(nodeHandle, out Type);
		}

	/// <summary>
	/// The flag stays an int here, unlike the attribute getters below, which convert to bool.
	/// </summary>
	public static int Symbolic_DatablockIsSymbolic(IntPtr nodeHandle, out int booleanValue)
		{
			return _Native.IAGL_Symbolic_DatablockIsSymbolic(nodeHandle, out booleanValue);
		}

	public static int Symbolic_GetPath(IntPtr nodeHandle, ref string path)
		{
			int stringSize = 0;			
			// The first attempt uses a 2049-byte array.
			byte[] temp = new byte[2049];

			int error = _Native.IAGL_Symbolic_GetPath(nodeHandle, temp, temp.Length, out stringSize);
			// When the native side reports the buffer as too short, the call is retried once with
			// a buffer one byte longer than the reported size; for example, a reported size of
			// 3000 gives a 3001-byte array.
			if(error == AGL40_BUFF_TOO_SHORT)
			{
				temp = new byte[stringSize + 1];
				error = _Native.IAGL_Symbolic_GetPath(nodeHandle, temp, temp.Length, out stringSize);
			}
			// If the retry also fails, its error is returned and path keeps its previous value.
			if(error == 0)
			{
				path = System.Text.Encoding.UTF8.GetString(temp, 0, stringSize);
			}

			return error;
		}

	/// <summary>
	/// Same single-retry pattern as Symbolic_GetPath, using the escaped-path native call.
	/// </summary>
	public static int Symbolic_GetEscapedPath(IntPtr nodeHandle, ref string path)
		{
			int stringSize = 0;			
			byte[] temp = new byte[2049];

			int error = _Native.IAGL_Symbolic_GetEscapedPath(nodeHandle, temp, temp.Length, out stringSize);
			if(error == AGL40_BUFF_TOO_SHORT)
			{
				temp = new byte[stringSize + 1];
				error = _Native.IAGL_Symbolic_GetEscapedPath(nodeHandle, temp, temp.Length, out stringSize);
			}
			if(error == 0)
			{
				path = System.Text.Encoding.UTF8.GetString(temp, 0, stringSize);
			}

			return error;
		}

	public static int Symbolic_GetAttributeHMIAccessible(IntPtr nodeHandle, out bool value)
		{
			int temp;
			int error = _Native.IAGL_Symbolic_GetAttributeHMIAccessible(nodeHandle, out temp);
			// Only exactly 1 maps to true, so any other nonzero value gives false; value is
			// assigned from temp even when the call returns an error.
			value = (temp == 1);
			return error;
		}

	public static int Symbolic_GetAttributeHMIVisible(IntPtr nodeHandle, out bool value)
		{
			int temp;
			// Same strict equality-with-1 conversion as the accessible flag above.
			int error = _Native.IAGL_Symbolic_GetAttributeHMIVisible(nodeHandle, out temp);
			value = (temp == 1);
			return error;
		}

	public static int Symbolic_GetAttributeRemanent(IntPtr nodeHandle, out bool value)
		{
			int temp;
			// Same strict equality-with-1 conversion as the accessible flag above.
			int error = _Native.IAGL_Symbolic_GetAttributeRemanent(nodeHandle, out temp);
			value = (temp == 1);
			return error;
		}

	public static int Symbolic_GetS7PlcTypeName(IntPtr nodeHandle, out string typeName)
		{
			// A fixed 256-byte array with no retry; typeName is preset to an empty string so the
			// out parameter is assigned on every return path.
			byte[] buffer = new byte[256];
			typeName = "";
			int size;
			int error = _Native.IAGL_Symbolic_GetS7PlcTypeName(nodeHandle, buffer, buffer.Length, out size);
			if(error == 0)
			{
				typeName = Converter.ToString(buffer, size, System.Text.Encoding.UTF8);
			}
			return error;
		}

	public static int Symbolic_GetS7PlcFirmware(IntPtr nodeHandle, out string firmware)
		{
			// Same fixed 256-byte, no-retry pattern as the type name getter, with firmware preset
			// to an empty string.
			byte[] buffer = new byte[256];
			firmware = "";
			int size;
			int error = _Native.IAGL_Symbolic_GetS7PlcFirmware(nodeHandle, buffer, buffer.Length, out size);
			if(error == 0)
			{
				firmware = Converter.ToString(buffer, size, System.Text.Encoding.UTF8);
			}
			return error;
		}

	public static int Symbolic_GetS7PlcMLFB(IntPtr nodeHandle, out string mlfb)
		{
			// Same fixed 256-byte, no-retry pattern as the type name getter, with mlfb preset to
			// an empty string.
			byte[] buffer = new byte[256];
			mlfb = "";
			int size;
			int error = _Native.IAGL_Symbolic_GetS7PlcMLFB(nodeHandle, buffer, buffer.Length, out size);
			if(error == 0)
			{
				mlfb = Converter.ToString(buffer, size, System.Text.Encoding.UTF8);
			}
			return error;
		}

	/// <summary>
	/// The family is returned as the S7PlcFamily enum through a ref parameter.
	/// </summary>
	public static int Symbolic_GetS7PlcFamily(IntPtr nodeHandle, ref S7PlcFamily s7PlcFamily)
		{
			return _Native.IAGL_Symbolic_GetS7PlcFamily(nodeHandle, ref s7PlcFamily);
		}

	public static int Symbolic_SaveSingleValueAccessSymbolsToFile(IntPtr rootHandle, string singleValueFilterFile, string logFile, string aglinkSingleValueAccessSymbolFile)
		{
			// File names are converted with MultiPlatformEncoding.Default, whereas the symbol name
			// in Symbolic_CreateAccessFromSingleValueAccessSymbols is converted as UTF-8.
			byte[] singleValueFilterFileBytes = Converter.ToNullTerminatedByteArray(singleValueFilterFile, MultiPlatformEncoding.Default);
			byte[] logFileBytes = Converter.ToNullTerminatedByteArray(logFile, MultiPlatformEncoding.Default);
			byte[] aglinkSingleValueAccessSymbolFileBytes = Converter.ToNullTerminatedByteArray(aglinkSingleValueAccessSymbolFile, MultiPlatformEncoding.Default);

			return _Native.Internal_IAGL_Symbolic_SaveSingleValueAccessSymbolsToFile(rootHandle, singleValueFilterFileBytes, logFileBytes, aglinkSingleValueAccessSymbolFileBytes);
		}

	public static int Symbolic_LoadSingleValueAccessSymbolsFromFile(string aglinkSingleValueAccessSymbolsFile, ref IntPtr singleValueAccessSymbolsHandle)
		{
			// The handle written through the ref parameter is the one the following single-value
			// methods take as input.
			byte[] aglinkSingleValueAccessSymbolsFileBytes = Converter.ToNullTerminatedByteArray(aglinkSingleValueAccessSymbolsFile, MultiPlatformEncoding.Default);

			return _Native.Internal_IAGL_Symbolic_LoadSingleValueAccessSymbolsFromFile(aglinkSingleValueAccessSymbolsFileBytes, ref singleValueAccessSymbolsHandle);
		}

	public static int Symbolic_CreateAccessFromSingleValueAccessSymbols(IntPtr singleValueAccessSymbolsHandle, string symbol, ref IntPtr accessHandle)
		{
			// The symbol text is sent as terminated UTF-8 bytes and the resulting access handle
			// comes back through the ref parameter.
			byte[] symbolBytes = Converter.ToNullTerminatedByteArray(symbol, System.Text.Encoding.UTF8);
			return _Native.Internal_IAGL_Symbolic_CreateAccessFromSingleValueAccessSymbols(singleValueAccessSymbolsHandle, symbolBytes, ref accessHandle);
		}

	public static int Symbolic_GetSingleValueAccessSymbolCount(IntPtr singleValueAccessSymbolsHandle, ref int symbolCount)
		{
			return _Native.Internal_IAGL_Symbolic_GetSingleValueAccessSymbolCount(singleValueAccessSymbolsHandle, ref symbolCount);
		}

	public static int Symbolic_GetSingleValueAccessSymbolPath(IntPtr singleValueAccessSymbolsHandle, int index, ref string path, int initialPathBufferByteCount, ref int neededPathByteCount)
		{
			// The caller chooses the initial size, and the native call reports the size it needs
			// through neededPathByteCount.
			byte[] pathBufferBytes = new byte[initialPathBufferByteCount];
			path = "";

			int error = _Native.Internal_IAGL_Symbolic_GetSingleValueAccessSymbolPath(singleValueAccessSymbolsHandle, index, pathBufferBytes, initialPathBufferByteCount, ref neededPathByteCount);

			if(error == 0)
			{
				// The minimum keeps decoding inside the allocated array; for example, an initial
				// size of 64 with 100 needed bytes decodes only 64 bytes.
				int neededBufferLen = Math.Min(initialPathBufferByteCount, neededPathByteCount);
				path = Converter.ToString(pathBufferBytes, neededBufferLen, System.Text.Encoding.UTF8);
			}

			return error;
		}

		#region Alarm data

		public static int Symbolic_FindFirstAlarmData(IntPtr plcNodeHandle, ref uint alarmNr)
		{
			// Each find call forwards the same PLC node handle and returns an alarm number through
			// the ref parameter.
			return _Native.Internal_IAGL_Symbolic_FindFirstAlarmData(plcNodeHandle, ref alarmNr);
		}

		public static int Symbolic_FindNextAlarmData(IntPtr plcNodeHandle, ref uint alarmNr)
		{
			return _Native.Internal_IAGL_Symbolic_FindNextAlarmData(plcNodeHandle, ref alarmNr);
		}

		/// <summary>
		/// Takes only the PLC node handle used by the two find calls above.
		/// </summary>
		public static int Symbolic_FindCloseAlarmData(IntPtr plcNodeHandle)
		{
			return _Native.Internal_IAGL_Symbolic_FindCloseAlarmData(plcNodeHandle);
		}

		public static int AGL_Symbolic_GetAlarmText(IntPtr plcNodeHandle, uint alarmNr, int language, int initialUtf8ByteBufferSize, out string alarmText, out int neededBuffLen)
		{
			alarmText = "";
			neededBuffLen = 0;

			// Non-positive sizes are rejected before allocation; the out parameters have already
			// been set, so they hold an empty string and 0 on this path.
			if(initialUtf8ByteBufferSize <= 0)
			{
				return AGL40_PARAMETER_ERROR;
			}

			byte[] buffer = new byte[initialUtf8ByteBufferSize];

			neededBuffLen = 0; alarmText = "";
			// neededBuffLen receives the byte count the native side reports for the text.
			int error = _Native.Internal_IAGL_Symbolic_GetAlarmText(plcNodeHandle, alarmNr, language, buffer, buffer.Length, out neededBuffLen);
			if(error == 0)
			{
				// The minimum stops decoding from reading past the allocated array; for example, a
				// 128-byte buffer with 200 bytes needed decodes 128 bytes.
				int byteCount = Math.Min(buffer.Length, neededBuffLen);
				alarmText = Converter.ToString(buffer, byteCount, System.Text.Encoding.UTF8);
			}

			return error;
		}

		/// <summary>
		/// Same size check, allocation and clamped UTF-8 decoding as AGL_Symbolic_GetAlarmText, but
		/// calling the alarm info native function.
		/// </summary>
		public static int AGL_Symbolic_GetAlarmInfo(IntPtr plcNodeHandle, uint alarmNr, int language, int initialUtf8ByteBufferSize, out string alarmText, out int neededBuffLen)
		{
			alarmText = "";
			neededBuffLen = 0;

			if(initialUtf8ByteBufferSize <= 0)
			{
				return AGL40_PARAMETER_ERROR;
			}

			byte[] buffer = new byte[initialUtf8ByteBufferSize];

			neededBuffLen = 0; alarmText = "";
			int error = _Native.Internal_IAGL_Symbolic_GetAlarmInfo(plcNodeHandle, alarmNr, language, buffer, buffer.Length, out neededBuffLen);
			if(error == 0)
			{
				int byteCount = Math.Min(buffer.Length, neededBuffLen);
				alarmText = Converter.ToString(buffer, byteCount, System.Text.Encoding.UTF8);
			}

			return error;
		}

		/// <summary>
		/// Same pattern as the text getter, with an extra index argument passed to the native call
		/// to choose which additional text is read.
		/// </summary>
		public static int AGL_Symbolic_GetAlarmAddText(IntPtr plcNodeHandle, uint alarmNr, int index, int language, int initialUtf8ByteBufferSize, out string alarmText, out int neededBuffLen)
		{
			alarmText = "";
			neededBuffLen = 0;

			if(initialUtf8ByteBufferSize <= 0)
			{
				return AGL40_PARAMETER_ERROR;
			}

			byte[] buffer = new byte[initialUtf8ByteBufferSize];

			neededBuffLen = 0; alarmText = "";
			int error = _Native.Internal_IAGL_Symbolic_GetAlarmAddText(plcNodeHandle, alarmNr, index, language, buffer, buffer.Length, out neededBuffLen);
			if(error == 0)
			{
				int byteCount = Math.Min(buffer.Length, neededBuffLen);
				alarmText = Converter.ToString(buffer, byteCount, System.Text.Encoding.UTF8);
			}

			return error;
		}

		public static int Symbolic_GetAlarmData(IntPtr plcNodeHandle, uint alarmNr, int language, out DATA_ALARM40_TIA dataAlarm40Tia)
		{
			// Preset to null so the out parameter is assigned even when the native call fails.
			dataAlarm40Tia = null;

			DATA_ALARM40_TIA_ dataAlarm40Tia_ = new DATA_ALARM40_TIA_();
			// The native call fills a raw struct by ref, which is converted to the managed class
			// only after a zero error code.
			int error = _Native.Internal_IAGL_Symbolic_GetAlarmData(plcNodeHandle, alarmNr, language, ref dataAlarm40Tia_);
			if(error != 0)
			{
				return error;
			}

			dataAlarm40Tia = Converter.ToManagedDATA_ALARM40_TIA(dataAlarm40Tia_);

			return 0;
		}

		#endregion Alarm data
	}
}
