using System;

namespace AglinkInterop
{
    internal partial class AglinkNativeDriver : IAglinkDriver
    {
        /// <summary>
        /// The id/data/size/context forwarders keep the argument order exactly. The caller must
        /// keep size within the block that data points to, because nothing here compares the two.
        /// </summary>
        public int ForwardHandleCall(int id, IntPtr data, int size, IntPtr context)
        {
            return eKmJMm1wdi3(id, data, size, context);
        }

        public int ForwardHandleQuery(int id, IntPtr data, int size, IntPtr context)
        {
            return fynJM1uLtMq(id, data, size, context);
        }

        public int ForwardHandleUpdate(int id, IntPtr data, int size, IntPtr context)
        {
            return WUAJM6Lo9Ln(id, data, size, context);
        }

        public int ForwardHandleRelease(int id, IntPtr data, int size, IntPtr context)
        {
            return eYjJMSnS0vv(id, data, size, context);
        }

        public int ForwardHandleOpen(int id, IntPtr data, int size, IntPtr context)
        {
            return n5fJMvS0pgP(id, data, size, context);
        }

        public int ForwardHandleClose(int id, IntPtr data, int size, IntPtr context)
        {
            return xGEJMQZ8uec(id, data, size, context);
        }

        public int ForwardHandleReset(int id, IntPtr data, int size, IntPtr context)
        {
            return swLJM31tRf1(id, data, size, context);
        }

        /// <summary>
        /// The extra int sits between size and context. Swapping it with size would still compile,
        /// because both are int, so keep the call order as written.
        /// </summary>
        public int ForwardHandleExtendedA(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return cfBJMNcphZZ(id, data, size, value, context);
        }

        /// <summary>
        /// Two data pointers share one size argument. Both regions must cover at least size bytes.
        /// </summary>
        public int ForwardHandleExtendedB(int id, IntPtr data, IntPtr data2, int size, IntPtr context)
        {
            return uUKJMuDZkTp(id, data, data2, size, context);
        }

        /// <summary>
        /// The items pointer is handed on as is. It must stay pinned or otherwise fixed for the
        /// whole call and hold at least count elements.
        /// </summary>
        public unsafe int ForwardStructHandleA(int id, Melrelio.AGLink.AGL4.Prqpya4ICBAWXxp6F47* items, int count, IntPtr context)
        {
            return s4WJMOJKyt3(id, items, count, context);
        }

        public unsafe int ForwardStructHandleB(int id, Melrelio.AGLink.AGL4.Prqpya4ICBAWXxp6F47* items, int count, IntPtr context)
        {
            return ADXJMK4AsN1(id, items, count, context);
        }

        public unsafe int ForwardStructHandleExtended(int id, Melrelio.AGLink.AGL4.Prqpya4ICBAWXxp6F47* items, int count, int value, IntPtr context)
        {
            return RBPJMnBAAPR(id, items, count, value, context);
        }

        public int ForwardHandlePairExtended(int id, IntPtr data, IntPtr data2, int size, IntPtr context)
        {
            return zeOJMUSooCf(id, data, data2, size, context);
        }

        public int ForwardHandleFetch(int id, IntPtr data, int size, IntPtr context)
        {
            return XjvJMjK8go8(id, data, size, context);
        }

        public int ForwardHandleSend(int id, IntPtr data, int size, IntPtr context)
        {
            return frVJMCvh6TI(id, data, size, context);
        }

        /// <summary>
        /// Returns nothing, so a failure inside the forwarded call can only appear as an exception,
        /// not as a status code.
        /// </summary>
        public void FlushPendingState(bool value)
        {
            KTPJM8XEHWN(value);
        }

        /// <summary>
        /// Reports readiness as a bool, unlike the int status codes returned by the other members.
        /// </summary>
        public bool IsNativeReady()
        {
            return gNwJMsEH3cq();
        }

        public int ForwardHandleStart(int id, IntPtr data, int size, IntPtr context)
        {
            return l4UJMgR29x6(id, data, size, context);
        }

        public int ForwardHandleStop(int id, IntPtr data, int size, IntPtr context)
        {
            return B3TJM2KZiJv(id, data, size, context);
        }

        public int ForwardHandlePoll(int id, IntPtr data, int size, IntPtr context)
        {
            return TSVJMR4HS59(id, data, size, context);
        }

