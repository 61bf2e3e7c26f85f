/*
 * Makes a new SecondStep the current step, then initializes it with this workflow.
 */
namespace Workflow.Secondary
{
	internal class SecondaryWorkflow : WorkflowBase
	{
		protected override void RunSecondarySteps()
		{
			this.currentStep = new SecondStep();
			((StateInitializer)this.currentStep).Initialize(this);
		}
	}
}
