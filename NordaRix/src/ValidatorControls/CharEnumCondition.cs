#region Using Directives
using System;
using System.Collections.Specialized;
using System.Text;
#endregion // Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Allowed char enumeration condition.
	/// </summary>
	public class CharEnumCondition : BaseCondition
	{
		protected AllowedSymbols _allowedSymbols = AllowedSymbols.Any;
		private string _customChars = string.Empty;

		/// <summary>
		/// Allowed char enumeration.
		/// </summary>
		public virtual AllowedSymbols AllowedSymbols
		{
			get { return _allowedSymbols; }
			set{ _allowedSymbols = value; }
		}
		
		/// <summary>
		/// Custom characters.
		/// </summary>
		public string CustomChars
		{
			get { return _customChars; }
			set { _customChars = value; }
		}

		/// <summary>
		/// Determines, whether specified CHARACTER is an English language
		/// lowercase or uppercase latin letter.
		/// </summary>
		private bool IsEnLetter(char ch)
		{
			return ('a' <= ch && ch <= 'z') || ('A' <= ch && ch <= 'Z');
		}

		/// <summary>
		/// Determines whether the given character is valid.
		/// </summary>
		public override bool IsValidChar(char ch)
		{
			// Any short-circuits every other flag, so CustomChars is ignored while it is set.
			if (_allowedSymbols == AllowedSymbols.Any)
			{
				return true;
			}

			// really, any
			bool letter = Char.IsLetter(ch);
			// Letters accepts any Unicode letter, including the English letters that EnLetters
			// also covers.
			if (letter && (_allowedSymbols & AllowedSymbols.Letters) ==  AllowedSymbols.Letters)
			{
				return true;
			}

			// English language, lowercase or uppercase latin
			bool isEnLetter = Char.IsLetter(ch) && IsEnLetter(ch);
			if (isEnLetter && (_allowedSymbols & AllowedSymbols.EnLetters) ==  AllowedSymbols.EnLetters)
			{
				return true;
			}

			// Only letters outside a-z and A-Z count here, so NoEnLetters rejects digits and
			// punctuation.
			bool noEnLetters = Char.IsLetter(ch) && !IsEnLetter(ch);
			if (noEnLetters && (_allowedSymbols & AllowedSymbols.NoEnLetters) ==  AllowedSymbols.NoEnLetters)
			{
				return true;
			}

			bool digit = Char.IsDigit(ch);
			if (digit && (_allowedSymbols & AllowedSymbols.Digits) ==  AllowedSymbols.Digits)
			{
				return true;
			}

			// An empty CustomChars matches nothing, so the Custom flag then allows no extra
			// character.
			bool custom = _customChars.IndexOfAny(new char[]{ch}) != -1;
			if (custom && (_allowedSymbols & AllowedSymbols.Custom) ==  AllowedSymbols.Custom)
			{
				return true;	
			}

			// Other is true for any character that is neither a letter nor a digit.
			bool other = !letter && !digit;
			if (other && (_allowedSymbols & AllowedSymbols.Other) ==  AllowedSymbols.Other)
			{
				return true;	
			}

			return false;
		}

		/// <summary>
		/// Determines whether the given string is valid.
		/// </summary>
		public override bool IsValidString(string validationString)
		{
			// Only characters are restricted; every whole string passes.
			return true;
		}

		/// <summary>
		/// Gets errors for specified validation string.
		/// </summary>
		public override StringCollection GetErrors(string validationString)
		{
			// A non-empty CustomError replaces the per-character messages entirely.
			if (CustomError != string.Empty)
			{
				return base.GetErrors(validationString);
			}

			StringCollection errors = new StringCollection();
			StringBuilder chars = new StringBuilder(validationString.Length);
			bool blanks = false;
			// Each invalid non-blank character is listed once, in first-seen order; blanks are
			// only flagged, not listed.
			foreach (char ch in validationString)
			{
				if (!IsValidChar(ch))
				{
					if (Char.IsWhiteSpace(ch))
					{
						blanks = true;
					}
					else
					{
						bool found = false;
						for (int i = 0; i < chars.Length; i++)
						{
							if (chars[i] == ch)
							{
								found = true;
								break;
							}
						}
						if (!found)
						{
							chars.Append(ch);
						}
					}
				}
			}
			// With no invalid characters and no blanks, the list stays empty.
			if (chars.Length == 0 && blanks != false)
			{
				errors.Add(Properties.Resources.MB_Condition_CharEnumCondition_Blanks);
			}
			else if (chars.Length != 0 && blanks != false)
			{
				// "{0}" is passed through as an argument so the placeholder survives for a later
				// format with the field name.
				errors.Add(String.Format(Properties.Resources.MB_Condition_CharEnumCondition_BlanksAndNotBlanks, "{0}", chars));
			}
			else if (chars.Length != 0 && blanks == false)
			{
				errors.Add(String.Format(Properties.Resources.MB_Condition_CharEnumCondition_NotBlanks, "{0}", chars));
			}
			return errors;
		}
	}
}