        public int ForwardHandleExtendedC(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return oALJME64LqZ(id, data, size, value, context);
        }

        public int ForwardHandleLookup(int id, IntPtr data, int size, IntPtr context)
        {
            return KHuJMpg8mmC(id, data, size, context);
        }

        public int ForwardHandleAttach(int id, IntPtr data, int size, IntPtr context)
        {
            return M7gJMhHOA6e(id, data, size, context);
        }

        /// <summary>
        /// Three sizes and two data pointers are interleaved. Each size belongs to the position
        /// shown, and transposing two of them still compiles because all are int.
        /// </summary>
        public int ForwardWideCallA(int id, int value, int size1, IntPtr data1, int size2, IntPtr data2, int size3, IntPtr context)
        {
            return Wh0JM4eYTHP(id, value, size1, data1, size2, data2, size3, context);
        }

        public int ForwardWideCallB(int id, int value, int size1, IntPtr data1, int size2, IntPtr data2, int size3, IntPtr context)
        {
            return PlsJMe785o8(id, value, size1, data1, size2, data2, size3, context);
        }

        public int ForwardHandleBuffer(int id, int value, int size, IntPtr context)
        {
            return IqKJMywh088(id, value, size, context);
        }

        public int ForwardHandleBufferEx(int id, int value, int size, IntPtr context)
        {
            return zAnJMIlbakm(id, value, size, context);
        }

        public int ForwardHandleBufferCheck(int id, int value, int size, IntPtr context)
        {
            return QOTJMTD6sIu(id, value, size, context);
        }

        /// <summary>
        /// start and count are passed separately from size. Keeping start plus count within the
        /// buffer is the caller's responsibility.
        /// </summary>
        public int ForwardHandleSpanA(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return tOpJMc3ONQJ(id, data, size, start, count, context);
        }

        public int ForwardHandleSpanB(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return LDWJMqa5k1d(id, data, size, start, count, context);
        }

        public int ForwardHandleMap(int id, IntPtr data, int size, IntPtr context)
        {
            return RVZJMfdNFP7(id, data, size, context);
        }

        public int ForwardHandleUnmap(int id, IntPtr data, int size, IntPtr context)
        {
            return kFtJM0aGesq(id, data, size, context);
        }

        public int ForwardHandleSeek(int id, IntPtr data, int size, IntPtr context)
        {
            return ugIJMk4X9HX(id, data, size, context);
        }

        public int ForwardHandleRead(int id, IntPtr data, int size, IntPtr context)
        {
            return RwtJMz089Ey(id, data, size, context);
        }

        public int ForwardHandleWrite(int id, IntPtr data, int size, IntPtr context)
        {
            return VuSJoBKuCFv(id, data, size, context);
        }

        public int ForwardHandleFlush(int id, IntPtr data, int size, IntPtr context)
        {
            return gpvJoJYiavb(id, data, size, context);
        }

        public int ForwardHandleCommit(int id, IntPtr data, int size, IntPtr context)
        {
            return xOvJoXl5ZqL(id, data, size, context);
        }

        public int ForwardHandleMixed(int id, IntPtr data, IntPtr data2, int size, int value, IntPtr context)
        {
            return tItJoruf4Wu(id, data, data2, size, value, context);
        }

        public int ForwardHandleControl(int id, IntPtr data, int size, IntPtr context)
        {
            return osbJoYsOPPT(id, data, size, context);
        }

        public int ForwardHandleIoctl(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return NioJo50L6xE(id, data, size, start, count, context);
        }

        public int ForwardHandleQueryInfo(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return MHAJowW42e3(id, data, size, start, count, context);
        }

        public int ForwardHandleSetInfo(int id, IntPtr data, int size, int start, int count, IntPtr context)
        {
            return c42Joadb84c(id, data, size, start, count, context);
        }

        public int ForwardHandleTransfer(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return dEkJoDNmvuW(id, data, size, value, context);
        }

        public int ForwardHandleTransferEx(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return iHtJoAp0wby(id, data, size, value, context);
        }

        public int ForwardHandlePairTransfer(int id, IntPtr data, IntPtr data2, int size, IntPtr context)
        {
            return h1iJoWtq8Oo(id, data, data2, size, context);
        }

        /// <summary>
        /// The byte readers dereference the raw pointer through the forwarded call. The buffer must
        /// hold at least the width of the returned type: 2 bytes for short, 4 for int.
        /// </summary>
        public unsafe short ReadShortFromBytes(byte* buffer)
        {
            return V07Joi55ZkT(buffer);
        }

