namespace Melrelio.AGLink
{
    /// <summary>
    /// The RFC1006 object whose results come through a callback receiver, as AGLink4Callback for
    /// AGLink4.
    /// </summary>
    internal class Rfc1006Callback : Rfc1006ConnectionBase
    {
        protected override void InitializeTransport()
        {
            _AGL_DataReceiver = new CallbackMessageReceiver();
            _AGL_DataReceiver.Initialize(this);
        }
    }
}
