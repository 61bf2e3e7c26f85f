using Melrelio.AGLink.Extensions;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Creates the connection objects of the library. Each object receives the results of its
    /// asynchronous jobs (Timeout &lt;= 0) through callbacks of the driver and raises their events
    /// in the SynchronizationContext of the thread that created it.
    /// </summary>
    public static class AGLinkFactory
    {
        public static IAGLink4 CreateAGLink4()
        {
            return new AGLink4Callback();
        }

        public static IAGLink4Tia CreateAGLink4Tia()
        {
            return new AGLink4TiaCallback();
        }

        public static IAGLink4Simotion CreateAGLink4Simotion()
        {
            return new AGLink4SimotionCallback();
        }

        public static IRfc1006 CreateRfc1006()
        {
            return new Rfc1006Callback();
        }

        /// <summary>
        /// Cyclic NCK reading over the given connection (which must use Timeout &lt;= 0).
        /// </summary>
        public static INCKCyclicReader CreateNCKCyclicReader(IAGLink4 aglink)
        {
            return new NCKCyclicReader(aglink);
        }
    }
}
