/*
 * Fails any string longer than MaxLength; null and every single character pass. GetErrors returns
 * no messages for a valid string, otherwise one formatted resource message, or defers to the base
 * class when CustomError is set.
 */
namespace NordaRix.ValidatorControls
{
    using System.Collections.Specialized;

	/// <summary>
	/// Summary description for LengthMaxCondition.
	/// </summary>
	public class LengthMaxCondition : BaseCondition
	{
        #region Constructor

		public LengthMaxCondition()
		{
		}
        #endregion

        /// <summary>
        /// Default limit of 256 characters.
        /// </summary>
        private int _maxLength = 256;

        #region Properties

        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }
		#endregion

        #region IsValid

        public override bool IsValidString(string validationString)
        {
            if (validationString == null)
            {
                return true;
            }
            // The bound is inclusive: with MaxLength 3, "abc" passes and "abcd" fails.
            if (validationString.Length > _maxLength)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Length cannot be judged from one character, so every character is accepted.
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

            // Passing "{0}" as argument 0 keeps a {0} placeholder in the message for the caller to
            // fill with the field name; argument 1 is the limit.
            errors.Add(string.Format(Properties.Resources.MB_Condition_LengthMaxCondition, "{0}", _maxLength));
            return errors;
        }
        #endregion
	}
}
