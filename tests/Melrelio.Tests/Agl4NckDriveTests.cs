using System;
using System.IO;
using Melrelio.AGLink;
using Xunit;

namespace Melrelio.Tests
{
    public class Agl4NckDriveTests
    {
        const int W = Agl4TestPlc.Wait;

        /// <summary>
        /// Builds one variable descriptor at a fixed NCK address (channel area, unit 1, block Y,
        /// column 3, row 1). BuffLen always follows the given buffer, and tests change Column or
        /// RowCount on the result to address other data.
        /// </summary>
        static AGL4.NckDataRW Var(byte[] buff) => new AGL4.NckDataRW
        {
            Area = AGL4.NCK_Area.eNCK_AreaChannel, Unit = 1, Block = AGL4.NCK_Block.eNCK_BlockY, Column = 3, Row = 1, RowCount = 1,
            Buff = buff, BuffLen = buff.Length
        };

#pragma warning disable CS0618
        [Fact]
        public void NckVariablesAreStoredLikePlcData()
        {
            int conn = Agl4TestPlc.Connect(60);
            var write = new[] { Var(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }) };
            Assert.Equal(0, AGL4.NCK_WriteMixEx(conn, ref write, W));
            var read = new[] { Var(new byte[8]) };
            Assert.Equal(0, AGL4.NCK_ReadMixEx(conn, ref read, W));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, read[0].Buff);
            var other = new[] { Var(new byte[8]) };
            other[0].Column = 4;
            Assert.Equal(0, AGL4.NCK_ReadMixEx(conn, ref other, W));
            // Column 4 was never written, so the call as a whole returns 0 while the variable's
            // own Result carries AGL40_PARA_DOES_NOT_EXIST.
            Assert.Equal(AGL4.AGL40_PARA_DOES_NOT_EXIST, other[0].Result);
            // A string variable of two rows: each row ends at its first zero byte.
            var text = new[] { Var(new byte[] { (byte)'A', (byte)'B', 0, 0, (byte)'C', (byte)'D', 0, 0 }) };
            Assert.Equal(0, AGL4.NCK_WriteMixEx(conn, ref text, W));
            var rows = new[] { Var(new byte[8]) };
            // Reading the same 8 bytes as two rows in the string format yields two strings, each
            // cut at its first zero byte.
            rows[0].RowCount = 2;
            rows[0].DDEVarType = AGL4.NCK_DDEVarFormat.eNCK_LE_String;
            Assert.Equal(0, AGL4.NCK_ReadMixEx(conn, ref rows, W));
            Assert.Equal(new[] { "AB", "CD" }, (string[])rows[0].ConvertToCurrentDDeVarType());
            // A prepared write sends the values the caller holds at the write, not those of the init.
            IntPtr opt = IntPtr.Zero;
            // The init returns a handle in opt. WriteOpt must be given this handle, and EndOpt
            // releases it.
            Assert.Equal(0, AGL4.NCK_InitOptWriteMixEx(conn, write, ref opt));
            // Changing the buffer after the init is what shows that the write takes the buffer's
            // current contents.
            write[0].Buff[0] = 9;
            Assert.Equal(0, AGL4.NCK_WriteOptWriteMixEx(conn, opt, write, W));
            Assert.Equal(0, AGL4.NCK_EndOptWriteMixEx(opt));
            Assert.Equal(0, AGL4.NCK_ReadMixEx(conn, ref read, W));
            Assert.Equal(9, read[0].Buff[0]);
        }

        [Fact]
        public void NckVariableFileGivesTheVariablesToRead()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "# name;area;unit;block;column;row;rowcount;type\nR_SPEED;2;1;16;3;1;1;5\n");
            // The file has one comment line and one variable line, so one variable and its name
            // come back.
            Assert.Equal(1, AGL4.NCK_ReadNSKVarFile(file, out AGL4.NckDataRW[] vars, out string[] names));
            Assert.Equal("R_SPEED", names[0]);
            int conn = Agl4TestPlc.Connect(62);
            // The 8 bytes of the double are written at Var's address. The read through vars must
            // return them, so the file's line is expected to address the same variable.
            var write = new[] { Var(BitConverter.GetBytes(2.5)) };
            Assert.Equal(0, AGL4.NCK_WriteMixEx(conn, ref write, W));
            Assert.Equal(0, AGL4.NCK_ReadMixEx(conn, ref vars, W));
            Assert.Equal(2.5, BitConverter.ToDouble(vars[0].Buff, 0));
            File.Delete(file);
        }
#pragma warning restore CS0618

        [Fact]
        public void DriveParametersReadBackWhatWasWritten()
        {
            int conn = Agl4TestPlc.Connect(61);
            // One entry writes two words from parameter 1020, index 0, on drive device 1. The
            // count argument 1 is the number of entries in the array.
            var write = new[] { new AGL4.DATA_RW40_DRIVE { OpType = AGL4.DTYP_WORD, OpAnz = 2, Dev = 1, ParaNum = 1020, ParaInd = 0, W = new ushort[] { 300, 400 } } };
            Assert.Equal(0, AGL4.Drive_WriteMixEx(conn, write, 1, W));
            var read = new[] { new AGL4.DATA_RW40_DRIVE { OpType = AGL4.DTYP_WORD, OpAnz = 2, Dev = 1, ParaNum = 1020, ParaInd = 0, W = new ushort[2] } };
            Assert.Equal(0, AGL4.Drive_ReadMixEx(conn, read, 1, W));
            Assert.Equal(new ushort[] { 300, 400 }, read[0].W);
        }
    }
}
