using JLHtfqDpnpYKY1noFIW8;
using MkJrqEDaFs1mf6SAnOrh;
using nTmRgFDaahVRHW9qIeuc;

namespace Startup
{
    /// <summary>
    /// Startup service whose handler setup happens in InitializeHandlers.
    /// </summary>
    internal class ServiceStartup : IMT8jwDptaKx0KNTLplW
    {
        /// <summary>
        /// 
        /// </summary>
        protected override void InitializeHandlers()
        {
            // The handler is assigned before Initialize is called and receives this service.
            // Initialization therefore uses a fully constructed service instance.
            aTZD6H6RX9t = new Initializer();
            ((IInitializable)aTZD6H6RX9t).Initialize(this);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ServiceStartup()
        {
        }
    }
}
