using App.Components;
using App.State;
using Hosting;
namespace App
{
	internal class AppBootstrap: AppComponentBase
	{
		protected override void OnInitialize()
		{
			// State must be assigned before Initialize, which receives this component.
			State = new ComponentState();
			((ComponentInitializer)State).Initialize(this);
		}
	}
}
