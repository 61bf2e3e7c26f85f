/*
 * Makes a new SecondStep the current step, then initializes it with this object.
 */
namespace Workflow.Tertiary
{
	internal class TertiaryWorkflow : StepBase
	{
		protected override void RunTertiarySteps()
		{
			this.currentStep = new SecondStep();
			((StateInitializer)this.currentStep).Initialize(this);
		}
	}
}
