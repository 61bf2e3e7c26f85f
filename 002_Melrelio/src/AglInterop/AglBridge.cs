/*
 * Exposes the native AGLink40_x64.dll symbol, alarm, text library and declaration entry points to
 * managed code by pairing each private extern with a public instance method of the same name
 * prefixed Managed. Every wrapper forwards its arguments unchanged and returns the native int as
 * is, so checking result codes, sizing buffers and keeping pointed-to memory alive are all left to
 * callers. The static Instance field holds a shared object; InstanceIsNull tests it, and
 * GetInstance casts it back to AglBridge. Many imports form FindFirst, FindNext and FindClose name
 * groups. The bridge keeps no state between those calls, so any call order the native library
 * needs must be kept by the code calling in.
 */
using System.Runtime.InteropServices;
using Melrelio.AGLink.AGL4;

namespace AglInterop
{
  /// <summary>
  /// Derives from Bw3kkFAmtYT6CJ2PtXQf.NativeBindingBase. The wrappers are instance methods, but
  /// none of them reads a field of this class, so any AglBridge object gives the same results, and
  /// those results depend only on the arguments and on native state.
  /// </summary>
  internal class AglBridge : Bw3kkFAmtYT6CJ2PtXQf.NativeBindingBase
  {
    /// <summary>
    /// Typed as object, so any value can be stored here. GetInstance casts it back, so storing
    /// something other than an AglBridge only fails at that cast.
    /// </summary>
    internal static object Instance;

    /// <summary>
    /// No EntryPoint is set, so the runtime binds each import by its method name, here
    /// AGLSym_OpenProject. Renaming an extern breaks the binding, while the Managed wrappers can be
    /// renamed freely. The DLL is resolved on the first call, so a missing file surfaces then as
    /// DllNotFoundException rather than when the class loads. p1 points at a caller's nint, so
    /// whatever the native side stores there lands in that variable.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_OpenProject(
      nint p0,
      nint* p1);

    /// <summary>
    /// SetLastError is left at its default of false on every import here, so
    /// Marshal.GetLastWin32Error after these calls does not reliably describe a native failure; the
    /// int return is what callers get.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_CloseProject(nint p0);

    /// <summary>
    /// The byte array is handed to the native side as a pointer to its first element for the
    /// duration of the call only; a null array arrives as a null pointer.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_WriteCpuListToFile([In] byte[] p0);