        public unsafe int ReadInt32FromBytes(byte* buffer)
        {
            return qmHJoPTYX1A(buffer);
        }

        public unsafe ushort ReadUInt16FromBytes(byte* buffer)
        {
            return vHgJotGJYCn(buffer);
        }

        public unsafe uint ReadUInt32FromBytes(byte* buffer)
        {
            return kuOJoH2J2hu(buffer);
        }

        public unsafe float ReadSingleFromBytes(byte* buffer)
        {
            return uE0JobuRnLp(buffer);
        }

        public unsafe int ReadStatusFromBytes(byte* buffer)
        {
            return EDLJoxTYj2q(buffer);
        }

        /// <summary>
        /// Reads from a ushort buffer instead of bytes. The pointer steps in 2-byte units, so this
        /// overload is not interchangeable with the byte version.
        /// </summary>
        public unsafe int ReadStatusFromChars(ushort* buffer)
        {
            return mucJoLRw9o4(buffer);
        }

        /// <summary>
        /// The writers store into the caller's buffer, which must have room for the value's full
        /// width. Writing a float needs 4 bytes.
        /// </summary>
        public unsafe void WriteInt16ToBytes(byte* buffer, short value)
        {
            L5PJoGss7lk(buffer, value);
        }

        public unsafe void WriteInt32ToBytes(byte* buffer, int value)
        {
            TdqJodKjKin(buffer, value);
        }

        public unsafe void WriteUInt16ToBytes(byte* buffer, ushort value)
        {
            vO2JoZVc3Y2(buffer, value);
        }

        public unsafe void WriteUInt32ToBytes(byte* buffer, uint value)
        {
            UYMJoFEECNm(buffer, value);
        }

        public unsafe void WriteSingleToBytes(byte* buffer, float value)
        {
            UxwJo7puqNc(buffer, value);
        }

        public unsafe void WriteStatusToBytes(byte* buffer, int value)
        {
            kCLJoVSIRee(buffer, value);
        }

        public unsafe void WriteStatusToChars(ushort* buffer, int value)
        {
            QGDJoMf7PoR(buffer, value);
        }

        /// <summary>
        /// count is an element count forwarded unchanged. The buffers are sized by element type:
        /// copying 3 ushorts needs 3 ushort slots in target.
        /// </summary>
        public unsafe void CopyCharsFromBytes(ushort* target, byte* source, int count)
        {
            zdYJoolAy13(target, source, count);
        }

        /// <summary>
        /// A target of uint elements with count 4 spans 16 bytes. The source must cover the same
        /// amount of data.
        /// </summary>
        public unsafe void CopyUIntsFromBytes(uint* target, byte* source, int count)
        {
            q0vJo9eAEoJ(target, source, count);
        }

        public unsafe void CopySinglesFromBytes(float* target, byte* source, int count)
        {
            gXKJolwOshc(target, source, count);
        }

        public unsafe void CopyBytesFromChars(byte* target, ushort* source, int count)
        {
            CaiJomTGkjf(target, source, count);
        }

        public unsafe void CopyBytesFromUInts(byte* target, uint* source, int count)
        {
            NFGJo1MLEmw(target, source, count);
        }

        public unsafe void CopyBytesFromSingles(byte* target, float* source, int count)
        {
            BnJJo6Sk6wx(target, source, count);
        }

        /// <summary>
        /// The value and index are forwarded only. Whatever combination rule applies lives in the
        /// forwarded member.
        /// </summary>
        public int ComputeByteChecksum(byte value, int index)
        {
            return jrMJoS4mG0c(value, index);
        }

        public unsafe byte ReadByteAtOffset(byte* buffer, int offset)
        {
            return vK1JovkPFTQ(buffer, offset);
        }

        public unsafe byte ReadByteAtIndex(byte* buffer, int index)
        {
            return MCoJoQpSvhF(buffer, index);
        }

        /// <summary>
        /// The stride is passed unchanged. index times stride must stay inside the buffer for the
        /// read to stay in bounds.
        /// </summary>
        public unsafe byte ReadByteWithStride(byte* buffer, int index, int stride)
        {
            return vq7Jo3oGGuu(buffer, index, stride);
        }

