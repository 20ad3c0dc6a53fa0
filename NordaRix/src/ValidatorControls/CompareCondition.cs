/*
 * Checks entered text against either a fixed value or the text of another validated control. The
 * comparison is done as strings or as 32-bit integers, using equal, not-equal or not-greater
 * tests. IsValidString picks the other operand and passes it to Compare. GetErrors derives the
 * same operand again, reports unparsable numbers first, then reports which comparison failed.
 * Per-character checks always pass.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;
#endregion // Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Compare condition.
	/// </summary>
	public class CompareCondition : BaseCondition
	{
		/// <summary>
		/// When set, this control's current Text replaces ValueToCompare as the right-hand operand.
		/// </summary>
		private ValidatedControl _controlToCompare;
		private string _valueToCompare = string.Empty;
		private CompareOperation _compareOperation;
		private CompareType _compareType;

		/// <summary>
		/// ValidatedControl to compare.
		/// </summary>
		public ValidatedControl ControlToCompare
		{
			get { return _controlToCompare; }
			set { _controlToCompare = value; }
		}

		/// <summary>
		/// Value to compare.
		/// </summary>
		[DefaultValue("")]
		public string ValueToCompare
		{
			get { return _valueToCompare; }
			set { _valueToCompare = value; }
		}

		/// <summary>
		/// Compare operation.
		/// </summary>
		[DefaultValue(CompareOperation.Equal)]
		public CompareOperation CompareOperation
		{
			get { return _compareOperation; }
			set { _compareOperation = value; }
		}
		
		/// <summary>
		/// Compare type.
		/// </summary>
		[DefaultValue(CompareType.String)]
		public CompareType CompareType
		{
			get { return _compareType; }
			set { _compareType = value; }
		}

		/// <summary>
		/// Empty text counts as zero, so an empty field equals "0". Other non-numeric text raises
		/// FormatException from Int32.Parse.
		/// </summary>
		private int ParseInt32(string value)
		{
			if (value == string.Empty)
			{
				return 0;
			}
			// Overflow is reported as a FormatException, so the handlers below treat it as a bad
			// number.
			try
			{
				return Int32.Parse(value);
			}
			catch (OverflowException)
			{
				throw new FormatException();
			}
		}

		/// <summary>
		/// value1 is the entered text and value2 the reference, so NotGreater means value1 &lt;=
		/// value2. String ordering uses culture-sensitive String.Compare. An unknown type or
		/// operation throws NotSupportedException.
		/// </summary>
		private bool Compare(string value1, string value2, CompareType compareType, CompareOperation compareOperation)
		{
			switch (compareType)
			{
				case CompareType.String:
					switch (compareOperation)
					{
						case CompareOperation.Equal:
							return value1 == value2;
						case CompareOperation.NotEqual:
							return value1 != value2;
						case CompareOperation.NotGreater:
							return String.Compare(value1, value2) <= 0;
						default:
							throw new NotSupportedException();
					}
				case CompareType.Int32:
					int int32Value1;
					int int32Value2;
					try
					{
						int32Value1 = ParseInt32(value1);
						int32Value2 = ParseInt32(value2);
					}
					catch (FormatException)
					{
						// A bad operand makes the check fail instead of throwing. For example,
						// "70000" against "65535" parses and then fails NotGreater, while "1e3" or
						// an overflowing number fails here.
						return false;
					}
					switch (compareOperation)
					{
						case CompareOperation.Equal:
							return int32Value1 == int32Value2;
						case CompareOperation.NotEqual:
							return int32Value1 != int32Value2;
						case CompareOperation.NotGreater:
							return int32Value1 <= int32Value2;
						default:
							throw new NotSupportedException();
					}
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Determines whether the given string is valid.
		/// </summary>
		public override bool IsValidString(string validationString)
		{
			string value1;
			if (_controlToCompare == null)
			{
				value1 = _valueToCompare;
			}
			else
			{
				value1 = _controlToCompare.Text;
			}
			// The entered text is the left operand. For example, NotGreater with ValueToCompare
			// "65535" and input "80" gives 80 <= 65535, which is true.
			return Compare(validationString, value1, _compareType, _compareOperation);
		}

		/// <summary>
		/// Determines whether the given character is valid.
		/// </summary>
		public override bool IsValidChar(char validationChar)
		{
			// char compare not supported
			return true;
		}

		public override StringCollection GetErrors(string validationString)
		{
			if (CustomError != string.Empty)
			{
				return base.GetErrors(validationString);
			}
			StringCollection errors = new StringCollection();
			// A passing value returns an empty collection before any message is built.
			if (IsValidAll(validationString))
			{
				return errors;
			}
			string value1;
			if (_controlToCompare == null)
			{
				value1 = _valueToCompare;
			}
			else
			{
				value1 = _controlToCompare.Text;
			}
			
			// The name shown in messages is the literal reference value, or the other control's
			// ValidatingName.
			string name1;
			if (_controlToCompare == null)
			{
				name1 = _valueToCompare;
			}
			else
			{
				name1 = _controlToCompare.ValidatingName;
			}
			if (_compareType == CompareType.Int32)
			{
				try
				{
					ParseInt32(validationString);
				}
				catch (FormatException)
				{
					// The literal "{0}" is passed as the argument, so the formatted message keeps
					// a {0} placeholder where the entered value is meant.
					errors.Add(String.Format(Properties.Resources.MB_Condition_CompareBadInt32Condition, "{0}"));
				}
				try
				{
					ParseInt32(value1);
				}
				catch (FormatException)
				{
					errors.Add(String.Format(Properties.Resources.MB_Condition_CompareBadInt32Condition, name1));
				}
				// Parse errors replace the comparison message. Both operands are checked first, so
				// both bad values can be reported together.
				if (errors.Count > 0)
				{
					return errors;
				}
			}
			// Reached only after a failed comparison with parsable operands, or a failed string
			// comparison. The message names the operation that failed.
			switch (_compareOperation)
			{
				case CompareOperation.Equal:
					errors.Add(String.Format(Properties.Resources.MB_Condition_CompareEqualCondition, "{0}", name1));
					break;
				case CompareOperation.NotEqual:
					errors.Add(String.Format(Properties.Resources.MB_Condition_CompareNotEqualCondition, "{0}", name1));
					break;
				case CompareOperation.NotGreater:
					errors.Add(String.Format(Properties.Resources.MB_Condition_CompareNotGreaterCondition, "{0}", name1));
					break;
				default:
					throw new NotSupportedException();
			}
			return errors;
		}
	}
}
