/*
 * Exercises the PLC-level AGL4 calls on connections to the simulated PLC. The first test covers
 * the operating state, the diagnostic buffer, the clock, the identification and the password. The
 * second follows the block lists as data blocks are created, backed up to a file, deleted and
 * restored. The third raises operating-state and open messages through a STOP and acknowledges
 * them. Each test opens its own device.
 */
using System;
using System.IO;
using Melrelio.AGLink;
using Xunit;

namespace Melrelio.Tests
{
    public class Agl4PlcTests
    {
        const int W = Agl4TestPlc.Wait;

        [Fact]
        public void PlcInfoDiagnosticsAndControl()
        {
            int conn = Agl4TestPlc.Connect(40);
            // A fresh connection reports RUN, which the stop and start below change and then
            // restore.
            Assert.Equal(0, AGL4.ReadOpState(conn, out int state, W));
            Assert.Equal(AGL4.OPSTATE_RUN, state);
            Assert.Equal(0, AGL4.PLCStop(conn, W));
            AGL4.ReadOpState(conn, out state, W);
            Assert.Equal(AGL4.OPSTATE_STOP, state);
            Assert.Equal(0, AGL4.PLCStart(conn, W));
            AGL4.ReadOpState(conn, out state, W);
            Assert.Equal(AGL4.OPSTATE_RUN, state);

            // The two entries expected here come after the stop and start above; entry 1 is
            // expected to mention STOP.
            Assert.Equal(0, AGL4.ReadDiagBufferEntrys(conn, out int entrys, W));
            Assert.Equal(2, entrys);
            // The buffer gives 20 bytes to each entry, and ReadDiagBuffer takes both the count and
            // the buffer by reference.
            var diag = new byte[entrys * 20];
            Assert.Equal(0, AGL4.ReadDiagBuffer(conn, ref entrys, ref diag, W));
            // GetDiagBufferEntry takes no connection; it decodes entry 1 from the bytes already
            // read into diag.
            Assert.Equal(0, AGL4.GetDiagBufferEntry(1, ref diag, out string text));
            Assert.Contains("STOP", text);

            // The clock fields are given in hexadecimal, as the TOD structure holds them. Only the
            // fields up to the minute are compared below, because the seconds may have moved on
            // between the set and the get.
            var tod = new AGL4.TOD { Year = 0x24, Month = 0x05, Day = 0x17, Hour = 0x08, Minute = 0x30, Second = 0x00 };
            Assert.Equal(0, AGL4.SetPLCClock(conn, ref tod, W));
            var now = new AGL4.TOD();
            Assert.Equal(0, AGL4.GetPLCClock(conn, ref now, W));
            Assert.Equal(new byte[] { 0x24, 0x05, 0x17, 0x08, 0x30 }, new[] { now.Year, now.Month, now.Day, now.Hour, now.Minute });

            Assert.Equal(0, AGL4.ReadMLFBNr(conn, out string mlfb, W));
            Assert.StartsWith("SIM-PLC", mlfb);
            var szl = new byte[64];
            // len reports how many bytes of the 64-byte buffer the partial list filled.
            Assert.Equal(0, AGL4.ReadSzl(conn, 0x0424, 0, ref szl, out int len, W));
            Assert.Equal(28, len);
            Assert.Equal(AGL4.AGL40_PASSWORD_NOT_REQUIRED, AGL4.SetPassword(conn, "secret", W));
        }

