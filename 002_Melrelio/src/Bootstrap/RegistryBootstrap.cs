using DCwwq9NmBqLX6qHmXZpH;
using MKByEtNXQdsjNNualLgH;
using v3CgxuNEPOXuPG6ymgmM;


namespace Bootstrap
{
    internal class RegistryBootstrap : BootstrapBase
    {
        public RegistryBootstrap()
            :
            base()
        {
        }





        /// <summary>
        /// The host field is inherited; it is initialised with this bootstrap as argument.
        /// </summary>
        protected override void InitializeComponents()
        {

            n72NQmThD6s = new ComponentHost();
            ((IComponentInitializer)n72NQmThD6s).Initialize(this);
        }
    }
}
