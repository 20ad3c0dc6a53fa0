/*
 * Adapts a pair of delegates to ICommand. Execute runs the action, and CanExecute calls the
 * predicate on every read. Owners call InvokeRefreshRequried to make bound components read it
 * again.
 */
using DorbeVex.Common;
using DorbeVex.Common.Extensions;

namespace SStorageLib.UserControls
{
	internal class DelegateCommand : ICommand
	{
		private readonly Action action;
		private readonly Func<bool> canExecute;

		public DelegateCommand(Action action, Func<bool> canExecute)
		{
			Guard.AgainstNull(action, "action");
			Guard.AgainstNull(canExecute, "canExecute");

			this.action = action;
			this.canExecute = canExecute;
		}

		public event System.EventHandler RefreshRequried;

		public void Execute()
		{
			action.Invoke();
		}

		public bool CanExecute
		{
			get { return canExecute.Invoke(); }
		}

		public void InvokeRefreshRequried(System.EventArgs e)
		{
			// Copying to a local keeps the null check and the call on the same delegate even if a
			// handler unsubscribes in between.
			System.EventHandler handler = RefreshRequried;
			if (handler != null)
				handler(this, e);
		}
	}
}