        [Fact]
        public void BlockListsFollowTheStoredBlocks()
        {
            int conn = Agl4TestPlc.Connect(41);
            // Writing to a data block that does not exist creates it in the simulated PLC: DB 3
            // with 10 bytes and DB 12 with 4 bytes.
            AGL4.WriteDataBytes(conn, 3, 0, 10, new byte[10], W);
            AGL4.WriteDataBytes(conn, 12, 0, 4, new byte[4], W);
            Assert.Equal(0, AGL4.ReadDBCount(conn, out int count, W));
            Assert.Equal(2, count);
            var list = new ushort[count];
            // count goes in by reference as the size of the list and comes back as the number of
            // blocks returned.
            Assert.Equal(0, AGL4.ReadDBList(conn, ref count, list, W));
            Assert.Equal(new ushort[] { 3, 12 }, list);
            Assert.Equal(0, AGL4.ReadDBLen(conn, 3, out int dbLen, W));
            Assert.Equal(10, dbLen);
            var bc = new AGL4.ALL_BLOCK_COUNT();
            Assert.Equal(0, AGL4.ReadAllBlockCount(conn, ref bc, W));
            // BC holds one counter per block type, so the DB entry is looked up by its type.
            Assert.Equal(2, Array.Find(bc.BC, b => b.BlockType == AGL4.BLK_TYPE_DB).BlockCount);

            string file = Path.Combine(Path.GetTempPath(), "agl4-blocks-" + Guid.NewGuid() + ".wld");
            // The write and create flags are combined with a bitwise OR. The file is closed before
            // it is reopened for reading.
            Assert.Equal(0, AGL4.WLD_OpenFile(file, AGL4.WLD_ACCESS_WRITE | AGL4.WLD_ACCESS_CREATE, out IntPtr wld));
            Assert.Equal(0, AGL4.PLC_Backup(conn, wld, "DB3", W));
            Assert.Equal(0, AGL4.WLD_CloseFile(wld));
            Assert.Equal(0, AGL4.PLC_DeleteBlocks(conn, "DB3", W));
            // Once DB 3 is deleted, asking its length fails with AGL40_INVALID_BLOCK_NUMBER, so
            // the restore below is what brings the block back.
            Assert.Equal(AGL4.AGL40_INVALID_BLOCK_NUMBER, AGL4.ReadDBLen(conn, 3, out dbLen, W));
            Assert.Equal(0, AGL4.WLD_OpenFile(file, AGL4.WLD_ACCESS_READ, out wld));
            Assert.Equal(0, AGL4.PLC_Restore(conn, wld, "DB3", W));
            AGL4.WLD_CloseFile(wld);
            File.Delete(file);
            Assert.Equal(0, AGL4.ReadDBLen(conn, 3, out dbLen, W));
            Assert.Equal(10, dbLen);
        }

        [Fact]
        public void StopRaisesMessagesThatCanBeAcknowledged()
        {
            int conn = Agl4TestPlc.Connect(42);
            int opState = 0;
            // InitOpStateMsg starts the reporting, and with no change yet GetOpStateMsg returns
            // AGL40_NO_DATA_ERROR.
            Assert.Equal(0, AGL4.InitOpStateMsg(conn, ref opState, W));
            Assert.Equal(AGL4.AGL40_NO_DATA_ERROR, AGL4.GetOpStateMsg(conn, ref opState, W));
            AGL4.PLCStop(conn, W);
            Assert.Equal(0, AGL4.GetOpStateMsg(conn, ref opState, W));
            Assert.Equal(AGL4.OPSTATE_STOP, opState);

            // Each slot is allocated before the call. anz goes in as the capacity (4) and comes
            // back as the number of open messages.
            var open = new AGL4.S7_OPEN_MSG_STATE[4];
            for (int i = 0; i < open.Length; i++) open[i] = new AGL4.S7_OPEN_MSG_STATE();
            int anz = open.Length;
            Assert.Equal(0, AGL4.ReadOpenMsg(conn, ref open, ref anz, 0, W));
            Assert.Equal(1, anz);
            // A message is acknowledged by the EventId read from it.
            var ack = new[] { new AGL4.S7_CHANGE_MSG_STATE { EventId = open[0].EventId } };
            Assert.Equal(0, AGL4.AckMsg(conn, ref ack, 0, W));
            // anz was overwritten by the last read, so it is reset to the capacity before reading
            // again.
            anz = open.Length;
            AGL4.ReadOpenMsg(conn, ref open, ref anz, 0, W);
            Assert.Equal(0, anz);
        }
    }
}
