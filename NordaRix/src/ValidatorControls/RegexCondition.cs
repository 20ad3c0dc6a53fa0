/*
 * Checks a whole string against a regular expression pattern. Without a pattern every string
 * passes, and characters are never rejected one by one. An invalid string yields one fixed
 * resource message unless CustomError is set.
 */
namespace NordaRix.ValidatorControls
{
    using System.Collections.Specialized;
    using System.Text.RegularExpressions;

	/// <summary>
	/// Summary description for RegexCondition.
	/// </summary>
	public class RegexCondition : BaseCondition
	{
        #region Constructor

		public RegexCondition()
		{
		}
        #endregion

        /// <summary>
        /// Null means no constraint.
        /// </summary>
        private string _regexPattern;

        #region Properties

        public string RegexPattern
        {
            get { return _regexPattern; }
            set { _regexPattern = value; }
        }

		#endregion

        #region IsValid

        public override bool IsValidString(string validationString)
        {
            if (_regexPattern == null)
            {
                return true;
            }
            // Null input is matched as the empty string. IsMatch succeeds on a match anywhere in
            // the input, so pattern "\d" accepts "a1" unless it is anchored with ^ and $.
            return Regex.IsMatch(validationString ?? string.Empty, _regexPattern);
        }

        /// <summary>
        /// Character-level filtering is not done for patterns.
        /// </summary>
        public override bool IsValidChar(char validationChar)
        {
            return true;
        }
        #endregion

        #region GetError
        public override StringCollection GetErrors(string validationString)
        {
            if (CustomError != string.Empty)
            {
                return base.GetErrors(validationString);
            }

            StringCollection errors = new StringCollection();
            if (IsValidString(validationString))
            {
                return errors;
            }

            // The message takes no format arguments.
            errors.Add(Properties.Resources.MB_Condition_RegexCondition);
            return errors;
        }
        #endregion
	}
}
