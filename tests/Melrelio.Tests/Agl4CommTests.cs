/*
 * Tests the driver's message-passing calls between connections on test devices. Block send and
 * receive pair one connection with a second one on the same device, and user send and receive
 * carry a value structure. RK512 send and fetch write into and read back from a data block, next
 * to raw 3964 send and receive. An RFC1006 connection gives back what was sent until it is
 * disconnected.
 */
using Melrelio.AGLink;
using Xunit;

namespace Melrelio.Tests
{
    public class Agl4CommTests
    {
        /// <summary>
        /// Same value as Agl4TestPlc.Wait; passing it makes each call return only when done, while
        /// a timeout of 0 would queue the call as a job.
        /// </summary>
        const int W = Agl4TestPlc.Wait;

        [Fact]
        public void BSendArrivesAtBReceiveAndUSendAtUReceive()
        {
            int sender = Agl4TestPlc.Connect(50);
            Assert.Equal(0, AGL4.PLCConnect(50, 2, out int receiver, W));
            Assert.Equal(0, AGL4.BSendEx(sender, new byte[] { 1, 2, 3 }, 17, W));
            var buff = new byte[16];
            // rid carries the sender's id 17 and used the 3 bytes filled, though the buffer holds
            // 16.
            Assert.Equal(0, AGL4.BReceiveEx(receiver, ref buff, out int rid, out int used, W));
            Assert.Equal(17, rid);
            Assert.Equal(3, used);
            Assert.Equal(new byte[] { 1, 2, 3 }, new[] { buff[0], buff[1], buff[2] });
            // The single message is already taken, so a further receive returns
            // AGL40_NO_DATA_ERROR.
            Assert.Equal(AGL4.AGL40_NO_DATA_ERROR, AGL4.BReceive(receiver, buff, W));

            var usr = new AGL4.S7_USEND_URCV { R_ID = 5, AnzValues = 1 };
            usr.Val[0].DataLen = 2;
            usr.Val[0].Data[0] = 0x42;
            Assert.Equal(0, AGL4.USend(sender, usr, W));
            var got = new AGL4.S7_USEND_URCV { R_ID = 5 };
            Assert.Equal(0, AGL4.UReceive(receiver, ref got, W));
            Assert.Equal(1, got.AnzValues);
            Assert.Equal(0x42, got.Val[0].Data[0]);
        }

        [Fact]
        public void Rk512SendAndFetchReachTheDataBlock()
        {
            int conn = Agl4TestPlc.Connect(51);
            // RK offsets count words: word 1 lands in bytes 2 and 3 of DB 4, word 2 in bytes 4 and
            // 5, and bytes 0 and 1 stay 0.
            var send = new[] { new AGL4.DATA_RW40_RK { OpArea = AGL4.AREA_RK_DATA, OpAnz = 2, DBNr = 4, Offset = 1, W = new ushort[] { 0x1111, 0x2222 } } };
            Assert.Equal(0, AGL4.RKSend(conn, send, W));
            var bytes = new byte[6];
            Assert.Equal(0, AGL4.ReadDataBytes(conn, 4, 0, 6, bytes, W));
            Assert.Equal(new byte[] { 0, 0, 0x11, 0x11, 0x22, 0x22 }, bytes);
            // Word offset 2 is the second word sent, so the fetch returns 0x2222.
            var fetch = new[] { new AGL4.DATA_RW40_RK { OpArea = AGL4.AREA_RK_DATA, OpAnz = 1, DBNr = 4, Offset = 2, W = new ushort[1] } };
            Assert.Equal(0, AGL4.RKFetch(conn, fetch, W));
            Assert.Equal(0x2222, fetch[0].W[0]);

            Assert.Equal(0, AGL4.Send_3964(conn, new byte[] { 7, 8 }, W));
            var raw = new byte[8];
            int len = raw.Length;
            // len goes in as the buffer size 8 and comes back as the 2 bytes received.
            Assert.Equal(0, AGL4.Recv_3964(conn, raw, ref len, W));
            Assert.Equal(2, len);
        }

        [Fact]
        public void Rfc1006DataSentComesBackOnReceive()
        {
            const int dev = 52;
            AGL4.OpenDevice(dev);
            Assert.Equal(0, AGL4.RFC1006_Connect(dev, 1, out int conn, out AGL4.Rfc1006Server info, W));
            Assert.Equal(0, AGL4.RFC1006_Send(conn, new byte[] { 0x32, 0x01, 0x00 }, W));
            var buff = new byte[32];
            int received = 0;
            Assert.Equal(0, AGL4.RFC1006_Receive(conn, ref buff, ref received, W));
            Assert.Equal(3, received);
            Assert.Equal(0x32, buff[0]);
            // After disconnect the same connection number is refused with AGL40_NOT_CONNECTED.
            Assert.Equal(0, AGL4.RFC1006_Disconnect(conn, W));
            Assert.Equal(AGL4.AGL40_NOT_CONNECTED, AGL4.RFC1006_Send(conn, new byte[1], W));
        }
    }
}
