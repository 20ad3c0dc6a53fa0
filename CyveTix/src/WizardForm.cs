using System;
using System.Collections;
using System.Windows.Forms;

namespace CyveTix
{
	/// <summary>
	/// Form that hosts a wizard container. A container that moves through its own steps (the online
	/// backup) is only shown; with Steps the form moves through them: LoadValues when a step is
	/// entered by Next, AllowNext before it is left, and on the last step Finish calls the step's
	/// FinishWizard (IFinishStep). The form closes on the container's Finish and keeps its result.
	/// </summary>
	public class WizardForm : Form
	{
		/// <summary>
		/// The container the form works with. Derived forms that add their container themselves
		/// set this field; its events are hooked when the form loads.
		/// </summary>
		public BaseWizardContainer _wizardContainer;

		private BaseWizardStepCollection _steps = new BaseWizardStepCollection();
		private FinishResult _finishResult = FinishResult.Cancel;
		private int _currentStep = -1;
		private ArrayList _hookedContainers = new ArrayList();

		public WizardForm()
		{
			// The containers draw their own title bar with close and minimize buttons.
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
		}

		public virtual string TitleText
		{
			get { return Text; }
			set { Text = value; }
		}

		public BaseWizardContainer WizardContainer
		{
			get { return _wizardContainer; }
			set
			{
				if (_wizardContainer != null)
					Controls.Remove(_wizardContainer);

				_wizardContainer = value;
				_wizardContainer.Dock = DockStyle.Fill;
				Controls.Add(_wizardContainer);
				HookContainer(_wizardContainer);
			}
		}

		public BaseWizardStepCollection Steps
		{
			get { return _steps; }
		}

		/// <summary>
		/// Cancel until the container finishes the wizard.
		/// </summary>
		public FinishResult FinishResult
		{
			get { return _finishResult; }
			set { _finishResult = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (_wizardContainer == null)
				return;

			HookContainer(_wizardContainer);

			if (_steps.Count > 0)
				EnterStep(0);
		}

		private void HookContainer(BaseWizardContainer container)
		{
			if (_hookedContainers.Contains(container))
				return;

			_hookedContainers.Add(container);
			container.ClickNext += new EventHandler(WizardContainer_ClickNext);
			container.ClickBack += new EventHandler(WizardContainer_ClickBack);
			container.Finish += new FinishWizardEventHandler(WizardContainer_Finish);
		}

		/// <summary>
		/// Shows the step and loads its values; a step that cannot load them sends the wizard back
		/// to the step it came from.
		/// </summary>
		private void EnterStep(int index)
		{
			int previousStep = _currentStep;

			ShowStep(index);

			if (!_steps[index].LoadValues() && previousStep >= 0)
				ShowStep(previousStep);
		}

		private void ShowStep(int index)
		{
			_currentStep = index;
			_wizardContainer.SetStep(_steps[index]);
			_wizardContainer.SetFinishText(index == _steps.Count - 1);
			_wizardContainer.BackButton.Visible = index != 0;
		}

		private void WizardContainer_ClickNext(object sender, EventArgs e)
		{
			// Without steps the container moves through its own steps.
			if (_currentStep < 0)
				return;

			BaseWizardStep step = _steps[_currentStep];
			if (!step.AllowNext())
				return;

			if (_currentStep < _steps.Count - 1)
			{
				EnterStep(_currentStep + 1);
				return;
			}

			IFinishStep finishStep = step as IFinishStep;
			FinishResult = finishStep != null ? finishStep.FinishWizard() : FinishResult.Finish;
			Close();
		}

		private void WizardContainer_ClickBack(object sender, EventArgs e)
		{
			// The values of the step gone back to stay as they were left.
			if (_currentStep > 0)
				ShowStep(_currentStep - 1);
		}

		private void WizardContainer_Finish(object sender, FinishWizardEventArgs args)
		{
			FinishResult = args.Result;
			Close();
		}
	}
}
