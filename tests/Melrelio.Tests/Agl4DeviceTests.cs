/*
 * Checks the device-level AGL4 calls against a simulated PLC. The first test stores parameters for
 * two connection types on one device number and sends them through a parameter file and back. The
 * second test opens a device, connects to it and then disconnects. Each test uses a device number
 * that no other test here uses.
 */
using System.IO;
using Melrelio.AGLink;
using Xunit;

namespace Melrelio.Tests
{
    public class Agl4DeviceTests
    {
        [Fact]
        public void DeviceParametersRoundTripThroughDriverAndFile()
        {
            const int dev = 20;
            var tcp = new AGL4.S7tcpip();
            tcp.Conn[0].Address = "127.0.0.1";
            tcp.Conn[0].PlcNr = 2;
            Assert.Equal(0, AGL4.SetParas(dev, AGL4.TYPE_S7_TCPIP, tcp));
            var rfc = new AGL4.Rfc1006();
            rfc.Conn[0].IpAddress = "127.0.0.1";
            rfc.Conn[0].PortNr = 102;
            Assert.Equal(0, AGL4.SetParas(dev, AGL4.TYPE_RFC_1006, rfc));
            Assert.Equal(0, AGL4.SetDevType(dev, AGL4.TYPE_S7_TCPIP));

            // A Guid in the name keeps runs that happen at the same time from sharing one
            // parameter file.
            string file = Path.Combine(Path.GetTempPath(), "agl4-paras-" + System.Guid.NewGuid() + ".txt");
            Assert.Equal(0, AGL4.WriteParasToFile(dev, file));
            // Changing the address after the file is written makes the restore visible: if
            // ReadParasFromFile did not bring back the stored set, GetParas would return
            // 127.0.0.9.
            tcp.Conn[0].Address = "127.0.0.9";
            AGL4.SetParas(dev, AGL4.TYPE_S7_TCPIP, tcp);
            Assert.Equal(0, AGL4.ReadParasFromFile(dev, file));
            File.Delete(file);

            var back = new AGL4.S7tcpip();
            Assert.Equal(0, AGL4.GetParas(dev, AGL4.TYPE_S7_TCPIP, ref back));
            Assert.Equal("127.0.0.1", back.Conn[0].Address);
            Assert.Equal(2, back.Conn[0].PlcNr);
            var rfcBack = new AGL4.Rfc1006();
            Assert.Equal(0, AGL4.GetParas(dev, AGL4.TYPE_RFC_1006, ref rfcBack));
            Assert.Equal("127.0.0.1", rfcBack.Conn[0].IpAddress);
            Assert.Equal(102, rfcBack.Conn[0].PortNr);
            // The device type set last, S7 TCP/IP, must survive the file round trip, even though
            // RFC 1006 parameters were stored for the same device.
            Assert.Equal(AGL4.TYPE_S7_TCPIP, AGL4.GetDevType(dev));
        }

        [Fact]
        public void ConnectListsThePlcAndDisconnectEndsTheConnection()
        {
            const int dev = 21;
            // Dialing up before OpenDevice is refused. Connect below does the open first.
            Assert.Equal(AGL4.AGL40_DEVICE_NOT_OPEN, AGL4.DialUp(dev, Agl4TestPlc.Wait));
            int conn = Agl4TestPlc.Connect(dev, 3);
            var list = new byte[127];
            Assert.Equal(0, AGL4.GetLifeList(dev, list, Agl4TestPlc.Wait));
            // The life list has one status byte per PLC number, so index 3 is the PLC number
            // connected to above.
            Assert.Equal(AGL4.LL_ACTIVE, list[3]);
            Agl4TestPlc.Disconnect(dev, conn);
            // After the disconnect the old connection number no longer reaches the PLC, so a
            // one-byte read is refused with AGL40_NOT_CONNECTED.
            Assert.Equal(AGL4.AGL40_NOT_CONNECTED, AGL4.ReadDataBytes(conn, 1, 0, 1, new byte[1], Agl4TestPlc.Wait));
        }
    }
}
