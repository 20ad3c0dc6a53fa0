/*
 * Shared option enums and the contracts for controls that validate themselves or filter typed
 * characters under a condition.
 */
using System;
using System.Windows.Forms;

namespace NordaRix.ValidatorControls
{
	[Flags]
	public enum AllowedSymbols
	{
		EnLetters = 1,
		NoEnLetters = 2,
		Letters = EnLetters | NoEnLetters,
		Digits = 4,
		Custom = 8,
		Other = 16,
		/// <summary>
		/// Any is 1+2+4+8+16, so it holds every flag above.
		/// </summary>
		Any = 31
	}

	public enum CompareOperation{Equal, NotEqual, NotGreater}
	public enum CompareType {String, Int32}


	public interface IValidated
	{
		string GetError();
		bool IsValid { get; }
		void ShowError();
		void HideError();
	}

	public interface IFiltered
	{
		BaseCondition Condition { get; set; }
		Control Control { get; }
		event EventHandler LossChar;
	}
}