        /// <summary>
        /// The result of the byte comparison is returned as is. Both regions must hold at least
        /// count bytes.
        /// </summary>
        public unsafe int CompareBytes(byte* first, byte* second, int count)
        {
            return te7JoNsGOMH(first, second, count);
        }

        public unsafe int CompareBytesEx(byte* first, byte* second, int count)
        {
            return kshJouEbvMj(first, second, count);
        }

        /// <summary>
        /// Takes IntPtr instead of byte pointers, so callers without unsafe context can use it. The
        /// same length rule applies to both regions.
        /// </summary>
        public int ForwardPointerCopy(IntPtr first, IntPtr second, int count)
        {
            return aYiJoOcxhT6(first, second, count);
        }

        public int ForwardPointerCompare(IntPtr first, IntPtr second, int count)
        {
            return fZGJoK6mUFX(first, second, count);
        }

        /// <summary>
        /// The check result is written through the pointer as well as returned. The result pointer
        /// must point to writable memory.
        /// </summary>
        public unsafe int ComputeShortCheck(short value, short* result)
        {
            return KpeJonqbVpd(value, result);
        }

        public unsafe int ComputeShortCheckEx(short value, short* result)
        {
            return cOrJoU5VgEu(value, result);
        }

        public unsafe int ComputeIntCheck(int value, int* result)
        {
            return FKyJojJj1n3(value, result);
        }

        public unsafe int ComputeIntCheckEx(int value, int* result)
        {
            return ptIJoC3mpRv(value, result);
        }

        /// <summary>
        /// Converts between int and float through the forwarded call. Round-trip exactness is not
        /// enforced here.
        /// </summary>
        public float ConvertIntToSingle(int value)
        {
            return hRaJo89VEBL(value);
        }

        public int ConvertSingleToInt(float value)
        {
            return auFJosarJec(value);
        }

        /// <summary>
        /// The descriptor and buffer pointers go in the order the name gives: buffer then
        /// descriptor when reading from bytes, and the reverse when writing.
        /// </summary>
        public unsafe int MarshalFromDescriptor(byte* buffer, Melrelio.AGLink.AGL4.IWcg3Rh6aAFcksNM95b* descriptor)
        {
            return bXYJogmnxf6(buffer, descriptor);
        }

        public unsafe int MarshalToDescriptor(Melrelio.AGLink.AGL4.IWcg3Rh6aAFcksNM95b* descriptor, byte* buffer)
        {
            return cw2Jo2LpHvn(descriptor, buffer);
        }

        /// <summary>
        /// Both SYSTEMTIME conversions need the struct pointer to stay fixed for the call. The byte
        /// buffer must fit the serialized form.
        /// </summary>
        public unsafe int MarshalSystemTimeFromBytes(byte* buffer, Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime)
        {
            return tuHJoRFrFtt(buffer, systemTime);
        }

        public unsafe int MarshalBytesFromSystemTime(Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime, byte* buffer)
        {
            return giIJoEUDU8s(systemTime, buffer);
        }

        /// <summary>
        /// Converts between the TOD and SYSTEMTIME structs. The direction follows the argument
        /// order, source first.
        /// </summary>
        public unsafe int MarshalTodToSystemTime(Melrelio.AGLink.AGL4.TOD* timeOfDay, Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime)
        {
            return G1EJopYYqCI(timeOfDay, systemTime);
        }

        public unsafe int MarshalSystemTimeToTod(Melrelio.AGLink.AGL4.SYSTEMTIME* systemTime, Melrelio.AGLink.AGL4.TOD* timeOfDay)
        {
            return RQ4JohVRbLx(systemTime, timeOfDay);
        }

        /// <summary>
        /// All three out values are assigned by the forwarded call. The status it returns is passed
        /// back unchanged.
        /// </summary>
        public int SplitWordIntoFields(ushort word, out ushort first, out ushort second, out ushort third)
        {
            return eQPJo4uaEk9(word, out first, out second, out third);
        }

        /// <summary>
        /// The element conversions read count items from source and write count items to target. 2
        /// ushorts become 2 floats, so target must hold 8 bytes.
        /// </summary>
        public unsafe int ConvertUShortsToSingles(ushort* source, float* target, int count)
        {
            return HTyJoeNk0Fo(source, target, count);
        }

        public unsafe int ConvertSinglesToUShorts(float* source, ushort* target, int count)
        {
            return pccJoyPJxkb(source, target, count);
        }

