/*
 * Fails any string shorter than MinLength; null counts as a zero-length string. GetErrors returns
 * no messages when valid, one formatted resource message when not, or the base-class result when
 * CustomError is set.
 */
namespace NordaRix.ValidatorControls
{
    using System.Collections.Specialized;

	/// <summary>
	/// Summary description for LengthMinCondition.
	/// </summary>
	public class LengthMinCondition : BaseCondition
	{
        #region Constructor

		public LengthMinCondition()
		{
		}
        #endregion

        /// <summary>
        /// The default of 0 accepts every string, null included.
        /// </summary>
        private int _minLength = 0;

        #region Properties

        public int MinLength
        {
            get { return _minLength; }
            set { _minLength = value; }
        }
		#endregion

        #region IsValid

        public override bool IsValidString(string validationString)
        {
            if (validationString == null)
            {
                // Null passes only when no minimum is required.
                if (_minLength == 0)
                {
                    return true;
                }
                return false;
            }
            // With MinLength 3, "ab" fails and "abc" passes.
            if (validationString.Length < _minLength)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each character passes on its own; only the whole string's length is checked.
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

            // Argument 0 keeps the {0} placeholder for the field name; argument 1 is the minimum.
            errors.Add(string.Format(Properties.Resources.MB_Condition_LengthMinCondition, "{0}", _minLength));
            return errors;
        }
        #endregion
	}
}
