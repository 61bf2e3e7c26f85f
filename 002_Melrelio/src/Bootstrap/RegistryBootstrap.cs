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

            _AGL_DataReceiver = new ComponentHost();
            ((IComponentInitializer)_AGL_DataReceiver).Initialize(this);
        }
    }
}
