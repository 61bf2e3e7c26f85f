/*
 * Overrides InitializeComponents to create _AGL_DataReceiver, then initializes it with this object
 * through a cast to UbOhN3IYzBqNCkEnnqOH.
 */
namespace App.Components
{
    internal class ComponentInitializer : nmXc6hIp54qUn0BtgLGS.ORbVQeIp0CLdeqixEcFH
    {
        protected override void InitializeComponents()
        {
            _AGL_DataReceiver = new An3TbNI3eRHkSH5eXH08.HF4vf0I3IaXFD3RcwJcB();
            ((Rn3bTGI3M1kTHVfvbjwt.UbOhN3IYzBqNCkEnnqOH) _AGL_DataReceiver).Initialize(this);
        }
    }
}
