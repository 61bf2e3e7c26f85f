/*
 * Checks the global AGL4 calls, which need no open device: the version, the device limit, a
 * function query, activation and the serial number.
 */
using Melrelio.AGLink;
using Xunit;

namespace Melrelio.Tests
{
    public class Agl4GlobalTests
    {
        [Fact]
        public void StartAndGlobalInfoReachTheDriver()
        {
            AGL4.GetVersion(out int major, out int minor);
            Assert.Equal(4, major);
            Assert.Equal(AGL4.MAX_DEVICES, AGL4.GetMaxDevices());
            Assert.Equal(1, AGL4.HasFunc(0, 2, AGL4.HAS_FUNC_READ_OPSTATE));
            AGL4.Activate("any key");
            Assert.Equal(0, AGL4.GetSerialNumber());
        }
    }
}
