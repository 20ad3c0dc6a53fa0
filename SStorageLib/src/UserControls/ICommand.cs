/*
 * Contract for a runnable action with an enabled state and a change notification.
 */
using System;

namespace SStorageLib.UserControls
{
	public interface ICommand
	{
		void Execute();
		event EventHandler RefreshRequried;
		bool CanExecute { get; }
	}
}
