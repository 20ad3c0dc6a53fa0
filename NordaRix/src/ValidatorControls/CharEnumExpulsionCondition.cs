/*
 * Inverts a character-class rule. The inherited flags, set through NotAllowedSymbols, list
 * forbidden symbols, and the inherited AllowedSymbols property throws.
 */
#region Using Directives
using System;
#endregion // Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Char enumeration expulsion condition.
	/// </summary>
	public class CharEnumExpulsionCondition : CharEnumCondition
	{
		public override AllowedSymbols AllowedSymbols
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}
		
		/// <summary>
		/// Not allowed char enumeration.
		/// </summary>
		public AllowedSymbols NotAllowedSymbols
		{
			get { return _allowedSymbols; }
			set{ _allowedSymbols = value; }
		}

		public override bool IsValidChar(char ch)
		{
			// With the default Any flags the base accepts everything, so this rejects every
			// character.
			return !base.IsValidChar(ch);
		}
	}
}
