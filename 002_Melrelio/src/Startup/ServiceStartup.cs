/*
 * Handler setup creates an Initializer, stores it in the inherited _AGL_DataReceiver field, then
 * initializes it with this instance.
 */
using JLHtfqDpnpYKY1noFIW8;
using MkJrqEDaFs1mf6SAnOrh;
using nTmRgFDaahVRHW9qIeuc;

namespace Startup
{
    internal class ServiceStartup : IMT8jwDptaKx0KNTLplW
    {
        /// <summary>
        /// 
        /// </summary>
        protected override void InitializeHandlers()
        {
            // Assigned first, so the field is set even if Initialize throws.
            _AGL_DataReceiver = new Initializer();
            ((IInitializable)_AGL_DataReceiver).Initialize(this);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ServiceStartup()
        {
        }
    }
}
