/*
 * Makes a new FirstStep the current step, then initializes it with this workflow.
 */
namespace Workflow.Primary
{
	internal class PrimaryWorkflow : WorkflowBase
	{
		protected override void RunPrimarySteps()
		{
			this.currentStep = new FirstStep();
			((StateInitializer)this.currentStep).Initialize(this);
		}
	}
}
