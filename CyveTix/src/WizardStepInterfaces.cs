namespace CyveTix
{
	/// <summary>
	/// Title and description a wizard container shows for a step.
	/// </summary>
	public interface ISOSWizardStep
	{
		string Title { get; }
		string Desc { get; }
	}

	/// <summary>
	/// Place of a step on the IxroTix progress stripe and the RTF footer shown under it.
	/// </summary>
	public interface IIxroTixWizardStep
	{
		int StepIndex { get; }
		string Footer { get; }
	}

	/// <summary>
	/// The last step of a wizard: it does the wizard's work when Finish is pressed.
	/// </summary>
	public interface IFinishStep
	{
		FinishResult FinishWizard();
	}
}
