/*
 * Helpers that take a device through the order of AGL4 calls a connection needs: open, dial up,
 * init adapter, connect. Disconnect goes back down in reverse order.
 */
using Melrelio.AGLink;
using Xunit;

namespace Melrelio.Tests
{
    /// <summary>Connects to a simulated PLC of the driver stand-in, as a caller of AGL4 does.</summary>
    internal static class Agl4TestPlc
    {
        /// <summary>
        /// The wait value passed to every AGL4 call here and in the tests that share it.
        /// </summary>
        public const int Wait = 1000;

        /// <summary>
        /// Each step is asserted to return 0, so any failure fails the calling test. The PLC number
        /// defaults to 2.
        /// </summary>
        public static int Connect(int devNr, int plcNr = 2)
        {
            Assert.Equal(0, AGL4.OpenDevice(devNr));
            Assert.Equal(0, AGL4.DialUp(devNr, Wait));
            Assert.Equal(0, AGL4.InitAdapter(devNr, Wait));
            Assert.Equal(0, AGL4.PLCConnect(devNr, plcNr, out int connNr, Wait));
            return connNr;
        }

        public static void Disconnect(int devNr, int connNr)
        {
            Assert.Equal(0, AGL4.PLCDisconnect(connNr, Wait));
            // Only the disconnect is checked; the results of the later steps are ignored.
            AGL4.ExitAdapter(devNr, Wait);
            AGL4.HangUp(devNr, Wait);
            AGL4.CloseDevice(devNr);
        }
    }
}
