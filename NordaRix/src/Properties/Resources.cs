/*
 * Looks up message strings by key in the resources named NordaRix.Properties.Resources inside this
 * assembly. Each string property asks the one shared ResourceManager for its own key in Culture,
 * so setting Culture once changes every later lookup.
 */
using System;
using System.Globalization;
using System.Resources;

namespace NordaRix.Properties
{
	/// <summary>
	/// Messages of the validator conditions; {0} is the field name, {1} the characters, the limit
	/// or the other field.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Created on the first read of ResourceManager and reused for all later lookups.
		/// </summary>
		private static ResourceManager resourceMan;
		/// <summary>
		/// Stays null until set; GetString then uses the calling thread's current UI culture.
		/// </summary>
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("NordaRix.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			// Only lookups made after this assignment use the new culture; strings already read
			// keep their text.
			set { resourceCulture = value; }
		}

		/// <summary>
		/// Each property returns the string stored under its own key, or null when the resources
		/// lack that key.
		/// </summary>
		internal static string MB_Condition_CharEnumCondition_Blanks
		{
			get { return ResourceManager.GetString("MB_Condition_CharEnumCondition_Blanks", resourceCulture); }
		}

		internal static string MB_Condition_CharEnumCondition_BlanksAndNotBlanks
		{
			get { return ResourceManager.GetString("MB_Condition_CharEnumCondition_BlanksAndNotBlanks", resourceCulture); }
		}

		internal static string MB_Condition_CharEnumCondition_NotBlanks
		{
			get { return ResourceManager.GetString("MB_Condition_CharEnumCondition_NotBlanks", resourceCulture); }
		}

		internal static string MB_Condition_CompareBadInt32Condition
		{
			get { return ResourceManager.GetString("MB_Condition_CompareBadInt32Condition", resourceCulture); }
		}

		internal static string MB_Condition_CompareEqualCondition
		{
			get { return ResourceManager.GetString("MB_Condition_CompareEqualCondition", resourceCulture); }
		}

		internal static string MB_Condition_CompareNotEqualCondition
		{
			get { return ResourceManager.GetString("MB_Condition_CompareNotEqualCondition", resourceCulture); }
		}

		internal static string MB_Condition_CompareNotGreaterCondition
		{
			get { return ResourceManager.GetString("MB_Condition_CompareNotGreaterCondition", resourceCulture); }
		}

		internal static string MB_Condition_ConfirmPasswordValidateCondition
		{
			get { return ResourceManager.GetString("MB_Condition_ConfirmPasswordValidateCondition", resourceCulture); }
		}

		internal static string MB_Condition_LengthMaxCondition
		{
			get { return ResourceManager.GetString("MB_Condition_LengthMaxCondition", resourceCulture); }
		}

		internal static string MB_Condition_LengthMinCondition
		{
			get { return ResourceManager.GetString("MB_Condition_LengthMinCondition", resourceCulture); }
		}

		/// <summary>
		/// MultipleEmailValidateCondition also uses this message when the list holds no address at
		/// all.
		/// </summary>
		internal static string MB_Condition_RegexCondition
		{
			get { return ResourceManager.GetString("MB_Condition_RegexCondition", resourceCulture); }
		}
	}
}