    /// <summary>
    /// An int* must point at memory that cannot move during the call, such as a local, a fixed
    /// field or stackalloc space; a pointer into an unpinned managed object can go stale if the
    /// garbage collector relocates it.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetProgramCount(
      nint p0,
      int* p1);

    /// <summary>
    /// p1 is a bare nint, so the runtime converts nothing; whatever it addresses must already be
    /// unmanaged or pinned memory that the caller allocates and later frees.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindFirstProgram(nint p0, nint p1);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindNextProgram(nint p0, nint p1);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindCloseProgram(nint p0);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_SelectProgram(nint p0, nint p1);

    /// <summary>
    /// Along with WriteCpuListToFile, this is the only import with no nint argument at all.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_SetLanguage(int p0);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetSymbolCount(
      nint p0,
      int* p1);

    /// <summary>
    /// FindFirstSymbol and FindNextSymbol have identical five-argument lists ending in an int*, so
    /// the same locals can be passed to both steps.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindFirstSymbol(
      nint p0,
      nint p1,
      nint p2,
      nint p3,
      int* p4);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindNextSymbol(
      nint p0,
      nint p1,
      nint p2,
      nint p3,
      int* p4);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindCloseSymbol(nint p0);

    /// <summary>
    /// Each Filter import is its unfiltered counterpart plus one trailing nint; for example
    /// GetSymbolCount takes (nint, int*) and GetSymbolCountFilter takes (nint, int*, nint). The
    /// same holds for FindFirstSymbol, ReadPrjDBCount, ReadPrjDBList, GetDbSymbolCount and
    /// FindFirstDbSymbol.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetSymbolCountFilter(
      nint p0,
      int* p1,
      nint p2);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindFirstSymbolFilter(
      nint p0,
      nint p1,
      nint p2,
      nint p3,
      int* p4,
      nint p5);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_ReadPrjDBCount(nint p0, int* p1);

    /// <summary>
    /// p1 addresses 16-bit unsigned elements. Nothing in the bridge ties p2 to the space behind p1,
    /// and both go to the native call as given.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_ReadPrjDBList(
      nint p0,
      ushort* p1,
      int p2);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_ReadPrjDBCountFilter(
      nint p0,
      int* p1,
      nint p2);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_ReadPrjDBListFilter(
      nint p0,
      ushort* p1,
      int p2,
      nint p3);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetDbSymbolCount(
      nint p0,
      int p1,
      int* p2);

    /// <summary>
    /// FindFirstDbSymbol takes an int p1 after p0 that FindNextDbSymbol does not, so that int is
    /// supplied only on the first step.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindFirstDbSymbol(
      nint p0,
      int p1,
      nint p2,
      nint p3,
      nint p4,
      int* p5);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindNextDbSymbol(
      nint p0,
      nint p1,
      nint p2,
      nint p3,
      int* p4);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindCloseDbSymbol(nint p0);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetDbSymbolCountFilter(
      nint p0,
      int p1,
      int* p2,
      nint p3);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindFirstDbSymbolFilter(
      nint p0,
      int p1,
      nint p2,
      nint p3,
      nint p4,
      int* p5,
      nint p6);

    /// <summary>
    /// Unlike FindFirstDbSymbol, the Ex pair has no pointer-typed parameters and needs no unsafe
    /// context; all buffers travel as nint.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindFirstDbSymbolEx(
      nint p0,
      int p1,
      nint p2,
      nint p3);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindNextDbSymbolEx(nint p0, nint p1);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetDbSymbolExComment(nint p0, nint p1);

    /// <summary>
    /// All six arguments are plain nint values, so no marshalling takes place, and any memory they
    /// address must be allocated, kept alive for the call and released by the caller.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetSymbolFromText(
      nint p0,
      nint p1,
      nint p2,
      nint p3,
      nint p4,
      nint p5);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetReadMixFromText(
      nint p0,
      nint p1,
      nint p2,
      nint p3);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetReadMixFromTextEx(
      nint p0,
      nint p1,
      nint p2,
      nint p3,
      nint p4);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetSymbolFromTextEx(
      nint p0,
      nint p1,
      nint p2);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetSymbol(
      nint p0,
      nint p1,
      nint p2,
      nint p3,
      nint p4,
      nint p5);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetSymbolEx(nint p0, nint p1, nint p2);

    /// <summary>
    /// OpenAlarms and CloseAlarms share the single-nint shape used by CloseProject and the
    /// FindClose imports.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_OpenAlarms(nint p0);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_CloseAlarms(nint p0);

    /// <summary>
    /// FindFirstAlarmData and FindNextAlarmData take the same (nint, int*) pair, so one int
    /// variable can be passed to every step of the walk.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindFirstAlarmData(nint p0, int* p1);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindNextAlarmData(nint p0, int* p1);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindCloseAlarmData(nint p0);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetAlarmData(nint p0, int p1, nint p2);

    /// <summary>
    /// GetAlarmName, GetAlarmType, GetAlarmBaseName and GetAlarmTypeName share the signature (nint,
    /// int, nint, int), so a wrong entry name still compiles and binds without a type error.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetAlarmName(
      nint p0,
      int p1,
      nint p2,
      int p3);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetAlarmType(
      nint p0,
      int p1,
      nint p2,
      int p3);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetAlarmBaseName(
      nint p0,
      int p1,
      nint p2,
      int p3);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetAlarmTypeName(
      nint p0,
      int p1,
      nint p2,
      int p3);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmSignalCount(
      nint p0,
      int p1,
      int* p2);

    /// <summary>
    /// MsgClass, Priority, AckGroup and Acknowledge share (nint, int, int, int*); Protocol and
    /// DispGroup below drop the second int and take (nint, int, int*).
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmMsgClass(
      nint p0,
      int p1,
      int p2,
      int* p3);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmPriority(
      nint p0,
      int p1,
      int p2,
      int* p3);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmAckGroup(
      nint p0,
      int p1,
      int p2,
      int* p3);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmAcknowledge(
      nint p0,
      int p1,
      int p2,
      int* p3);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmProtocol(
      nint p0,
      int p1,
      int* p2);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmDispGroup(
      nint p0,
      int p1,
      int* p2);

    /// <summary>
    /// Both int* arguments must address writable ints; the wrapper passes them on without any null
    /// check.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindFirstAlarmTextLanguage(
      nint p0,
      int* p1,
      int* p2);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindNextAlarmTextLanguage(
      nint p0,
      int* p1,
      int* p2);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindCloseAlarmTextLanguage(nint p0);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_SetAlarmTextDefaultLanguage(
      nint p0,
      int p1);

    /// <summary>
    /// GetAlarmText and GetAlarmInfo share one signature; GetAlarmAddText below inserts one more
    /// int before the nint.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetAlarmText(
      nint p0,
      int p1,
      int p2,
      int p3,
      nint p4,
      int p5);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetAlarmInfo(
      nint p0,
      int p1,
      int p2,
      int p3,
      nint p4,
      int p5);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetAlarmAddText(
      nint p0,
      int p1,
      int p2,
      int p3,
      int p4,
      nint p5,
      int p6);

    /// <summary>
    /// Four separate int* outputs follow the int p1; each must point at memory that stays fixed
    /// until the call returns.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmSCANOperand(
      nint p0,
      int p1,
      int* p2,
      int* p3,
      int* p4,
      int* p5);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmSCANInterval(
      nint p0,
      int p1,
      int* p2);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmSCANAddValue(
      nint p0,
      int p1,
      int p2,
      int* p3,
      int* p4,
      int* p5,
      int* p6);

    /// <summary>
    /// The struct pointer is passed as is. The managed layout of DATA_RW40_ must match
    /// what the native side expects byte for byte. Reordering its fields or changing their packing
    /// corrupts the result silently.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmSCANOperandEx(
      nint p0,
      int p1,
      DATA_RW40_* p2);

    /// <summary>
    /// The DATA_RW40_ pointer goes through as is, as in the operand Ex import, so the same layout
    /// requirement applies; here an extra int p2 comes before the pointer. Because C# pointers can
    /// only target unmanaged types, DATA_RW40_ must stay a struct with no reference-type fields for
    /// this to compile.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetAlarmSCANAddValueEx(
      nint p0,
      int p1,
      int p2,
      DATA_RW40_* p3);

    /// <summary>
    /// Only one int sits among the nint arguments here, as the last parameter.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FormatMessage(
      nint p0,
      nint p1,
      nint p2,
      nint p3,
      int p4);

    /// <summary>
    /// FindFirstTextlib and FindNextTextlib share (nint, nint, int*), matching the first/next
    /// symmetry of the other groups.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindFirstTextlib(
      nint p0,
      nint p1,
      int* p2);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindNextTextlib(
      nint p0,
      nint p1,
      int* p2);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindCloseTextlib(nint p0);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_SelectTextlib(nint p0, nint p1);

    /// <summary>
    /// The TextlibText walk puts the int* second and an int last, the reverse of the Textlib walk's
    /// order.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindFirstTextlibText(
      nint p0,
      int* p1,
      nint p2,
      int p3);

    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_FindNextTextlibText(
      nint p0,
      int* p1,
      nint p2,
      int p3);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindCloseTextlibText(nint p0);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetTextlibText(
      nint p0,
      int p1,
      nint p2,
      int p3);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetTextFromValue(
      nint p0,
      int p1,
      int p2,
      nint p3);

    /// <summary>
    /// GetTextFromReal passes its value as an nint, not as a float; the reverse direction,
    /// GetRealFromText, uses a float*.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetTextFromReal(nint p0, nint p1);

    /// <summary>
    /// ref int parameters are marshalled as pointers to the caller's ints, so, unlike the int*
    /// imports, no unsafe context or manual pinning is needed.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetValueFromText(
      nint p0,
      nint p1,
      ref int p2,
      ref int p3);

    /// <summary>
    /// float* addresses a 32-bit single-precision value, not a double.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private unsafe static extern int AGLSym_GetRealFromText(nint p0, float* p1);

    /// <summary>
    /// Unlike ReadPrjDBCountFilter, this block count import has no pointer-typed parameter; it
    /// takes an int and three nint values.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_ReadPrjBlkCountFilter(
      nint p0,
      int p1,
      nint p2,
      nint p3);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_ReadPrjBlkListFilter(
      nint p0,
      int p1,
      nint p2,
      int p3,
      nint p4);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetDbDependency(
      nint p0,
      int p1,
      nint p2,
      nint p3);

    /// <summary>
    /// The declaration group passes an int p1 through every step, and FindCloseDeclaration is the
    /// only FindClose import with a second argument.
    /// </summary>
    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetDeclarationCountFilter(
      nint p0,
      int p1,
      int p2,
      nint p3,
      nint p4);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindFirstDeclarationFilter(
      nint p0,
      int p1,
      int p2,
      nint p3,
      nint p4,
      nint p5);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindNextDeclaration(
      nint p0,
      int p1,
      nint p2);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_GetDeclarationInitialValue(
      nint p0,
      int p1,
      nint p2,
      nint p3);

    [DllImport("AGLink40_x64.dll")]
    private static extern int AGLSym_FindCloseDeclaration(nint p0, int p1);

    /// <summary>
    /// Unsafe because of the nint* parameter; a caller takes the address of its own nint local, for
    /// example &amp;handle inside an unsafe block.
    /// </summary>
    public unsafe int ManagedOpenProject(nint p0, nint* p1)
    {
      return AGLSym_OpenProject(p0, p1);
    }

    /// <summary>
    /// Returns the native result unchanged; this wrapper neither clears nor tracks any handle
    /// value.
    /// </summary>
    public int ManagedCloseProject(nint p0)
    {
      return AGLSym_CloseProject(p0);
    }

    /// <summary>
    /// Forwards the array reference itself, so a null array reaches the native call as a null
    /// pointer.
    /// </summary>
    public int ManagedWriteCpuListToFile([In] byte[] p0)
    {
      return AGLSym_WriteCpuListToFile(p0);
    }

    public unsafe int ManagedGetProgramCount(nint p0, int* p1)
    {
      return AGLSym_GetProgramCount(p0, p1);
    }

    public int ManagedFindFirstProgram(nint p0, nint p1)
    {
      return AGLSym_FindFirstProgram(p0, p1);
    }

    public int ManagedFindNextProgram(nint p0, nint p1)
    {
      return AGLSym_FindNextProgram(p0, p1);
    }

    public int ManagedFindCloseProgram(nint p0)
    {
      return AGLSym_FindCloseProgram(p0);
    }

    public int ManagedSelectProgram(nint p0, nint p1)
    {
      return AGLSym_SelectProgram(p0, p1);
    }

    /// <summary>
    /// An instance method around an import that needs no handle, so it still requires an AglBridge
    /// object to call.
    /// </summary>
    public int ManagedSetLanguage(int p0)
    {
      return AGLSym_SetLanguage(p0);
    }

    public unsafe int ManagedGetSymbolCount(nint p0, int* p1)
    {
      return AGLSym_GetSymbolCount(p0, p1);
    }

    public unsafe int ManagedFindFirstSymbol(nint p0, nint p1, nint p2, nint p3, int* p4)
    {
      return AGLSym_FindFirstSymbol(p0, p1, p2, p3, p4);
    }

    public unsafe int ManagedFindNextSymbol(nint p0, nint p1, nint p2, nint p3, int* p4)
    {
      return AGLSym_FindNextSymbol(p0, p1, p2, p3, p4);
    }

    public int ManagedFindCloseSymbol(nint p0)
    {
      return AGLSym_FindCloseSymbol(p0);
    }

    public unsafe int ManagedGetSymbolCountFilter(nint p0, int* p1, nint p2)
    {
      return AGLSym_GetSymbolCountFilter(p0, p1, p2);
    }

    public unsafe int ManagedFindFirstSymbolFilter(nint p0, nint p1, nint p2, nint p3, int* p4, nint p5)
    {
      return AGLSym_FindFirstSymbolFilter(p0, p1, p2, p3, p4, p5);
    }

    public unsafe int ManagedReadPrjDBCount(nint p0, int* p1)
    {
      return AGLSym_ReadPrjDBCount(p0, p1);
    }

    /// <summary>
    /// The ushort* is forwarded untouched; the caller must pin the target array, for example with
    /// fixed, for the whole call.
    /// </summary>
    public unsafe int ManagedReadPrjDBList(nint p0, ushort* p1, int p2)
    {
      return AGLSym_ReadPrjDBList(p0, p1, p2);
    }

    public unsafe int ManagedReadPrjDBCountFilter(nint p0, int* p1, nint p2)
    {
      return AGLSym_ReadPrjDBCountFilter(p0, p1, p2);
    }

    public unsafe int ManagedReadPrjDBListFilter(nint p0, ushort* p1, int p2, nint p3)
    {
      return AGLSym_ReadPrjDBListFilter(p0, p1, p2, p3);
    }

    public unsafe int ManagedGetDbSymbolCount(nint p0, int p1, int* p2)
    {
      return AGLSym_GetDbSymbolCount(p0, p1, p2);
    }

    /// <summary>
    /// Returns whatever the first-step call returns; no handle or position is kept here for the
    /// later FindNextDbSymbol call.
    /// </summary>
    public unsafe int ManagedFindFirstDbSymbol(nint p0, int p1, nint p2, nint p3, nint p4, int* p5)
    {
      return AGLSym_FindFirstDbSymbol(p0, p1, p2, p3, p4, p5);
    }

    public unsafe int ManagedFindNextDbSymbol(nint p0, nint p1, nint p2, nint p3, int* p4)
    {
      return AGLSym_FindNextDbSymbol(p0, p1, p2, p3, p4);
    }

    public int ManagedFindCloseDbSymbol(nint p0)
    {
      return AGLSym_FindCloseDbSymbol(p0);
    }

    public unsafe int ManagedGetDbSymbolCountFilter(nint p0, int p1, int* p2, nint p3)
    {
      return AGLSym_GetDbSymbolCountFilter(p0, p1, p2, p3);
    }

    public unsafe int ManagedFindFirstDbSymbolFilter(nint p0, int p1, nint p2, nint p3, nint p4, int* p5, nint p6)
    {
      return AGLSym_FindFirstDbSymbolFilter(p0, p1, p2, p3, p4, p5, p6);
    }

    public int ManagedFindFirstDbSymbolEx(nint p0, int p1, nint p2, nint p3)
    {
      return AGLSym_FindFirstDbSymbolEx(p0, p1, p2, p3);
    }

    public int ManagedFindNextDbSymbolEx(nint p0, nint p1)
    {
      return AGLSym_FindNextDbSymbolEx(p0, p1);
    }

    public int ManagedGetDbSymbolExComment(nint p0, nint p1)
    {
      return AGLSym_GetDbSymbolExComment(p0, p1);
    }

    /// <summary>
    /// All arguments are forwarded as raw nint values; the wrapper adds no conversion or
    /// validation.
    /// </summary>
    public int ManagedGetSymbolFromText(nint p0, nint p1, nint p2, nint p3, nint p4, nint p5)
    {
      return AGLSym_GetSymbolFromText(p0, p1, p2, p3, p4, p5);
    }

    public int ManagedGetReadMixFromText(nint p0, nint p1, nint p2, nint p3)
    {
      return AGLSym_GetReadMixFromText(p0, p1, p2, p3);
    }

    public int ManagedGetReadMixFromTextEx(nint p0, nint p1, nint p2, nint p3, nint p4)
    {
      return AGLSym_GetReadMixFromTextEx(p0, p1, p2, p3, p4);
    }

    public int ManagedGetSymbolFromTextEx(nint p0, nint p1, nint p2)
    {
      return AGLSym_GetSymbolFromTextEx(p0, p1, p2);
    }

    public int ManagedGetSymbol(nint p0, nint p1, nint p2, nint p3, nint p4, nint p5)
    {
      return AGLSym_GetSymbol(p0, p1, p2, p3, p4, p5);
    }

    public int ManagedGetSymbolEx(nint p0, nint p1, nint p2)
    {
      return AGLSym_GetSymbolEx(p0, p1, p2);
    }

    /// <summary>
    /// Nothing here records whether alarms are open, so pairing this with ManagedCloseAlarms is up
    /// to the caller.
    /// </summary>
    public int ManagedOpenAlarms(nint p0)
    {
      return AGLSym_OpenAlarms(p0);
    }

    public int ManagedCloseAlarms(nint p0)
    {
      return AGLSym_CloseAlarms(p0);
    }

    public unsafe int ManagedFindFirstAlarmData(nint p0, int* p1)
    {
      return AGLSym_FindFirstAlarmData(p0, p1);
    }

    public unsafe int ManagedFindNextAlarmData(nint p0, int* p1)
    {
      return AGLSym_FindNextAlarmData(p0, p1);
    }

    public int ManagedFindCloseAlarmData(nint p0)
    {
      return AGLSym_FindCloseAlarmData(p0);
    }

    public int ManagedGetAlarmData(nint p0, int p1, nint p2)
    {
      return AGLSym_GetAlarmData(p0, p1, p2);
    }

    public int ManagedGetAlarmName(nint p0, int p1, nint p2, int p3)
    {
      return AGLSym_GetAlarmName(p0, p1, p2, p3);
    }

    public int ManagedGetAlarmType(nint p0, int p1, nint p2, int p3)
    {
      return AGLSym_GetAlarmType(p0, p1, p2, p3);
    }

    public int ManagedGetAlarmBaseName(nint p0, int p1, nint p2, int p3)
    {
      return AGLSym_GetAlarmBaseName(p0, p1, p2, p3);
    }

    public int ManagedGetAlarmTypeName(nint p0, int p1, nint p2, int p3)
    {
      return AGLSym_GetAlarmTypeName(p0, p1, p2, p3);
    }

    public unsafe int ManagedGetAlarmSignalCount(nint p0, int p1, int* p2)
    {
      return AGLSym_GetAlarmSignalCount(p0, p1, p2);
    }

    public unsafe int ManagedGetAlarmMsgClass(nint p0, int p1, int p2, int* p3)
    {
      return AGLSym_GetAlarmMsgClass(p0, p1, p2, p3);
    }

    public unsafe int ManagedGetAlarmPriority(nint p0, int p1, int p2, int* p3)
    {
      return AGLSym_GetAlarmPriority(p0, p1, p2, p3);
    }

    public unsafe int ManagedGetAlarmAckGroup(nint p0, int p1, int p2, int* p3)
    {
      return AGLSym_GetAlarmAckGroup(p0, p1, p2, p3);
    }

    public unsafe int ManagedGetAlarmAcknowledge(nint p0, int p1, int p2, int* p3)
    {
      return AGLSym_GetAlarmAcknowledge(p0, p1, p2, p3);
    }

    public unsafe int ManagedGetAlarmProtocol(nint p0, int p1, int* p2)
    {
      return AGLSym_GetAlarmProtocol(p0, p1, p2);
    }

    public unsafe int ManagedGetAlarmDispGroup(nint p0, int p1, int* p2)
    {
      return AGLSym_GetAlarmDispGroup(p0, p1, p2);
    }

    public unsafe int ManagedFindFirstAlarmTextLanguage(nint p0, int* p1, int* p2)
    {
      return AGLSym_FindFirstAlarmTextLanguage(p0, p1, p2);
    }

    public unsafe int ManagedFindNextAlarmTextLanguage(nint p0, int* p1, int* p2)
    {
      return AGLSym_FindNextAlarmTextLanguage(p0, p1, p2);
    }

    public int ManagedFindCloseAlarmTextLanguage(nint p0)
    {
      return AGLSym_FindCloseAlarmTextLanguage(p0);
    }

    public int ManagedSetAlarmTextDefaultLanguage(nint p0, int p1)
    {
      return AGLSym_SetAlarmTextDefaultLanguage(p0, p1);
    }

    public int ManagedGetAlarmText(nint p0, int p1, int p2, int p3, nint p4, int p5)
    {
      return AGLSym_GetAlarmText(p0, p1, p2, p3, p4, p5);
    }

    public int ManagedGetAlarmInfo(nint p0, int p1, int p2, int p3, nint p4, int p5)
    {
      return AGLSym_GetAlarmInfo(p0, p1, p2, p3, p4, p5);
    }

    public int ManagedGetAlarmAddText(nint p0, int p1, int p2, int p3, int p4, nint p5, int p6)
    {
      return AGLSym_GetAlarmAddText(p0, p1, p2, p3, p4, p5, p6);
    }

    /// <summary>
    /// The wrapper's name spells Scan, while the import keeps SCAN, the spelling the native binding
    /// depends on.
    /// </summary>
    public unsafe int ManagedGetAlarmScanOperand(nint p0, int p1, int* p2, int* p3, int* p4, int* p5)
    {
      return AGLSym_GetAlarmSCANOperand(p0, p1, p2, p3, p4, p5);
    }

    public unsafe int ManagedGetAlarmScanInterval(nint p0, int p1, int* p2)
    {
      return AGLSym_GetAlarmSCANInterval(p0, p1, p2);
    }

    public unsafe int ManagedGetAlarmScanAddValue(nint p0, int p1, int p2, int* p3, int* p4, int* p5, int* p6)
    {
      return AGLSym_GetAlarmSCANAddValue(p0, p1, p2, p3, p4, p5, p6);
    }

    /// <summary>
    /// Same layout requirement as the imported signature: the pointer must address one valid,
    /// pinned DATA_RW40_.
    /// </summary>
    public unsafe int ManagedGetAlarmScanOperandEx(nint p0, int p1, DATA_RW40_* p2)
    {
      return AGLSym_GetAlarmSCANOperandEx(p0, p1, p2);
    }

    /// <summary>
    /// Like ManagedGetAlarmScanOperandEx, this wrapper needs p3 to address one pinned DATA_RW40_
    /// for the whole call.
    /// </summary>
    public unsafe int ManagedGetAlarmScanAddValueEx(nint p0, int p1, int p2, DATA_RW40_* p3)
    {
      return AGLSym_GetAlarmSCANAddValueEx(p0, p1, p2, p3);
    }

    public int ManagedFormatMessage(nint p0, nint p1, nint p2, nint p3, int p4)
    {
      return AGLSym_FormatMessage(p0, p1, p2, p3, p4);
    }

    public unsafe int ManagedFindFirstTextlib(nint p0, nint p1, int* p2)
    {
      return AGLSym_FindFirstTextlib(p0, p1, p2);
    }

    public unsafe int ManagedFindNextTextlib(nint p0, nint p1, int* p2)
    {
      return AGLSym_FindNextTextlib(p0, p1, p2);
    }

    public int ManagedFindCloseTextlib(nint p0)
    {
      return AGLSym_FindCloseTextlib(p0);
    }

    public int ManagedSelectTextlib(nint p0, nint p1)
    {
      return AGLSym_SelectTextlib(p0, p1);
    }

    public unsafe int ManagedFindFirstTextlibText(nint p0, int* p1, nint p2, int p3)
    {
      return AGLSym_FindFirstTextlibText(p0, p1, p2, p3);
    }

    public unsafe int ManagedFindNextTextlibText(nint p0, int* p1, nint p2, int p3)
    {
      return AGLSym_FindNextTextlibText(p0, p1, p2, p3);
    }

    public int ManagedFindCloseTextlibText(nint p0)
    {
      return AGLSym_FindCloseTextlibText(p0);
    }

    public int ManagedGetTextlibText(nint p0, int p1, nint p2, int p3)
    {
      return AGLSym_GetTextlibText(p0, p1, p2, p3);
    }

    public int ManagedGetTextFromValue(nint p0, int p1, int p2, nint p3)
    {
      return AGLSym_GetTextFromValue(p0, p1, p2, p3);
    }

    public int ManagedGetTextFromReal(nint p0, nint p1)
    {
      return AGLSym_GetTextFromReal(p0, p1);
    }

    /// <summary>
    /// p2 and p3 are passed on by ref, so native writes reach the caller's variables directly
    /// rather than copies held by this wrapper.
    /// </summary>
    public int ManagedGetValueFromText(nint p0, nint p1, ref int p2, ref int p3)
    {
      return AGLSym_GetValueFromText(p0, p1, ref p2, ref p3);
    }

    /// <summary>
    /// The float* must address a fixed 32-bit float for the call; a double variable cannot be
    /// passed here.
    /// </summary>
    public unsafe int ManagedGetRealFromText(nint p0, float* p1)
    {
      return AGLSym_GetRealFromText(p0, p1);
    }

    public int ManagedReadPrjBlkCountFilter(nint p0, int p1, nint p2, nint p3)
    {
      return AGLSym_ReadPrjBlkCountFilter(p0, p1, p2, p3);
    }

    public int ManagedReadPrjBlkListFilter(nint p0, int p1, nint p2, int p3, nint p4)
    {
      return AGLSym_ReadPrjBlkListFilter(p0, p1, p2, p3, p4);
    }

    public int ManagedGetDbDependency(nint p0, int p1, nint p2, nint p3)
    {
      return AGLSym_GetDbDependency(p0, p1, p2, p3);
    }

    public int ManagedGetDeclarationCountFilter(nint p0, int p1, int p2, nint p3, nint p4)
    {
      return AGLSym_GetDeclarationCountFilter(p0, p1, p2, p3, p4);
    }

    public int ManagedFindFirstDeclarationFilter(nint p0, int p1, int p2, nint p3, nint p4, nint p5)
    {
      return AGLSym_FindFirstDeclarationFilter(p0, p1, p2, p3, p4, p5);
    }

    public int ManagedFindNextDeclaration(nint p0, int p1, nint p2)
    {
      return AGLSym_FindNextDeclaration(p0, p1, p2);
    }

    public int ManagedGetDeclarationInitialValue(nint p0, int p1, nint p2, nint p3)
    {
      return AGLSym_GetDeclarationInitialValue(p0, p1, p2, p3);
    }

    /// <summary>
    /// Forwards both the nint and the int; the other FindClose wrappers take only the nint.
    /// </summary>
    public int ManagedFindCloseDeclaration(nint p0, int p1)
    {
      return AGLSym_FindCloseDeclaration(p0, p1);
    }

    /// <summary>
    /// Empty body: only the base class's parameterless constructor runs, and the new object is not
    /// stored in Instance here.
    /// </summary>
    public AglBridge()
    {
    }

    /// <summary>
    /// True only while the Instance field is null. It does not check that a stored value is an
    /// AglBridge.
    /// </summary>
    internal static bool InstanceIsNull()
    {
      return AglBridge.Instance == null;
    }

    /// <summary>
    /// A C# cast of null succeeds, so this returns null when Instance is unset. An object of
    /// another type throws InvalidCastException.
    /// </summary>
    internal static AglBridge GetInstance()
    {
      return (AglBridge) AglBridge.Instance;
    }
  }
}
