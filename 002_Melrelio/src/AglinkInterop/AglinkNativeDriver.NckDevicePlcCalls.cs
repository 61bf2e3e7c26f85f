/*
 * Implements idp0aHJZc6NHlfa54vdM.IAglinkDriver with one-line wrappers, each calling the AGL_
 * method of the same name (or, for the oddly named members, one fixed callee) and handing back its
 * int, uint, IntPtr or nothing. By prefix the wrappers cover NCK variable files, mixed reads,
 * cyclic reads and PI services; Drive and Simotion mixed access and symbol nodes; WLD file
 * handles; PLC backup and restore; and device setup, connections, jobs, block lists and memory
 * areas. Handles and pointers come back to the caller through ref, out or pointer parameters, and
 * the caller passes them into the IntPtr parameters of later calls. These wrappers keep no state
 * of their own, so they neither remember those handles nor enforce any order between calls.
 */
using System;


namespace AglinkInterop
{
	internal partial class AglinkNativeDriver : idp0aHJZc6NHlfa54vdM.IAglinkDriver
	{
		/// <summary>
		/// Every member of this class forwards its arguments unchanged to the matching private call
		/// and returns that call's result as it is. Nothing is checked or converted on the way,
		/// except the bool in IAGL_Simotion_LoadSTISymbols. A null array, a zero IntPtr or a negative count
		/// therefore reaches the callee exactly as the caller passed it. Any status code comes back
		/// without being turned into an exception, so callers must inspect the returned int
		/// themselves.
		/// </summary>
		public int IAGL_NCK_CheckNSKVarLine(byte[] e, IntPtr l, byte[] m, int n)
		{
			// l is an IntPtr passed by value, so the callee can write only into memory that l
			// points to, never replace the caller's pointer. m is the caller's own array object,
			// so any bytes the callee writes into m are visible to the caller afterwards.
			return AGL_NCK_CheckNSKVarLine(e, l, m, n);
		}
		/// <summary>
		/// l and m go by ref, so whatever values AGL_NCK_ReadNSKVarFile leaves in them replace the
		/// caller's variables on return. The wrapper never resets them, so a caller reusing
		/// variables should read the status before trusting l and m.
		/// </summary>
		public int IAGL_NCK_ReadNSKVarFile(byte[] e, ref IntPtr l, ref IntPtr m)
		{
			return AGL_NCK_ReadNSKVarFile(e, ref l, ref m);
		}
		public int IAGL_NCK_CheckCSVVarLine(byte[] e, IntPtr l, byte[] m, int n)
		{
			return AGL_NCK_CheckCSVVarLine(e, l, m, n);
		}
		public int IAGL_NCK_ReadCSVVarFile(byte[] e, ref IntPtr l, ref IntPtr m)
		{
			return AGL_NCK_ReadCSVVarFile(e, ref l, ref m);
		}
		public int IAGL_NCK_ReadGUDVarFile(byte[] e, ref IntPtr l, ref IntPtr m)
		{
			return AGL_NCK_ReadGUDVarFile(e, ref l, ref m);
		}
		/// <summary>
		/// Differs from IAGL_NCK_ReadGUDVarFile only by the two ints l and m between the file bytes
		/// and the ref outputs. Both are int and are passed in that order, so swapping them at a
		/// call site compiles and goes unnoticed here.
		/// </summary>
		public int IAGL_NCK_ReadGUDVarFileEx(byte[] e, int l, int m, ref IntPtr n, ref IntPtr o)
		{
			return AGL_NCK_ReadGUDVarFileEx(e, l, m, ref n, ref o);
		}
		/// <summary>
		/// Both pointers travel by ref, so any value the callee writes into e or l replaces the
		/// caller's copies; m is a plain int passed by value.
		/// </summary>
		public int IAGL_NCK_FreeVarBuff(ref IntPtr e, ref IntPtr l, int m)
		{
			return AGL_NCK_FreeVarBuff(ref e, ref l, m);
		}
		/// <summary>
		/// m is read in from the caller and whatever the callee stores into it is handed back
		/// through the same variable.
		/// </summary>
		public int IAGL_NCK_GetNCKDataRWByNCDDEItem(byte[] e, IntPtr l, ref int m)
		{
			return AGL_NCK_GetNCKDataRWByNCDDEItem(e, l, ref m);
		}
		/// <summary>
		/// The shape (int, IntPtr, int, int, IntPtr) is shared by the NCK, Drive and Simotion
		/// ReadMixEx and WriteMixEx wrappers and by the plain ReadMix and WriteMix ones. Only the
		/// target method differs, so calling the wrong wrapper still compiles and sends the request
		/// to another target.
		/// </summary>
		public int IAGL_NCK_ReadMixEx(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_NCK_ReadMixEx(e, l, m, n, o);
		}
		public int IAGL_NCK_WriteMixEx(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_NCK_WriteMixEx(e, l, m, n, o);
		}
		public int IAGL_NCK_CheckVarSize(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_NCK_CheckVarSize(e, l, m, n, o);
		}
		/// <summary>
		/// All eight arguments pass position for position: three ints, an IntPtr, an int, an
		/// IntPtr, an int, an IntPtr. Start, Stop and Exit below share the shape (int, int, int,
		/// IntPtr) and keep no record of whether Init ran, so any sequence reaches the callees
		/// unchanged.
		/// </summary>
		public int IAGL_NCK_InitCyclicReadEx(int e, int l, int m, IntPtr n, int o, IntPtr p, int q, IntPtr r)
		{
			return AGL_NCK_InitCyclicReadEx(e, l, m, n, o, p, q, r);
		}
		public int IAGL_NCK_StartCyclicRead(int e, int l, int m, IntPtr n)
		{
			return AGL_NCK_StartCyclicRead(e, l, m, n);
		}
		public int IAGL_NCK_StopCyclicRead(int e, int l, int m, IntPtr n)
		{
			return AGL_NCK_StopCyclicRead(e, l, m, n);
		}
		public int IAGL_NCK_ExitCyclicRead(int e, int l, int m, IntPtr n)
		{
			return AGL_NCK_ExitCyclicRead(e, l, m, n);
		}
		public int IAGL_NCK_GetCyclicReadEx(int e, IntPtr l, int m, int n, int o, IntPtr p)
		{
			return AGL_NCK_GetCyclicReadEx(e, l, m, n, o, p);
		}
		/// <summary>
		/// The NCKAlarm_ struct is passed by ref, so fields the callee sets are visible in the
		/// caller's variable after return; e and l are forwarded as given.
		/// </summary>
		public int IAGL_NCK_ExtractNckAlarm(byte[] e, int l, ref Melrelio.AGLink.AGL4.NCKAlarm_ m)
		{
			return AGL_NCK_ExtractNckAlarm(e, l, ref m);
		}
		/// <summary>
		/// Each PI_ wrapper from here through IAGL_NCK_PI_TMMVTL starts with an int e and ends with
		/// an IntPtr, and keeps its argument order exactly.
		/// </summary>
		public int IAGL_NCK_PI_StartAll(int e, IntPtr l, int m, IntPtr n, int o, IntPtr p)
		{
			return AGL_NCK_PI_StartAll(e, l, m, n, o, p);
		}
		public int IAGL_NCK_PI_EXTERN(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return AGL_NCK_PI_EXTERN(e, l, m, n, o);
		}
		public int IAGL_NCK_PI_EXTMOD(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return AGL_NCK_PI_EXTMOD(e, l, m, n, o);
		}
		public int IAGL_NCK_PI_SELECT(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return AGL_NCK_PI_SELECT(e, l, m, n, o);
		}
		public int IAGL_NCK_PI_F_DELE(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_NCK_PI_F_DELE(e, l, m, n);
		}
		public int IAGL_NCK_PI_F_XFER(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_NCK_PI_F_XFER(e, l, m, n);
		}
		public int IAGL_NCK_PI_F_PROT(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return AGL_NCK_PI_F_PROT(e, l, m, n, o);
		}
		public int IAGL_NCK_PI_F_RENA(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return AGL_NCK_PI_F_RENA(e, l, m, n, o);
		}
		public int IAGL_NCK_PI_LOGIN(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_NCK_PI_LOGIN(e, l, m, n);
		}
		public int IAGL_NCK_PI_F_OPEN(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return AGL_NCK_PI_F_OPEN(e, l, m, n, o);
		}
		public int IAGL_NCK_PI_F_OPER(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return AGL_NCK_PI_F_OPER(e, l, m, n, o);
		}
		/// <summary>
		/// Nine arguments are forwarded in order; five of them are ints after l, so any two of
		/// those can be swapped at a call site without a compile error.
		/// </summary>
		public int IAGL_NCK_PI_F_SEEK(int e, IntPtr l, int m, int n, int o, IntPtr p, int q, int r, IntPtr s)
		{
			return AGL_NCK_PI_F_SEEK(e, l, m, n, o, p, q, r, s);
		}
		public int IAGL_NCK_PI_F_CLOS(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_NCK_PI_F_CLOS(e, l, m, n);
		}
		public int IAGL_NCK_PI_LOGOUT(int e, int l, IntPtr m)
		{
			return AGL_NCK_PI_LOGOUT(e, l, m);
		}
		/// <summary>
		/// F_COPY and F_PROR take byte arrays where the other PI file wrappers take IntPtr, so here
		/// the callee receives the caller's array objects rather than raw addresses.
		/// </summary>
		public int IAGL_NCK_PI_F_COPY(int e, int l, byte[] m, byte[] n, int o, IntPtr p)
		{
			return AGL_NCK_PI_F_COPY(e, l, m, n, o, p);
		}
		public int IAGL_NCK_PI_F_PROR(int e, byte[] l, byte[] m, int n, IntPtr o)
		{
			return AGL_NCK_PI_F_PROR(e, l, m, n, o);
		}
		public int IAGL_NCK_PI_CANCEL(int e, int l, IntPtr m)
		{
			return AGL_NCK_PI_CANCEL(e, l, m);
		}
		public int IAGL_NCK_PI_CRCEDN(int e, int l, int m, int n, int o, IntPtr p)
		{
			return AGL_NCK_PI_CRCEDN(e, l, m, n, o, p);
		}
		public int IAGL_NCK_PI_DELECE(int e, int l, int m, int n, int o, IntPtr p)
		{
			return AGL_NCK_PI_DELECE(e, l, m, n, o, p);
		}
		public int IAGL_NCK_PI_DELETO(int e, int l, int m, int n, IntPtr o)
		{
			return AGL_NCK_PI_DELETO(e, l, m, n, o);
		}
		public int IAGL_NCK_PI_CREATO(int e, int l, int m, int n, IntPtr o)
		{
			return AGL_NCK_PI_CREATO(e, l, m, n, o);
		}
		public int IAGL_NCK_PI_IBN_SS(int e, int l, int m, IntPtr n)
		{
			return AGL_NCK_PI_IBN_SS(e, l, m, n);
		}
		public int IAGL_NCK_PI_MMCSEM(int e, int l, int m, int n, int o, IntPtr p)
		{
			return AGL_NCK_PI_MMCSEM(e, l, m, n, o, p);
		}
		public int IAGL_NCK_PI_TMCRTO(int e, int l, byte[] m, int n, int o, int p, IntPtr q)
		{
			return AGL_NCK_PI_TMCRTO(e, l, m, n, o, p, q);
		}
		public int IAGL_NCK_PI_TMCRTC(int e, int l, byte[] m, int n, int o, int p, int q, IntPtr r)
		{
			return AGL_NCK_PI_TMCRTC(e, l, m, n, o, p, q, r);
		}
		/// <summary>
		/// Eight ints precede the final IntPtr. Because every one of them has the same type, the
		/// call site's argument order is the only thing keeping them apart.
		/// </summary>
		public int IAGL_NCK_PI_TMMVTL(int e, int l, int m, int n, int o, int p, int q, int r, IntPtr s)
		{
			return AGL_NCK_PI_TMMVTL(e, l, m, n, o, p, q, r, s);
		}
		/// <summary>
		/// The three copy wrappers differ in shape: CopyFromNC adds an int p before its last
		/// IntPtr, and CopyFromNCAlloc takes three IntPtrs before its int. Arguments stay in their
		/// positions in each case.
		/// </summary>
		public int IAGL_NCK_CopyToNC(int e, IntPtr l, IntPtr m, int n, int o, IntPtr p)
		{
			return AGL_NCK_CopyToNC(e, l, m, n, o, p);
		}
		public int IAGL_NCK_CopyFromNC(int e, IntPtr l, IntPtr m, int n, IntPtr o, int p, IntPtr q)
		{
			return AGL_NCK_CopyFromNC(e, l, m, n, o, p, q);
		}
		/// <summary>
		/// n is an IntPtr passed by value, so the callee can report only through memory that n
		/// points to; the caller's n keeps its value.
		/// </summary>
		public int IAGL_NCK_CopyFromNCAlloc(int e, IntPtr l, IntPtr m, IntPtr n, int o, IntPtr p)
		{
			return AGL_NCK_CopyFromNCAlloc(e, l, m, n, o, p);
		}
		/// <summary>
		/// e is passed by value, so after the call the caller's variable still holds the same
		/// address; nothing here sets it to zero.
		/// </summary>
		public int IAGL_NCK_FreeBuff(IntPtr e)
		{
			return AGL_NCK_FreeBuff(e);
		}
		public int IAGL_NCK_CopyFileToNC(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return AGL_NCK_CopyFileToNC(e, l, m, n, o);
		}
		public int IAGL_NCK_CopyFileFromNC(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return AGL_NCK_CopyFileFromNC(e, l, m, n, o);
		}
		/// <summary>
		/// The NOTIFICATION struct goes by ref, as in IAGL_SetDevNotification and
		/// IAGL_SetConnNotification; changes the callee makes to it are visible to the caller.
		/// </summary>
		public int IAGL_NCK_SetConnProgressNotification(int e, ref Melrelio.AGLink.AGL4.NOTIFICATION l)
		{
			return AGL_NCK_SetConnProgressNotification(e, ref l);
		}
		public int IAGL_Drive_ReadMix(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_Drive_ReadMix(e, l, m, n, o);
		}
		public int IAGL_Drive_ReadMixEx(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_Drive_ReadMixEx(e, l, m, n, o);
		}
		public int IAGL_Drive_WriteMix(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_Drive_WriteMix(e, l, m, n, o);
		}
		public int IAGL_Drive_WriteMixEx(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_Drive_WriteMixEx(e, l, m, n, o);
		}
		/// <summary>
		/// The conditional means the callee only ever sees 0 or 1: true becomes 1, false becomes 0.
		/// l is by ref, so the value the callee stores there is what the caller holds afterwards;
		/// the wrapper keeps no copy.
		/// </summary>
		public int IAGL_Simotion_LoadSTISymbols(byte[] e, ref IntPtr l, bool m)
		{
			return AGL_Simotion_LoadSTISymbols(e, ref l, (m) ? 1 : 0);
		}
		/// <summary>
		/// e is passed by value, so the caller's handle variable is unchanged by this call.
		/// </summary>
		public int IAGL_Simotion_FreeHandle(IntPtr e)
		{
			return AGL_Simotion_FreeHandle(e);
		}
		public int IAGL_Simotion_GetName(IntPtr e, byte[] l, int m)
		{
			return AGL_Simotion_GetName(e, l, m);
		}
		public int IAGL_Simotion_GetHierarchyType(IntPtr e, ref Melrelio.AGLink.AGL4.HierarchyType l)
		{
			return AGL_Simotion_GetHierarchyType(e, ref l);
		}
		public int IAGL_Simotion_GetValueType(IntPtr e, ref Melrelio.AGLink.AGL4.ValueType l)
		{
			return AGL_Simotion_GetValueType(e, ref l);
		}
		public int IAGL_Simotion_GetSystemType(IntPtr e, ref Melrelio.AGLink.AGL4.SystemType l)
		{
			return AGL_Simotion_GetSystemType(e, ref l);
		}
		public int IAGL_Simotion_GetPermissionType(IntPtr e, ref Melrelio.AGLink.AGL4.PermissionType l)
		{
			return AGL_Simotion_GetPermissionType(e, ref l);
		}
		public int IAGL_Simotion_GetChildCount(IntPtr e, ref int l)
		{
			return AGL_Simotion_GetChildCount(e, ref l);
		}
		/// <summary>
		/// l is the child index, passed by value; the child handle comes back through the ref m.
		/// </summary>
		public int IAGL_Simotion_GetChild(IntPtr e, int l, ref IntPtr m)
		{
			return AGL_Simotion_GetChild(e, l, ref m);
		}
		/// <summary>
		/// Two results return by ref, an IntPtr in m and an int in n.
		/// IAGL_Simotion_CreateAccessByPath uses the same shape.
		/// </summary>
		public int IAGL_Simotion_GetNodeByPath(IntPtr e, byte[] l, ref IntPtr m, ref int n)
		{
			return AGL_Simotion_GetNodeByPath(e, l, ref m, ref n);
		}
		public int IAGL_Simotion_CreateAccess(IntPtr e, ref IntPtr l)
		{
			return AGL_Simotion_CreateAccess(e, ref l);
		}
		public int IAGL_Simotion_CreateAccessByPath(IntPtr e, byte[] l, ref IntPtr m, ref int n)
		{
			return AGL_Simotion_CreateAccessByPath(e, l, ref m, ref n);
		}
		public int IAGL_Simotion_ReadMixEx(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_Simotion_ReadMixEx(e, l, m, n, o);
		}
		public int IAGL_Simotion_WriteMixEx(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_Simotion_WriteMixEx(e, l, m, n, o);
		}
		/// <summary>
		/// m is an out parameter, so the caller need not give it a value before the call and reads
		/// it only afterwards.
		/// </summary>
		public int IAGL_WLD_OpenFile(byte[] e, int l, out IntPtr m)
		{
			return AGL_WLD_OpenFile(e, l, out m);
		}
		public int IAGL_WLD_CloseFile(IntPtr e)
		{
			return AGL_WLD_CloseFile(e);
		}
		/// <summary>
		/// n is a uint, so a caller holding an int length must cast it; a negative int such as -1
		/// cast to uint becomes 4294967295.
		/// </summary>
		public int IAGL_WLD_OpenFileEncrypted(byte[] e, int l, byte[] m, uint n, out IntPtr o)
		{
			return AGL_WLD_OpenFileEncrypted(e, l, m, n, out o);
		}
		public int IAGL_WLD_EncryptFile(byte[] e, byte[] l, int m, byte[] n, uint o)
		{
			return AGL_WLD_EncryptFile(e, l, m, n, o);
		}
		public int IAGL_WLD_DecryptFile(byte[] e, byte[] l, byte[] m, uint n)
		{
			return AGL_WLD_DecryptFile(e, l, m, n);
		}
		/// <summary>
		/// Unlike IAGL_WLD_ReadBlockCount, which returns its count through out m, this takes l by
		/// value, so any result must go through memory l points to.
		/// </summary>
		public int IAGL_WLD_ReadAllBlockCount(IntPtr e, IntPtr l)
		{
			return AGL_WLD_ReadAllBlockCount(e, l);
		}
		public int IAGL_WLD_ReadBlockCount(IntPtr e, int l, out int m)
		{
			return AGL_WLD_ReadBlockCount(e, l, out m);
		}
		/// <summary>
		/// m is by ref and n is the caller's ushort array; values the callee writes into either are
		/// visible to the caller.
		/// </summary>
		public int IAGL_WLD_ReadBlockList(IntPtr e, int l, ref int m, ushort[] n)
		{
			return AGL_WLD_ReadBlockList(e, l, ref m, n);
		}
		public int IAGL_WLD_ReadBlockLen(IntPtr e, int l, int m, out int n)
		{
			return AGL_WLD_ReadBlockLen(e, l, m, out n);
		}
		public int IAGL_WLD_DeleteBlocks(IntPtr e, byte[] l)
		{
			return AGL_WLD_DeleteBlocks(e, l);
		}
		/// <summary>
		/// l is read in and written back by ref, and m is the caller's array, so the callee can
		/// report through both.
		/// </summary>
		public int IAGL_WLD_GetReport(IntPtr e, ref int l, byte[] m)
		{
			return AGL_WLD_GetReport(e, ref l, m);
		}
		/// <summary>
		/// Backup and Restore have identical signatures, so the compiler cannot catch a call to the
		/// wrong one.
		/// </summary>
		public int IAGL_PLC_Backup(int e, IntPtr l, byte[] m, int n, IntPtr o)
		{
			return AGL_PLC_Backup(e, l, m, n, o);
		}
		public int IAGL_PLC_Restore(int e, IntPtr l, byte[] m, int n, IntPtr o)
		{
			return AGL_PLC_Restore(e, l, m, n, o);
		}
		public int IAGL_PLC_DeleteBlocks(int e, byte[] l, int m, IntPtr n)
		{
			return AGL_PLC_DeleteBlocks(e, l, m, n);
		}
		/// <summary>
		/// Hands e to nfFJ7L087LZ and returns nothing, so the caller gets no status from this call.
		/// </summary>
		public void JZPJq6yQFdq(IntPtr e)
		{
			nfFJ7L087LZ(e);
		}
		/// <summary>
		/// Returns nothing; the callee can deliver results only through e and l. Those pointers
		/// must address memory that stays valid and pinned for the whole call, for instance locals
		/// on the stack.
		/// </summary>
		public unsafe void IAGL_GetVersion(int* e, int* l)
		{
			AGL_GetVersion(e, l);
		}
		/// <summary>
		/// Like IAGL_GetVersion but with four int pointers and one byte pointer; the same rule
		/// about pinned memory applies to all five.
		/// </summary>
		public unsafe void IAGL_GetVersionEx(int* e, int* l, int* m, int* n, byte* o)
		{
			AGL_GetVersionEx(e, l, m, n, o);
		}
		/// <summary>
		/// Takes no arguments and returns the int from FKQJ7ZttHnM; FbuJq3R5nCp below does the same
		/// with XsEJ7FYJD1T.
		/// </summary>
		public int NIrJqQxdSE4()
		{
			return FKQJ7ZttHnM();
		}
		public int FbuJq3R5nCp()
		{
			return XsEJ7FYJD1T();
		}
		/// <summary>
		/// The IntPtr from AGL_GetClientName is returned as is; reading whatever it addresses is
		/// left to the caller.
		/// </summary>
		public IntPtr IAGL_GetClientName(IntPtr e)
		{
			return AGL_GetClientName(e);
		}
		public int IAGL_GetMaxDevices()
		{
			return AGL_GetMaxDevices();
		}
		public int IAGL_GetMaxQueues()
		{
			return AGL_GetMaxQueues();
		}
		public int IAGL_GetMaxPLCPerDevice()
		{
			return AGL_GetMaxPLCPerDevice();
		}
		public void IAGL_UseSystemTime(int e)
		{
			AGL_UseSystemTime(e);
		}
		/// <summary>
		/// Here the bool is forwarded as a bool. IAGL_Simotion_LoadSTISymbols, by contrast, converts its bool to 1
		/// or 0 before forwarding.
		/// </summary>
		public void IAGL_ReturnJobNr(bool e)
		{
			AGL_ReturnJobNr(e);
		}
		/// <summary>
		/// The (IntPtr, int) shape is also used by IAGL_GetTapiModemNames; IAGL_GetLocalIPAddresses
		/// takes a uint as its second argument instead.
		/// </summary>
		public int IAGL_GetPCCPConnNames(IntPtr e, int l)
		{
			return AGL_GetPCCPConnNames(e, l);
		}
		public int IAGL_GetPCCPProtocol(IntPtr e)
		{
			return AGL_GetPCCPProtocol(e);
		}
		public int IAGL_GetTapiModemNames(IntPtr e, int l)
		{
			return AGL_GetTapiModemNames(e, l);
		}
		public int IAGL_GetLocalIPAddresses(IntPtr e, uint l)
		{
			return AGL_GetLocalIPAddresses(e, l);
		}
		/// <summary>
		/// The result is a uint. If the counter passes uint.MaxValue, unchecked subtraction still
		/// gives the elapsed difference: 5 minus 4294967290 yields 11.
		/// </summary>
		public uint IAGL_GetTickCount()
		{
			return AGL_GetTickCount();
		}
		public uint IAGL_GetMicroSecs()
		{
			return AGL_GetMicroSecs();
		}
		public int IAGL_Config(int e)
		{
			return AGL_Config(e);
		}
		public int IAGL_ConfigEx(int e, IntPtr l)
		{
			return AGL_ConfigEx(e, l);
		}
		/// <summary>
		/// SetParas and GetParas share one shape, so swapping them compiles; m is by value and can
		/// carry data only through what it points to.
		/// </summary>
		public int IAGL_SetParas(int e, int l, IntPtr m, int n)
		{
			return AGL_SetParas(e, l, m, n);
		}
		public int IAGL_GetParas(int e, int l, IntPtr m, int n)
		{
			return AGL_GetParas(e, l, m, n);
		}
		public int IAGL_SetDevType(int e, int l)
		{
			return AGL_SetDevType(e, l);
		}
		public int IAGL_GetDevType(int e)
		{
			return AGL_GetDevType(e);
		}
		public int IAGL_ReadParas(int e, int l)
		{
			return AGL_ReadParas(e, l);
		}
		public int IAGL_WriteParas(int e, int l)
		{
			return AGL_WriteParas(e, l);
		}
		public int IAGL_ReadDevice(int e)
		{
			return AGL_ReadDevice(e);
		}
		public int IAGL_WriteDevice(int e)
		{
			return AGL_WriteDevice(e);
		}
		public int IAGL_ReadParasFromFile(int e, IntPtr l)
		{
			return AGL_ReadParasFromFile(e, l);
		}
		public int IAGL_WriteParasToFile(int e, IntPtr l)
		{
			return AGL_WriteParasToFile(e, l);
		}
		public int IAGL_GetParaPath(IntPtr e, int l)
		{
			return AGL_GetParaPath(e, l);
		}
		public int IAGL_SetParaPath(IntPtr e)
		{
			return AGL_SetParaPath(e);
		}
		/// <summary>
		/// Three caller arrays and an int are forwarded in order; the callee may write into any of
		/// the three arrays.
		/// </summary>
		public int IAGL_SetAndGetParaPath(byte[] e, byte[] l, byte[] m, int n)
		{
			return AGL_SetAndGetParaPath(e, l, m, n);
		}
		public int IAGL_GetPLCType(int e, int l)
		{
			return AGL_GetPLCType(e, l);
		}
		public int IAGL_HasFunc(int e, int l, int m)
		{
			return AGL_HasFunc(e, l, m);
		}
		public int IAGL_LoadErrorFile(IntPtr e)
		{
			return AGL_LoadErrorFile(e);
		}
		public int IAGL_GetErrorMsg(int e, IntPtr l, int m)
		{
			return AGL_GetErrorMsg(e, l, m);
		}
		/// <summary>
		/// l is by ref, so the pointer the callee stores there replaces the caller's value.
		/// </summary>
		public int IAGL_GetErrorCodeName(int e, ref IntPtr l)
		{
			return AGL_GetErrorCodeName(e, ref l);
		}
		public int IAGL_OpenDevice(int e)
		{
			return AGL_OpenDevice(e);
		}
		public int IAGL_CloseDevice(int e)
		{
			return AGL_CloseDevice(e);
		}
		public int IAGL_SetDevNotification(int e, ref Melrelio.AGLink.AGL4.NOTIFICATION l)
		{
			return AGL_SetDevNotification(e, ref l);
		}
		public int IAGL_SetConnNotification(int e, ref Melrelio.AGLink.AGL4.NOTIFICATION l)
		{
			return AGL_SetConnNotification(e, ref l);
		}
		public int IAGL_GetJobResult(int e, int l, IntPtr m)
		{
			return AGL_GetJobResult(e, l, m);
		}
		public int IAGL_GetLastJobResult(int e, IntPtr l)
		{
			return AGL_GetLastJobResult(e, l);
		}
		public int IAGL_DeleteJob(int e, int l)
		{
			return AGL_DeleteJob(e, l);
		}
		public int IAGL_WaitForJob(int e, int l)
		{
			return AGL_WaitForJob(e, l);
		}
		/// <summary>
		/// m is a raw RESULT40 pointer, so the struct it addresses must stay in place until the
		/// call returns.
		/// </summary>
		public unsafe int IAGL_WaitForJobEx(int e, int l, Melrelio.AGLink.AGL4.RESULT40* m)
		{
			return AGL_WaitForJobEx(e, l, m);
		}
		public int IAGL_DialUp(int e, int l, IntPtr m)
		{
			return AGL_DialUp(e, l, m);
		}
		public int IAGL_HangUp(int e, int l, IntPtr m)
		{
			return AGL_HangUp(e, l, m);
		}
		public int IAGL_InitAdapter(int e, int l, IntPtr m)
		{
			return AGL_InitAdapter(e, l, m);
		}
		public int IAGL_ExitAdapter(int e, int l, IntPtr m)
		{
			return AGL_ExitAdapter(e, l, m);
		}
		/// <summary>
		/// l is a raw byte pointer with m beside it; IAGL_GetDirectPLC has the same shape.
		/// </summary>
		public unsafe int IAGL_GetLifelist(int e, byte* l, int m, IntPtr n)
		{
			return AGL_GetLifelist(e, l, m, n);
		}
		public unsafe int IAGL_GetDirectPLC(int e, byte* l, int m, IntPtr n)
		{
			return AGL_GetDirectPLC(e, l, m, n);
		}
		/// <summary>
		/// m is an int pointer, so the callee can write through it into the caller's memory; in
		/// IAGL_PLCConnectEx the same role falls to o.
		/// </summary>
		public unsafe int IAGL_PLCConnect(int e, int l, int* m, int n, IntPtr o)
		{
			return AGL_PLCConnect(e, l, m, n, o);
		}
		public unsafe int IAGL_PLCConnectEx(int e, int l, int m, int n, int* o, int p, IntPtr q)
		{
			return AGL_PLCConnectEx(e, l, m, n, o, p, q);
		}
		public int IAGL_PLCDisconnect(int e, int l, IntPtr m)
		{
			return AGL_PLCDisconnect(e, l, m);
		}
		public int IAGL_ReadMaxPacketSize(int e)
		{
			return AGL_ReadMaxPacketSize(e);
		}
		public int IAGL_GetRedConnState(int e, IntPtr l)
		{
			return AGL_GetRedConnState(e, l);
		}
		public int IAGL_GetRedConnStateMsg(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_GetRedConnStateMsg(e, l, m, n);
		}
		public int IAGL_ReadOpState(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_ReadOpState(e, l, m, n);
		}
		public int IAGL_ReadOpStateEx(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_ReadOpStateEx(e, l, m, n);
		}
		public int IAGL_GetPLCStartOptions(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_GetPLCStartOptions(e, l, m, n);
		}
		public int IAGL_PLCStop(int e, int l, IntPtr m)
		{
			return AGL_PLCStop(e, l, m);
		}
		public int IAGL_PLCStart(int e, int l, IntPtr m)
		{
			return AGL_PLCStart(e, l, m);
		}
		public int IAGL_PLCResume(int e, int l, IntPtr m)
		{
			return AGL_PLCResume(e, l, m);
		}
		public int IAGL_PLCColdStart(int e, int l, IntPtr m)
		{
			return AGL_PLCColdStart(e, l, m);
		}
		public int IAGL_IsHPLC(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_IsHPLC(e, l, m, n);
		}
		public int IAGL_HPLCStop(int e, int l, int m, IntPtr n)
		{
			return AGL_HPLCStop(e, l, m, n);
		}
		public int IAGL_HPLCStart(int e, int l, int m, IntPtr n)
		{
			return AGL_HPLCStart(e, l, m, n);
		}
		public int IAGL_HPLCColdStart(int e, int l, int m, IntPtr n)
		{
			return AGL_HPLCColdStart(e, l, m, n);
		}
		/// <summary>
		/// l is a TOD pointer for both reading and setting the clock; the two wrappers have
		/// identical signatures.
		/// </summary>
		public unsafe int IAGL_GetPLCClock(int e, Melrelio.AGLink.AGL4.TOD* l, int m, IntPtr n)
		{
			return AGL_GetPLCClock(e, l, m, n);
		}
		public unsafe int IAGL_SetPLCClock(int e, Melrelio.AGLink.AGL4.TOD* l, int m, IntPtr n)
		{
			return AGL_SetPLCClock(e, l, m, n);
		}
		public int IAGL_SyncPLCClock(int e, int l, IntPtr m)
		{
			return AGL_SyncPLCClock(e, l, m);
		}
		public int IAGL_ReadMLFBNr(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_ReadMLFBNr(e, l, m, n);
		}
		public int IAGL_ReadMLFBNrEx(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_ReadMLFBNrEx(e, l, m, n);
		}
		public unsafe int IAGL_ReadPLCInfo(int e, Melrelio.AGLink.AGL4.PLCINFO* l, int m, IntPtr n)
		{
			return AGL_ReadPLCInfo(e, l, m, n);
		}
		public unsafe int IAGL_ReadCycleTime(int e, Melrelio.AGLink.AGL4.CYCLETIME* l, int m, IntPtr n)
		{
			return AGL_ReadCycleTime(e, l, m, n);
		}
		public unsafe int IAGL_ReadProtLevel(int e, Melrelio.AGLink.AGL4.PROTLEVEL* l, int m, IntPtr n)
		{
			return AGL_ReadProtLevel(e, l, m, n);
		}
		public int IAGL_ReadS7Ident(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_ReadS7Ident(e, l, m, n);
		}
		public int IAGL_S7Ident2String(IntPtr e, int l, IntPtr m, int n)
		{
			return AGL_S7Ident2String(e, l, m, n);
		}
		public int IAGL_ReadS7LED(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_ReadS7LED(e, l, m, n);
		}
		public int IAGL_GetExtModuleInfo(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_GetExtModuleInfo(e, l, m, n);
		}
		/// <summary>
		/// n and o are raw pointers, so both buffers must remain pinned while the call runs.
		/// </summary>
		public unsafe int IAGL_ReadSzl(int e, int l, int m, byte* n, int* o, int p, IntPtr q)
		{
			return AGL_ReadSzl(e, l, m, n, o, p, q);
		}
		public int IAGL_IsPasswordReq(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_IsPasswordReq(e, l, m, n);
		}
		public int IAGL_SetPassword(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_SetPassword(e, l, m, n);
		}
		public int IAGL_UnSetPassword(int e, int l, IntPtr m)
		{
			return AGL_UnSetPassword(e, l, m);
		}
		public unsafe int IAGL_ReadDiagBufferEntrys(int e, int* l, int m, IntPtr n)
		{
			return AGL_ReadDiagBufferEntrys(e, l, m, n);
		}
		/// <summary>
		/// Takes an int pointer l and a byte pointer m; IAGL_GetDiagBufferEntry below instead takes
		/// two byte pointers and no IntPtr.
		/// </summary>
		public unsafe int IAGL_ReadDiagBuffer(int e, int* l, byte* m, int n, IntPtr o)
		{
			return AGL_ReadDiagBuffer(e, l, m, n, o);
		}
		public unsafe int IAGL_GetDiagBufferEntry(int e, byte* l, byte* m, int n)
		{
			return AGL_GetDiagBufferEntry(e, l, m, n);
		}
		public unsafe int IAGL_ReadDBCount(int e, int* l, int m, IntPtr n)
		{
			return AGL_ReadDBCount(e, l, m, n);
		}
		/// <summary>
		/// l is an int pointer and m a ushort pointer, forwarded unchanged to AGL_ReadDBList.
		/// </summary>
		public unsafe int IAGL_ReadDBList(int e, int* l, ushort* m, int n, IntPtr o)
		{
			return AGL_ReadDBList(e, l, m, n, o);
		}
		public int IAGL_ReadDBLen(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return AGL_ReadDBLen(e, l, m, n, o);
		}
		public int IAGL_ReadAllBlockCount(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_ReadAllBlockCount(e, l, m, n);
		}
		public int IAGL_ReadBlockCount(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return AGL_ReadBlockCount(e, l, m, n, o);
		}
		public int IAGL_ReadBlockList(int e, int l, IntPtr m, IntPtr n, int o, IntPtr p)
		{
			return AGL_ReadBlockList(e, l, m, n, o, p);
		}
		public int IAGL_ReadBlockLen(int e, int l, int m, IntPtr n, int o, IntPtr p)
		{
			return AGL_ReadBlockLen(e, l, m, n, o, p);
		}
		/// <summary>
		/// The in, out, flag, special flag and var byte readers share (int, int, int, byte*, int,
		/// IntPtr). IAGL_ReadDataBytes and IAGL_ReadDataWords take one more int before the pointer.
		/// </summary>
		public unsafe int IAGL_ReadInBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_ReadInBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_ReadPInBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_ReadPInBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_ReadOutBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_ReadOutBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_ReadFlagBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_ReadFlagBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_ReadSFlagBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_ReadSFlagBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_ReadVarBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_ReadVarBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_ReadDataBytes(int e, int l, int m, int n, byte* o, int p, IntPtr q)
		{
			return AGL_ReadDataBytes(e, l, m, n, o, p, q);
		}
		/// <summary>
		/// The word variants take ushort pointers instead of byte pointers, so the buffer element
		/// size differs from the byte readers.
		/// </summary>
		public unsafe int IAGL_ReadDataWords(int e, int l, int m, int n, ushort* o, int p, IntPtr q)
		{
			return AGL_ReadDataWords(e, l, m, n, o, p, q);
		}
		public unsafe int IAGL_ReadTimerWords(int e, int l, int m, ushort* n, int o, IntPtr p)
		{
			return AGL_ReadTimerWords(e, l, m, n, o, p);
		}
		public unsafe int IAGL_ReadCounterWords(int e, int l, int m, ushort* n, int o, IntPtr p)
		{
			return AGL_ReadCounterWords(e, l, m, n, o, p);
		}
		/// <summary>
		/// ReadMix and ReadMixEx have the same signature, so the compiler cannot flag a call to the
		/// wrong one.
		/// </summary>
		public int IAGL_ReadMix(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_ReadMix(e, l, m, n, o);
		}
		public int IAGL_ReadMixEx(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_ReadMixEx(e, l, m, n, o);
		}
		/// <summary>
		/// The write wrappers mirror the read wrappers' shapes, with each pointer now giving the
		/// source data.
		/// </summary>
		public unsafe int IAGL_WriteInBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_WriteInBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_WriteOutBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_WriteOutBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_WritePOutBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_WritePOutBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_WriteFlagBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_WriteFlagBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_WriteSFlagBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_WriteSFlagBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_WriteVarBytes(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return AGL_WriteVarBytes(e, l, m, n, o, p);
		}
		public unsafe int IAGL_WriteDataBytes(int e, int l, int m, int n, byte* o, int p, IntPtr q)
		{
			return AGL_WriteDataBytes(e, l, m, n, o, p, q);
		}
		public unsafe int IAGL_WriteDataWords(int e, int l, int m, int n, ushort* o, int p, IntPtr q)
		{
			return AGL_WriteDataWords(e, l, m, n, o, p, q);
		}
		public unsafe int IAGL_WriteTimerWords(int e, int l, int m, ushort* n, int o, IntPtr p)
		{
			return AGL_WriteTimerWords(e, l, m, n, o, p);
		}
		public unsafe int IAGL_WriteCounterWords(int e, int l, int m, ushort* n, int o, IntPtr p)
		{
			return AGL_WriteCounterWords(e, l, m, n, o, p);
		}
		public int IAGL_WriteMix(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_WriteMix(e, l, m, n, o);
		}
		public int IAGL_WriteMixEx(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return AGL_WriteMixEx(e, l, m, n, o);
		}
		/// <summary>
		/// The Init and Read wrappers take an int first; the End wrappers take only an IntPtr. The
		/// Ex and non-Ex trios have identical signatures, so mixing them compiles.
		/// </summary>
		public int IAGL_InitOptReadMix(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_InitOptReadMix(e, l, m, n);
		}
		public int IAGL_ReadOptReadMix(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_ReadOptReadMix(e, l, m, n);
		}
		public int IAGL_EndOptReadMix(IntPtr e)
		{
			return AGL_EndOptReadMix(e);
		}
		public int IAGL_InitOptReadMixEx(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_InitOptReadMixEx(e, l, m, n);
		}
		public int IAGL_ReadOptReadMixEx(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_ReadOptReadMixEx(e, l, m, n);
		}
		public int IAGL_EndOptReadMixEx(IntPtr e)
		{
			return AGL_EndOptReadMixEx(e);
		}
		public int IAGL_InitOptWriteMix(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_InitOptWriteMix(e, l, m, n);
		}
		public int IAGL_WriteOptWriteMix(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_WriteOptWriteMix(e, l, m, n);
		}
		public int IAGL_EndOptWriteMix(IntPtr e)
		{
			return AGL_EndOptWriteMix(e);
		}
		public int IAGL_InitOptWriteMixEx(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_InitOptWriteMixEx(e, l, m, n);
		}
		public int IAGL_WriteOptWriteMixEx(int e, IntPtr l, int m, IntPtr n)
		{
			return AGL_WriteOptWriteMixEx(e, l, m, n);
		}
		public int IAGL_EndOptWriteMixEx(IntPtr e)
		{
			return AGL_EndOptWriteMixEx(e);
		}
		/// <summary>
		/// Unlike IAGL_SetDevNotification, the first argument here is an IntPtr, not an int.
		/// </summary>
		public int IAGL_SetOptNotification(IntPtr e, ref Melrelio.AGLink.AGL4.NOTIFICATION l)
		{
			return AGL_SetOptNotification(e, ref l);
		}
		public int IAGL_WaitForOptJob(int e, IntPtr l)
		{
			return AGL_WaitForOptJob(e, l);
		}
		public int IAGL_DeleteOptJob(int e, IntPtr l)
		{
			return AGL_DeleteOptJob(e, l);
		}
		/// <summary>
		/// Both l and m are passed by value, so results can come back only through memory they
		/// point to.
		/// </summary>
		public int IAGL_GetOptJobResult(int e, IntPtr l, IntPtr m)
		{
			return AGL_GetOptJobResult(e, l, m);
		}
	}
}
