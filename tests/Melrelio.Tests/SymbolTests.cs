/*
 * Exercises symbol access the way a caller would. Each test writes a symbol file in a line-based
 * text format to a temporary path and loads it through AGL4 or AGL4Sym. It walks the resulting
 * tree or project, builds accesses from symbol paths or names, and opens a PLC connection with
 * Connect. Values are written symbolically and checked against raw bytes, and raw bytes are
 * written and read back symbolically. Alarm texts, block declarations, and errors for missing
 * files or unknown names are also covered. Handles and connections are freed and the temporary
 * file deleted at the end of each test.
 */
using System;
using System.IO;
using System.Linq;
using Melrelio.AGLink;
using Melrelio.Symbolik;
using Xunit;

namespace Melrelio.Tests
{
    /// <summary>
    /// Symbol access as a caller uses it (jobs 13, 14 and 17): symbol files of the driver
    /// stand-in's own text format, walked and used to read and write the simulated PLC.
    /// </summary>
    public class SymbolTests
    {
        /// <summary>
        /// Every AGL4 call that waits for the PLC gets this timeout, in milliseconds.
        /// </summary>
        private const int Timeout = 3000;

        /// <summary>
        /// Each NODE line holds a dotted path, a type, an address and an optional comment, with
        /// parents listed before children. Values is Array[0..3] of Int starting at DB10.DBW2, so
        /// element 2 lies at byte 2 + 2*2 = 6.
        /// </summary>
        private const string TiaTree =
            "NODE;PLC_1;PLC;1500\n" +
            "NODE;PLC_1.Data;DB;DB10\n" +
            "NODE;PLC_1.Data.Speed;Int;DB10.DBW0;motor speed\n" +
            "NODE;PLC_1.Data.Values;Array[0..3] of Int;DB10.DBW2\n" +
            "NODE;PLC_1.Data.Name;WString[8];DB10.DBB10\n" +
            "ALARM;3;Overheat;ProgramAlarm;1;2;Motor too hot;check the fan\n";

        /// <summary>
        /// Classic project text with SYMBOL lines for global operands, DBSYM lines for symbols
        /// inside DB12, an ALARM line with two texts separated by '|', and DECL lines for the
        /// declarations of FB1.
        /// </summary>
        private const string Step7Project =
            "PROGRAM;S7 Program(1)\n" +
            "SYMBOL;MW10;Motor_Speed;INT;speed of the motor\n" +
            "SYMBOL;DB12;Recipe;DB12;recipe data\n" +
            "DBSYM;DB12.DBW4;Count;INT;pieces;counted pieces\n" +
            "DBSYM;DB12.DBX6.1;Ready;BOOL;ready flag;set when done\n" +
            "ALARM;7;Overheat;Alarm_S;2;4;Motor too hot|Motor cooled;check the fan\n" +
            "DECL;FB1;1;IN;Start;BOOL;0.0;FALSE;start input\n" +
            "DECL;FB1;1;STAT;Pieces;INT;2.0;5;counted pieces\n";