        public unsafe int ConvertUIntsToSingles(uint* source, float* target, int count)
        {
            return MUPJoIkfMve(source, target, count);
        }

        public unsafe int ConvertSinglesToUInts(float* source, uint* target, int count)
        {
            return RNCJoTnesOF(source, target, count);
        }

        public int ForwardWideCallC(int id, int value, IntPtr data, IntPtr data2, int size, IntPtr context)
        {
            return qF9JokvHand(id, value, data, data2, size, context);
        }

        public int ForwardHandleShortCall(int id, int value, IntPtr context)
        {
            return STYJozQVxf0(id, value, context);
        }

        public int ForwardHandleWideCallD(int id, IntPtr data, int size, IntPtr data2, int size2, IntPtr context)
        {
            return dvCJ9Br861X(id, data, size, data2, size2, context);
        }

        public int ForwardHandleWideCallE(int id, IntPtr data, int size, int value, IntPtr context)
        {
            return CEOJ9Jbkaqd(id, data, size, value, context);
        }

        /// <summary>
        /// Returns a handle produced from the two ints. IntPtr.Zero is not checked for here.
        /// </summary>
        public IntPtr ResolveHandleFromPair(int first, int second)
        {
            return P8SJoccySkg(first, second);
        }

        /// <summary>
        /// baseAddress and offset are forwarded as is. Any pointer arithmetic happens inside the
        /// forwarded call.
        /// </summary>
        public IntPtr ResolveHandleOffset(IntPtr handle, IntPtr baseAddress, int offset)
        {
            return AQEJoqnV1Vb(handle, baseAddress, offset);
        }

        public IntPtr ResolveHandleOffsetEx(IntPtr handle, IntPtr baseAddress, int offset)
        {
            return EYqJofC38Kr(handle, baseAddress, offset);
        }

        /// <summary>
        /// Gives the handle back to the forwarded member. Using the same handle afterwards is not
        /// guarded here.
        /// </summary>
        public void ReleaseHandle(IntPtr handle)
        {
            BN1Jo07JCbN(handle);
        }

        public int ForwardHandleWideCallF(int id, IntPtr data, int size, IntPtr data2, int size2, IntPtr context)
        {
            return WG5J9X6VUaX(id, data, size, data2, size2, context);
        }

        public int ForwardHandleWideCallG(int id, IntPtr data, int size, IntPtr data2, int size2, IntPtr context)
        {
            return inUJ9rOWsTZ(id, data, size, data2, size2, context);
        }

        /// <summary>
        /// handle is passed by reference, so the forwarded call may replace it. The caller should
        /// read it back after the call.
        /// </summary>
        public int ForwardBufferPointerQuery(byte[] buffer, ref IntPtr handle, bool flag)
        {
            // The native side takes the flag as an int, so true becomes 1 and false becomes 0. Any
            // nonzero value is never passed here.
            int flagValue = flag ? 1 : 0;
            return njiJ9Y4vxs4(buffer, ref handle, flagValue);
        }

        public int ForwardFilteredTransfer(byte[] fileName, ref IntPtr handle, byte[] section, Melrelio.AGLink.AGL4.TiaFilterFlags flags, ref int fileHandle, ref int memHandle)
        {
            // The filter flags are passed as their raw uint bits. A combined value therefore
            // reaches the native side as the bitwise OR of the chosen members, with no check
            // against defined members.
            return CudJ95oOdtR(fileName, ref handle, section, (uint)flags, ref fileHandle, ref memHandle);
        }

        /// <summary>
        /// Returns a status code for disposal, unlike ReleaseHandle above, which returns nothing.
        /// </summary>
        public int ForwardHandleDispose(IntPtr handle)
        {
            return phSJ9ww35kd(handle);
        }

        public int ForwardHandleBytes(IntPtr handle, byte[] data)
        {
            return ajAJ9asP98x(handle, data);
        }

        public int ForwardFilteredBytesTransfer(IntPtr handle, byte[] fileName, byte[] section, Melrelio.AGLink.AGL4.AglFilterFlags flags, ref int fileHandle, ref int memHandle)
        {
            // Same flag handling as the filtered transfer above. The AglFilterFlags enum is
            // reinterpreted as uint, so values outside the declared members pass through
            // unchanged.
            return PakJ9Dj2UFh(handle, fileName, section, (uint)flags, ref fileHandle, ref memHandle);
        }

