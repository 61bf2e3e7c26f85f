/*
 * Two AGLink4 subclasses differ only in the receiver they create, callback-based or
 * native-message, and each initializes that receiver with the instance itself.
 */
using Microsoft.Win32.SafeHandles;
using Melrelio.AGLink.AGL4_Class;

namespace Melrelio.AGLink
{
    class AGLink4Callback : AGLink4
    {
        protected override void CreateDataReceiver()
        {
            _AGL_DataReceiver = new CallbackMessageReceiver();
            _AGL_DataReceiver.Initialize(this);
        }
    }

    class AGLink4Message : AGLink4
    {
        protected override void CreateDataReceiver()
        {
            _AGL_DataReceiver = new NativeMessageReceiver();
            _AGL_DataReceiver.Initialize(this);
        }
    }
}
