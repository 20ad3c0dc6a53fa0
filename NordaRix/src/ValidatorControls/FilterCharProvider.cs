/*
 * Static helpers that keep a text box's contents within a condition. HandledKeyPress vetoes a
 * typed key. FindInsert diffs old and new text to recover what was inserted. InsertText rebuilds
 * the text, keeping only the inserted characters that pass.
 */
#region Using Directives
using System;
using System.Windows.Forms;
#endregion Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Filtered characters provider.
	/// </summary>
	internal class FilterCharProvider
	{
		private FilterCharProvider(){}

		internal static void HandledKeyPress(
			string oldText, int selectionStart, int selectionLength,
			KeyPressEventArgs e, BaseCondition condition)
		{
			if (condition == null)
			{
				return;
			}
			bool validKeyChar = condition.IsValidChar(e.KeyChar);
			// Control characters such as backspace pass even when the condition rejects them, so
			// editing keys keep working.
			if (Char.IsControl(e.KeyChar)) // special char
			{
				return;
			}
			if (!validKeyChar) // invalid char
			{
				e.Handled = true;
				return;
			}
			// Builds the text as it would be after the key replaces the selection. For example,
			// "1234" with start 1 and length 2, typing '9', gives "194".
			string validationText = oldText.Substring(0, selectionStart)
				+ e.KeyChar + oldText.Substring(selectionStart + selectionLength);
			bool validString = condition.IsValidString(validationText);
			if (!validString) // invalid string
			{
				e.Handled = true;
				return;
			}
		}

		internal static void FindInsert(string oldText, string newText,
			out int selectionStart, out int selectionLength, out string insertText)
		{
			int index1 = 0;
			for ( ; index1 < oldText.Length; index1++)
			{
				if (index1 == newText.Length
					|| oldText[index1] != newText[index1])
				{
					break;
				}
			}
			// index1 is the length of the common prefix. index2 walks back over the common suffix
			// without crossing index1 in either string. For example, "abcd" to "abXYd" gives start
			// 2, length 1 and insert "XY".
			int index2 = oldText.Length - 1;
			for ( ; index2 >= index1; index2--)
			{
				if (newText.Length - oldText.Length + index2 < index1
					|| oldText[index2] != newText[newText.Length - oldText.Length + index2])
				{
					break;
				}
			}
			selectionStart = index1;
			selectionLength = index2 - index1 + 1;
			insertText = newText.Substring(selectionStart,
				newText.Length - oldText.Length + selectionLength);
		}

		internal static string InsertText(
			string oldText, string insertText, int selectionStart, int selectionLength,
			BaseCondition condition, out bool skipChars)
		{
			skipChars = false;
			if (condition == null)
			{
				return oldText.Substring(0, selectionStart) + insertText
					+ oldText.Substring(selectionStart + selectionLength);
			}
			if (!condition.IsValidAll(oldText))
			{
				throw new ArgumentException("oldText not match condition");
			}
			string oldRight = oldText.Substring(selectionStart + selectionLength);
			System.Text.StringBuilder sb
				= new System.Text.StringBuilder(oldText.Length + insertText.Length);
			sb.Append(oldText.Substring(0, selectionStart));
			foreach (char ch in insertText)
			{
				// Each inserted character is tested alone, then within the full resulting text.
				// Rejected characters are dropped and set skipChars, and later characters are
				// still tried.
				if (!condition.IsValidChar(ch)
					|| !condition.IsValidString(sb.ToString() + ch + oldRight))
				{
					skipChars = true;
					continue;
				}
				sb.Append(ch);
			}
			sb.Append(oldRight);
			return sb.ToString();
		}
	}
}