        /// <summary>
        /// handle is an in/out reference. Its value after the call is whatever the forwarded member
        /// left there.
        /// </summary>
        public int ForwardBufferHandleGet(byte[] buffer, ref IntPtr handle)
        {
            return TA6J9AraSDI(buffer, ref handle);
        }

        public int ForwardIdHandleGet(int id, ref IntPtr handle)
        {
            return O0VJ9W87RqN(id, ref handle);
        }

        /// <summary>
        /// The uint value is forwarded unchanged along with the in/out handle.
        /// </summary>
        public int ForwardIdHandleSet(int id, ref IntPtr handle, uint value)
        {
            return l0HJ9i4usGi(id, ref handle, value);
        }

        public int ForwardHandleIntGet(IntPtr handle, ref int value)
        {
            return KlEJ9PFLIWB(handle, ref value);
        }

        public int ForwardHandleIntToPointer(IntPtr handle, int index, ref IntPtr result)
        {
            return G6xJ9tMI0qC(handle, index, ref result);
        }

        public int ForwardHandleBytesToPointer(IntPtr handle, byte[] data, ref IntPtr result)
        {
            return AyaJ9Hjntv6(handle, data, ref result);
        }

        public int ForwardHandleArrayOut(IntPtr handle, ref byte[] data, int type, ref int length)
        {
            return DqBJ9bmquHh(handle, data, type, ref length);
        }

        public int ForwardHandleUIntPair(IntPtr handle, ref uint first, ref uint second)
        {
            return F18J9x1aIap(handle, ref first, ref second);
        }

        /// <summary>
        /// Enum results arrive through ref parameters. The forwarded call may store values outside
        /// the declared members.
        /// </summary>
        public int ForwardHandleSystemType(IntPtr handle, ref Melrelio.AGLink.AGL4.SystemType systemType)
        {
            return dChJ9LcGcHM(handle, ref systemType);
        }

        public int ForwardHandleHierarchyType(IntPtr handle, ref Melrelio.AGLink.AGL4.HierarchyType hierarchyType)
        {
            return rxAJ9GNqWSe(handle, ref hierarchyType);
        }

        public int ForwardHandleCountGet(IntPtr handle, ref int count)
        {
            return r6kJ9dZFFGE(handle, ref count);
        }

        public int ForwardHandleCountPair(IntPtr handle, int index, ref int first, ref int second)
        {
            return RYUJ9Zq9DrC(handle, index, ref first, ref second);
        }

        public int ForwardHandleIntOut(IntPtr handle, ref int value)
        {
            return vRaJ9FMTIVo(handle, ref value);
        }

        public int ForwardHandleValueType(IntPtr handle, ref Melrelio.AGLink.AGL4.ValueType valueType)
        {
            return MQfJ97bJGyc(handle, ref valueType);
        }

        public int ForwardHandleTypeState(IntPtr handle, ref Melrelio.AGLink.AGL4.TypeState typeState)
        {
            return yXCJ9VwuQdG(handle, ref typeState);
        }

        public int ForwardHandleSegmentType(IntPtr handle, ref Melrelio.AGLink.AGL4.SegmentType segmentType)
        {
            return X3pJ9M4LVKS(handle, ref segmentType);
        }

        public int ForwardHandlePermissionType(IntPtr handle, ref Melrelio.AGLink.AGL4.PermissionType permissionType)
        {
            return VbHJ9ofWlpu(handle, ref permissionType);
        }

        /// <summary>
        /// length is in/out. The forwarded call may change it to report the actual size.
        /// </summary>
        public int ForwardBufferArrayTransfer(byte[] key, ref byte[] blockKey, int type, ref int length)
        {
            return dn9J99bfnos(key, blockKey, type, ref length);
        }

        public int ForwardHandleBytesPointerOut(IntPtr handle, byte[] data, ref IntPtr result, ref int count)
        {
            return qk7J9lPEsSL(handle, data, ref result, ref count);
        }

        public int ForwardHandleSizeGet(IntPtr handle, ref UIntPtr size)
        {
            return SLqJ9m3s33x(handle, ref size);
        }

        public int ForwardHandleIndexedGet(IntPtr handle, int index, ref int value)
        {
            return wa8J9122ETa(handle, index, ref value);
        }

