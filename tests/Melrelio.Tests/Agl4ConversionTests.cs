/*
 * Tests the driver's value conversions and its error texts. It covers BCD to and from binary, S5
 * time, S7 strings, and the text form of a read/write address. It then checks the messages and
 * code names of error numbers, as built in, as shown by ErrorDO, and as loaded from a file.
 */
using System.IO;
using Melrelio.AGLink;
using Xunit;

namespace Melrelio.Tests
{
    public class Agl4ConversionTests
    {
        [Fact]
        public void ConversionsGoThroughTheDriver()
        {
            short bcd = 0;
            Assert.Equal(0, AGL4.Int162BCD(123, ref bcd));
            // Decimal 123 becomes 0x0123, one decimal digit per four bits.
            Assert.Equal(0x0123, bcd);
            short dual = 0;
            Assert.Equal(0, AGL4.BCD2Int16(bcd, ref dual));
            Assert.Equal(123, dual);

            var s5 = new byte[2];
            AGL4.WriteS5Time(ref s5[0], 2500);
            Assert.Equal(2500, AGL4.ReadS5Time(ref s5[0]));

            var s7 = new byte[12];
            // The caller sets the first byte to the string's room, 10; the conversion keeps it and
            // puts the real length, 5, in the second byte.
            s7[0] = 10;
            Assert.Equal(0, AGL4.String2S7String(ref s7, "Hallo"));
            Assert.Equal(new byte[] { 10, 5 }, new[] { s7[0], s7[1] });
            AGL4.S7String2String(s7, out string text, 10);
            Assert.Equal("Hallo", text);

            var rw = new AGL4.DATA_RW40();
            // "DB10.DBW4" parses into area AREA_DATA, block 10, offset 4, and DataRW2Text gives
            // the same text back.
            Assert.Equal(0, AGL4.Text2DataRW("DB10.DBW4", ref rw));
            Assert.Equal(AGL4.AREA_DATA, rw.OpArea);
            Assert.Equal(10, rw.DBNr);
            Assert.Equal(4, rw.Offset);
            string back = null;
            Assert.Equal(0, AGL4.DataRW2Text(rw, ref back));
            Assert.Equal("DB10.DBW4", back);
        }

        [Fact]
        public void FailingCallsHaveErrorTexts()
        {
            int conn = Agl4TestPlc.Connect(70);
            int err = AGL4.ReadDataBytes(conn, 77, 0, 2, new byte[2], Agl4TestPlc.Wait);
            Assert.Equal(AGL4.AGL40_INVALID_BLOCK_NUMBER, err);
            // GetErrorMsg returns nonzero here although it fills in the message, while
            // GetErrorCodeName returns 0.
            Assert.NotEqual(0, AGL4.GetErrorMsg(err, out string msg));
            Assert.Equal("Block does not exist", msg);
            Assert.Equal(0, AGL4.GetErrorCodeName(err, out string name));
            Assert.Equal("AGL40_INVALID_BLOCK_NUMBER", name);

            var error = new ErrorDO(err, FunctionType.ReadDataBytes, false);
            Assert.Equal("Block does not exist", error.ErrorMessage);

            string file = Path.GetTempFileName();
            // Each line of the error file is a number, a space and a text; after loading, that
            // text replaces the built-in one, and it stays after the file is deleted.
            File.WriteAllText(file, err + " Datenbaustein fehlt\n");
            Assert.Equal(0, AGL4.LoadErrorFile(file));
            File.Delete(file);
            AGL4.GetErrorMsg(err, out msg);
            Assert.Equal("Datenbaustein fehlt", msg);
        }
    
        [Fact]
        public void ErrorClassesKeepTheirCodesApart()
        {
            // Connection 999 was never opened, so the call fails with AGL40_NOT_CONNECTED rather
            // than the invalid-device code.
            int err = AGL4.ReadDataBytes(999, 10, 0, 2, new byte[2], Agl4TestPlc.Wait);
            Assert.Equal(AGL4.AGL40_NOT_CONNECTED, err);
            Assert.NotEqual(AGL4.AGL40_INVALID_DEV_NUMBER, err);
            // -1048576 is -0x100000.
            Assert.Equal(-1048576, AGL4.ERROR_CLASS_GLOBAL);
            AGL4.GetErrorMsg(err, out string msg);
            Assert.Equal("Not connected", msg);
        }
    }
}