        private static string WriteFile(string text)
        {
            // A new GUID in each name gives every call its own file, so tests do not overwrite
            // each other's symbol files.
            string file = Path.Combine(Path.GetTempPath(), "aglsym_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Opens the device, dials up, initializes the adapter and connects, in that order. Each
        /// step must return 0. The caller gets the connection number used by all later reads and
        /// writes; the tests pass different device numbers (90, 91, 92).
        /// </summary>
        private static int Connect(int devNr)
        {
            int connNr;
            Assert.Equal(0, AGL4.OpenDevice(devNr));
            Assert.Equal(0, AGL4.DialUp(devNr, Timeout));
            Assert.Equal(0, AGL4.InitAdapter(devNr, Timeout));
            Assert.Equal(0, AGL4.PLCConnect(devNr, 2, out connNr, Timeout));
            return connNr;
        }

        [Fact]
        public void TiaSymbols_TreeIsWalked_AndASymbolReachesThePlcMemory()
        {
            string file = WriteFile(TiaTree);
            IntPtr root = IntPtr.Zero, plc = IntPtr.Zero, db = IntPtr.Zero, values = IntPtr.Zero, type = IntPtr.Zero;
            Assert.Equal(0, AGL4.Symbolic_LoadAGLinkSymbolsFromFile(file, ref root));
            int count = 0;
            Assert.Equal(0, AGL4.Symbolic_GetChildCount(root, ref count));
            // The root has one child, PLC_1, since every path in the file starts with it.
            Assert.Equal(1, count);
            Assert.Equal(0, AGL4.Symbolic_GetChild(root, 0, ref plc));
            string name = null;
            Assert.Equal(0, AGL4.Symbolic_GetName(plc, ref name));
            Assert.Equal("PLC_1", name);
            Assert.Equal(0, AGL4.Symbolic_GetChildByName(plc, "Data", ref db));
            // Data's children keep file order, so index 1 is Values (Speed is 0).
            Assert.Equal(0, AGL4.Symbolic_GetChild(db, 1, ref values));
            AGL4.HierarchyType hierarchy = AGL4.HierarchyType.UNDEFINED;
            AGL4.Symbolic_GetHierarchyType(values, ref hierarchy);
            Assert.Equal(AGL4.HierarchyType.ARRAY, hierarchy);
            int lower = -1, upper = -1;
            // Dimension 1 is the array's only dimension, with bounds 0 and 3 as declared in
            // Array[0..3].
            Assert.Equal(0, AGL4.Symbolic_GetArrayDimension(values, 1, ref lower, ref upper));
            Assert.Equal(new[] { 0, 3 }, new[] { lower, upper });
            AGL4.SystemType elementType = AGL4.SystemType.UNDEFINED;
            // For the array node, the type handle describes the element, which is expected to be
            // S7_Int.
            AGL4.Symbolic_GetType(values, ref type);
            AGL4.Symbolic_GetSystemType(type, ref elementType);
            Assert.Equal(AGL4.SystemType.S7_Int, elementType);

            int conn = Connect(90);
            IntPtr access = IntPtr.Zero, nameAccess = IntPtr.Zero;
            int errorPos = 0, size = 0;
            // The index [2] picks one Int element. The second access covers the whole WString[8]
            // Name field.
            Assert.Equal(0, AGL4.Symbolic_CreateAccessByPath(root, "PLC_1.Data.Values[2]", ref access, ref errorPos));
            Assert.Equal(0, AGL4.Symbolic_CreateAccessByPath(root, "PLC_1.Data.Name", ref nameAccess, ref errorPos));
            // The buffer for the Int element is sized from its access handle. The name access gets
            // a fixed 20-byte buffer.
            AGL4.Symbolic_GetAccessBufferSize(access, ref size);
            var rw = new[] { new AGL4.SymbolicRW { AccessHandle = access, Buffer = new byte[size], BufferLen = size },
                             new AGL4.SymbolicRW { AccessHandle = nameAccess, Buffer = new byte[20], BufferLen = 20 } };
            // -1234 as 16-bit two's complement is 0xFB2E, and the assertion below expects the
            // bytes in order FB 2E.
            Assert.Equal(0, AGL4.Symbolic_SetAccessBufferInt16(access, rw[0].Buffer, 0, (short)-1234));
            Assert.Equal(0, AGL4.Symbolic_SetAccessBufferString16(nameAccess, rw[1].Buffer, 0, "Pumpe €"));
            // One WriteMixEx call carries both accesses.
            Assert.Equal(0, AGL4.Symbolic_WriteMixEx(conn, rw, Timeout));
            byte[] plcBytes = new byte[2];
            // Raw bytes 6 and 7 of DB10 are exactly element Values[2] (2 + 2*2).
            Assert.Equal(0, AGL4.ReadDataBytes(conn, 10, 6, 2, plcBytes, Timeout));
            Assert.Equal(new byte[] { 0xFB, 0x2E }, plcBytes);

            // Writing 01 02 directly at byte 6 must read back through the symbol as 0x0102, which
            // is 258.
            Assert.Equal(0, AGL4.WriteDataBytes(conn, 10, 6, 2, new byte[] { 0x01, 0x02 }, Timeout));
            // A fresh name buffer ensures the string read back comes from the PLC and not from the
            // buffer used for the write.
            rw[1].Buffer = new byte[20];
            Assert.Equal(0, AGL4.Symbolic_ReadMixEx(conn, rw, Timeout));
            short value = 0;
            Assert.Equal(0, AGL4.Symbolic_GetAccessBufferInt16(access, rw[0].Buffer, 0, ref value));
            Assert.Equal(0x0102, value);
            string pumpName = null;
            Assert.Equal(0, AGL4.Symbolic_GetAccessBufferString16(nameAccess, rw[1].Buffer, 0, ref pumpName));
            // The string, including its non-ASCII character, must survive the WString round trip.
            Assert.Equal("Pumpe €", pumpName);

            uint alarmNr = 0;
            string text;
            // The only alarm comes from the ALARM line; 1033 is passed as the language for its
            // texts.
            Assert.Equal(0, AGL4.Symbolic_FindFirstAlarmData(plc, ref alarmNr));
            Assert.Equal(0, AGL4.AGL_Symbolic_GetAlarmText(plc, alarmNr, 1033, 256, out text, out count));
            Assert.Equal("Motor too hot", text);
            AGL4.DATA_ALARM40_TIA alarm;
            Assert.Equal(0, AGL4.Symbolic_GetAlarmData(plc, alarmNr, 1033, out alarm));
            Assert.Equal(new[] { "Overheat", "check the fan" }, new[] { alarm.Name, alarm.Info });
            // Closes the enumeration opened by FindFirstAlarmData.
            AGL4.Symbolic_FindCloseAlarmData(plc);

            // A start and stop happen before open messages are read; the test expects at least one
            // open message, since it acknowledges open[0].
            AGL4.PLCStart(conn, Timeout);
            AGL4.PLCStop(conn, Timeout);
            AGL4.S7_ALARM_TIA[] open;
            AGL4.S7_ALARM_TIAEX[] openEx;
            int before, after;
            Assert.Equal(0, AGL4.Symbolic_ReadOpenMsg(conn, 10, out open, out before, Timeout));
            Assert.Equal(0, AGL4.Symbolic_AckMsg(conn, open[0].CPUAlarmId, Timeout));
            Assert.Equal(0, AGL4.Symbolic_ReadOpenMsgEx(conn, 1033, 10, out openEx, out after, Timeout));
            // Acknowledging one message leaves one fewer open message.
            Assert.Equal(before - 1, after);

            // Access handles are freed before the root handle they were created from.
            AGL4.Symbolic_FreeHandle(access);
            AGL4.Symbolic_FreeHandle(nameAccess);
            AGL4.Symbolic_FreeHandle(root);
            AGL4.PLCDisconnect(conn, Timeout);
            File.Delete(file);
        }

        [Fact]
        public void SimotionSymbols_TreeIsWalked_AndAVariableReachesThePlcMemory()
        {
            // A group, a struct and one DInt variable at flag double word MD20.
            string file = WriteFile("NODE;Motion;Group\nNODE;Motion.Axis1;Struct\nNODE;Motion.Axis1.Position;DInt;MD20\n");
            IntPtr root = IntPtr.Zero, motion = IntPtr.Zero, access = IntPtr.Zero;
            Assert.Equal(0, AGL4.Simotion_LoadSTISymbols(file, ref root));
            int count = 0;
            Assert.Equal(0, AGL4.Simotion_GetChildCount(root, ref count));
            Assert.Equal(1, count);
            Assert.Equal(0, AGL4.Simotion_GetChild(root, 0, ref motion));
            string name = null;
            Assert.Equal(0, AGL4.Simotion_GetName(motion, ref name));
            Assert.Equal("Motion", name);

            int conn = Connect(91);
            int errorPos = 0, size = 0;
            Assert.Equal(0, AGL4.Simotion_CreateAccessByPath(root, "Motion.Axis1.Position", ref access, ref errorPos));
            AGL4.Symbolic_GetAccessBufferSize(access, ref size);
            var rw = new[] { new AGL4.SymbolicRW { AccessHandle = access, Buffer = new byte[size], BufferLen = size } };
            // 100000 is 0x000186A0, so the bytes at MD20 must read 00 01 86 A0.
            AGL4.Symbolic_SetAccessBufferInt32(access, rw[0].Buffer, 0, 100000);
            Assert.Equal(0, AGL4.Simotion_WriteMixEx(conn, rw, Timeout));
            byte[] flags = new byte[4];
            // Flag bytes 20 to 23 make up MD20.
            Assert.Equal(0, AGL4.ReadFlagBytes(conn, 20, 4, flags, Timeout));
            Assert.Equal(new byte[] { 0x00, 0x01, 0x86, 0xA0 }, flags);

            // 0xFFFFFFFE read as a signed 32-bit value is -2.
            Assert.Equal(0, AGL4.WriteFlagBytes(conn, 20, 4, new byte[] { 0xFF, 0xFF, 0xFF, 0xFE }, Timeout));
            Assert.Equal(0, AGL4.Simotion_ReadMixEx(conn, rw, Timeout));
            int value = 0;
            AGL4.Symbolic_GetAccessBufferInt32(access, rw[0].Buffer, 0, ref value);
            Assert.Equal(-2, value);

            AGL4.Simotion_FreeHandle(access);
            AGL4.Simotion_FreeHandle(root);
            AGL4.PLCDisconnect(conn, Timeout);
            File.Delete(file);
        }

        [Fact]
        public void Step7Project_SymbolsAndDbSymbols_GiveTheOperandsThatReadThePlc_AndAlarmTexts()
        {
            string file = WriteFile(Step7Project);
            int prj = 0;
            // prj receives the project handle used by every later AGL4Sym call on this file.
            Assert.Equal(0, AGL4Sym.OpenProject(file, ref prj));
            int conn = Connect(92);

            string absOpd = "", symbolName = "", comment = "";
            int format = 0;
            // Looking up by symbol name yields the absolute operand from the SYMBOL line, its
            // comment and a format code.
            Assert.Equal(0, AGL4Sym.GetSymbolFromText(prj, "Motor_Speed", ref absOpd, ref symbolName, ref comment, ref format));
            Assert.Equal("MW10", absOpd);
            // Symbol turns the operand and format into a DATA_RW40 request that ReadMix can use
            // directly.
            Symbol symbol = new Symbol(absOpd, comment, symbolName, format, prj);
            AGL4.DATA_RW40[] read = { symbol.DataRW };
            Assert.Equal(AGL4Sym.AGLSYM_FORMAT_INT, symbol.Format);
            // MW10 covers flag bytes 10 and 11, so 12 34 reads back as the word 0x1234.
            Assert.Equal(0, AGL4.WriteFlagBytes(conn, 10, 2, new byte[] { 0x12, 0x34 }, Timeout));
            Assert.Equal(0, AGL4.ReadMix(conn, read, 1, Timeout));
            Assert.Equal(0x1234, read[0].W[0]);

            DB db = new DB(12, prj);
            // The count comes from the two DBSYM lines for DB12 and is known before the symbols
            // are loaded.
            Assert.Equal(2, db.DBSymbolCount);
            db.loadDBSymbols();
            Assert.Equal(new[] { "Count", "Ready" }, db.DBSymbole.Select(s => s.Symbolname));
            Assert.Equal(new[] { "counted pieces", "set when done" }, db.DBSymbole.Select(s => s.ExComment));
            // DB12.DBX6.1 addresses bit 1 of byte 6.
            Assert.Equal(1, db["Ready"].BitNr);
            read[0] = db["Count"].DataRW;
            // DB12.DBW4 covers bytes 4 and 5, and 00 2A gives 42.
            Assert.Equal(0, AGL4.WriteDataBytes(conn, 12, 4, 2, new byte[] { 0x00, 0x2A }, Timeout));
            Assert.Equal(0, AGL4.ReadMix(conn, read, 1, Timeout));
            Assert.Equal(42, read[0].W[0]);
            // The wildcard keeps only names starting with "Re", so after filtering DBSymbole holds
            // only Ready.
            Assert.Equal(0, db.loadFilteredDBSymbols("Re*"));
            Assert.Equal("Ready", db.DBSymbole.Single().Symbolname);

            int alarmNr = 0;
            string text = "";
            Assert.Equal(0, AGL4Sym.OpenAlarms(prj));
            Assert.Equal(0, AGL4Sym.FindFirstAlarmData(prj, ref alarmNr));
            Assert.Equal(7, alarmNr);
            // Text index 2 selects the second of the '|'-separated texts on the ALARM line, "Motor
            // cooled".
            Assert.Equal(0, AGL4Sym.GetAlarmText(prj, alarmNr, 2, 0, ref text));
            Assert.Equal("Motor cooled", text);
            AGL4Sym.CloseAlarms(prj);

            AGL4.PLCDisconnect(conn, Timeout);
            AGL4Sym.CloseProject(prj);
            File.Delete(file);
        }

        [Fact]
        public void DeclarationView_ListsTheDeclarationsOfABlock()
        {
            string file = WriteFile(Step7Project);
            int prj = 0;
            Assert.Equal(0, AGL4Sym.OpenProject(file, ref prj));
            DeclarationView view = new DeclarationView(prj);

            // The declaration items are prepared before the declarations are loaded into them.
            Assert.Equal(0, view.PrepareAllDelcartionItems());
            Assert.Equal(0, view.LoadAllDeclarations(true));

            // Both DECL lines belong to FB1, so there is one FB item holding its two declarations
            // in file order.
            DeclarationViewItem fb = Assert.Single(view.FbDeclarationItems);
            Assert.Equal(1, fb.BlockNr);
            Assert.Equal(new[] { "Start", "Pieces" }, fb.Declarations.Select(d => d.NameTxt));
            Assert.Equal(AGL4Sym.MemClass.STAT, fb.Declarations[1].MemoryClass);
            Assert.Equal(AGL4Sym.DeclarationDataType.INT, fb.Declarations[1].Type);
            // Initial values are kept as text, "5" from the STAT line.
            Assert.Equal("5", fb.Declarations[1].InitialValueTxt);
            AGL4Sym.CloseProject(prj);
            File.Delete(file);
        }

        [Fact]
        public void MissingFilesAndUnknownSymbols_AreReportedAsErrors()
        {
            // The GUID-based path is never written, so both loaders must report it missing.
            string missing = Path.Combine(Path.GetTempPath(), "aglsym_missing_" + Guid.NewGuid().ToString("N"));
            IntPtr root = IntPtr.Zero, access = IntPtr.Zero;
            int prj = 0, errorPos = 0, format = 0;
            Assert.Equal(AGL4.AGL40_FILE_NOT_FOUND, AGL4.Symbolic_LoadAGLinkSymbolsFromFile(missing, ref root));
            // Each API reports a missing file with its own error code.
            Assert.Equal(AGL4Sym.AGLSYM_OPEN_FAILURE_PRJ, AGL4Sym.OpenProject(missing, ref prj));

            string tree = WriteFile(TiaTree);
            Assert.Equal(0, AGL4.Symbolic_LoadAGLinkSymbolsFromFile(tree, ref root));
            // Data has no Torque child, so building the access fails.
            Assert.Equal(AGL4.AGL40_SYMBOLIC_PATH_UNKNOWN_FIELD, AGL4.Symbolic_CreateAccessByPath(root, "PLC_1.Data.Torque", ref access, ref errorPos));
            // errorPos points at the start of the unknown field: the length of "PLC_1.Data." is
            // 11, the index of the 'T'.
            Assert.Equal("PLC_1.Data.".Length, errorPos);
            AGL4.Symbolic_FreeHandle(root);

            string project = WriteFile(Step7Project);
            Assert.Equal(0, AGL4Sym.OpenProject(project, ref prj));
            AGL4.DATA_RW40 rw = new AGL4.DATA_RW40();
            // A name that is not in the project gives SYMBOL_NOT_FOUND instead of a read request.
            Assert.Equal(AGL4Sym.AGLSYM_SYMBOL_NOT_FOUND, AGL4Sym.GetReadMixFromText(prj, "Motor_Torque", ref rw, ref format));
            AGL4Sym.CloseProject(prj);
            File.Delete(tree);
            File.Delete(project);
        }
    }
}