        public int ForwardHandleSizeOut(IntPtr handle, ref UIntPtr size)
        {
            return J6EJ964GkNT(handle, ref size);
        }

        public int ForwardHandleIntOutEx(IntPtr handle, ref int value)
        {
            return eodJ9S0gj4h(handle, ref value);
        }

        public int ForwardHandleSetValue(IntPtr handle, int value)
        {
            return MUUJ9vPRwma(handle, value);
        }

        public int ForwardHandleValidate(IntPtr handle)
        {
            return Gy9J9QKqWCq(handle);
        }

        public int ForwardHandleSystemTypeEx(IntPtr handle, ref Melrelio.AGLink.AGL4.SystemType systemType)
        {
            return YC9J93qD7X0(handle, ref systemType);
        }

        public int ForwardHandleSystemTypeState(IntPtr handle, ref Melrelio.AGLink.AGL4.SystemTypeState state)
        {
            return pGYJ9NKbdfW(handle, ref state);
        }

        public int ForwardHandlePointerOut(IntPtr handle, ref IntPtr result)
        {
            return mSHJ9urCCYh(handle, ref result);
        }

        public int ForwardHandleBufferPointerOut(IntPtr handle, byte[] data, ref IntPtr result, ref int count)
        {
            return KAvJ9OdKGvc(handle, data, ref result, ref count);
        }

        /// <summary>
        /// item and size are both ref. The struct is filled in and size updated by the forwarded
        /// call.
        /// </summary>
        public int ForwardHandleDataRead(IntPtr handle, ref Melrelio.AGLink.AGL4.DATA_RW40 item, ref int size)
        {
            return V9UJ9KFr6ip(handle, ref item, ref size);
        }

        /// <summary>
        /// commentSize is reported separately from size. Both are in/out values set by the
        /// forwarded call.
        /// </summary>
        public int ForwardHandleDataReadBuffer(IntPtr handle, byte[] data, ref Melrelio.AGLink.AGL4.DATA_RW40 item, ref int size, ref int commentSize)
        {
            return W1MJ9noOAme(handle, data, ref item, ref size, ref commentSize);
        }

        public int ForwardHandlePointerOutEx(IntPtr handle, ref IntPtr result)
        {
            return Ib6J9UJEG1p(handle, ref result);
        }

        public int ForwardHandleFlagGet(IntPtr handle, ref int value)
        {
            return IIIJ9jAWhj3(handle, ref value);
        }

        public int ForwardHandleFlagSet(IntPtr handle, ref int value)
        {
            return IErJ9CSmbBO(handle, ref value);
        }

        public int ForwardHandleStatusGet(IntPtr handle, ref int value)
        {
            return jGvJ98UVPI9(handle, ref value);
        }

        public int ForwardHandleStatusSet(IntPtr handle, ref int value)
        {
            return rsWJ9sn4hwe(handle, ref value);
        }

        public int ForwardHandleSystemTypeOut(IntPtr handle, ref Melrelio.AGLink.AGL4.SystemType systemType)
        {
            return vnFJ9gS0Gjs(handle, ref systemType);
        }

        public int ForwardHandleValueTypeOut(IntPtr handle, ref Melrelio.AGLink.AGL4.ValueType valueType)
        {
            return RA9J92ahCAV(handle, ref valueType);
        }

        /// <summary>
        /// count is passed next to the array instead of being taken from values.Length. It must not
        /// exceed the array length.
        /// </summary>
        public int ForwardHandleIntArray(IntPtr handle, int[] values, int count, ref int found)
        {
            return af5J9RHSlJF(handle, values, count, ref found);
        }

        public int ForwardHandleIntArrayEx(IntPtr handle, int index, int[] values, int count, ref int found)
        {
            return VHMJ9Eoh7gF(handle, index, values, count, ref found);
        }

        public int ForwardHandleIntPointer(IntPtr handle, int index, ref IntPtr result)
        {
            return Xa5J9pHDVYu(handle, index, ref result);
        }

        public int ForwardHandleIntPointerEx(IntPtr handle, int index, int value, ref IntPtr result)
        {
            return ggpJ9h737ht(handle, index, value, ref result);
        }

        public int ForwardHandleIntArrayPointer(IntPtr handle, int[] values, int count, ref IntPtr result)
        {
            return B3oJ94FaYNf(handle, values, count, ref result);
        }

