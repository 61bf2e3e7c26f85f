using App.Components;
using App.State;
using Hosting;
namespace App
{
	internal class AppBootstrap: AppComponentBase
	{
		protected override void OnInitialize()
		{
			// _AGL_DataReceiver must be assigned before Initialize, which receives this component.
			_AGL_DataReceiver = new ComponentState();
			((ComponentInitializer)_AGL_DataReceiver).Initialize(this);
		}
	}
}
