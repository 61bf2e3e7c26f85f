/*
 * Subclass whose only change is to use a callback-based message receiver bound to itself.
 */
namespace Melrelio.AGLink
{
    internal class AGLink4SimotionCallback : AGLink4Simotion
    {

        protected override void CreateDataReceiver()
        {
            _AGL_DataReceiver = new CallbackMessageReceiver();
            _AGL_DataReceiver.Initialize(this);
        }

    }
}