        public int ForwardHandleIntArrayPointerEx(IntPtr handle, int[] values, int count, int value, ref IntPtr result)
        {
            return kgxJ9eaJTGB(handle, values, count, value, ref result);
        }

        /// <summary>
        /// The typed readers share the data, type and width arguments. Only the ref output type
        /// differs between the overloads.
        /// </summary>
        public int ForwardHandleByteOut(IntPtr handle, byte[] data, int type, int width, ref byte value)
        {
            return xERJ9yo5Thd(handle, data, type, width, ref value);
        }

        public int ForwardHandleUShortOut(IntPtr handle, byte[] data, int type, int width, ref ushort value)
        {
            return ocEJ9InUYuO(handle, data, type, width, ref value);
        }

        public int ForwardHandleUIntOut(IntPtr handle, byte[] data, int type, int width, ref uint value)
        {
            return qZmJ9TnphjQ(handle, data, type, width, ref value);
        }

        public int ForwardHandleULongOut(IntPtr handle, byte[] data, int type, int width, ref ulong value)
        {
            return NBWJ9cwqeYm(handle, data, type, width, ref value);
        }

        public int ForwardHandleSByteOut(IntPtr handle, byte[] data, int type, int width, ref sbyte value)
        {
            return jGeJ9qHZWWC(handle, data, type, width, ref value);
        }

        public int ForwardHandleShortOut(IntPtr handle, byte[] data, int type, int width, ref short value)
        {
            return hppJ9fBrqDx(handle, data, type, width, ref value);
        }

        public int ForwardHandleIntBufferOut(IntPtr handle, byte[] data, int type, int width, ref int value)
        {
            return rXNJ90LCDgL(handle, data, type, width, ref value);
        }

        public int ForwardHandleLongOut(IntPtr handle, byte[] data, int type, int width, ref long value)
        {
            return B1MJ9kFtpn4(handle, data, type, width, ref value);
        }

        public int ForwardHandleSingleOut(IntPtr handle, byte[] data, int type, int width, ref float value)
        {
            return FcdJ9z8KFxJ(handle, data, type, width, ref value);
        }

        public int ForwardHandleDoubleOut(IntPtr handle, byte[] data, int type, int width, ref double value)
        {
            return wbPJlBWRL2g(handle, data, type, width, ref value);
        }

        public int ForwardHandleByteOutEx(IntPtr handle, byte[] data, int type, int width, ref byte value)
        {
            return TuJJlJQMSTm(handle, data, type, width, ref value);
        }

        public int ForwardHandleUShortOutEx(IntPtr handle, byte[] data, int type, int width, ref ushort value)
        {
            return YEiJlXG8YQn(handle, data, type, width, ref value);
        }

        /// <summary>
        /// length gives the capacity of values, and resultLength receives the count actually
        /// produced.
        /// </summary>
        public int ForwardHandleByteArrayOut(IntPtr handle, byte[] data, int type, int width, byte[] values, int length, ref int resultLength)
        {
            return rruJlr5ibeP(handle, data, type, width, values, length, ref resultLength);
        }

        public int ForwardHandleUShortArrayOut(IntPtr handle, byte[] data, int type, int width, ushort[] values, int length, ref int resultLength)
        {
            return ueUJlYqqvID(handle, data, type, width, values, length, ref resultLength);
        }

        /// <summary>
        /// Each date and time part is a separate ref output. Seconds carry a separate nanoseconds
        /// value as uint.
        /// </summary>
        public int ForwardHandleMultiOut(IntPtr handle, byte[] data, int type, int width, ref ushort year, ref byte month, ref byte day, ref byte weekday, ref byte hour, ref byte minute, ref byte second, ref uint nanoseconds)
        {
            return hE6Jl5kU2pt(handle, data, type, width, ref year, ref month, ref day, ref weekday, ref hour, ref minute, ref second, ref nanoseconds);
        }

        /// <summary>
        /// Both ushort outputs are assigned by reference. The returned int carries the status.
        /// </summary>
        public int ForwardHandleUShortPairOut(IntPtr handle, byte[] data, int type, int width, ref ushort first, ref ushort second)
        {
            return k7jJlw0phl2(handle, data, type, width, ref first, ref second);
        }

        public int ForwardHandleUIntOutEx(IntPtr handle, byte[] data, int type, int width, ref uint value)
        {
            return XTHJlaNXTk6(handle, data, type, width, ref value);
        }
    }
}
