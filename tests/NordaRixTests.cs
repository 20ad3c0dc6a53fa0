using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NordaRix;
using NordaRix.ValidatorControls;
using NordaRix.ValidatorControls.ConcreteConditions;
using Xunit;

namespace Tests
{
	public class NordaRixTests
	{
		private static BaseCondition MakeCondition(string name)
		{
			if (name == "ConfirmPasswordValidate")
			{
				// Linked to a password field, as the account forms bind it.
				ValidatedTextBox password = new ValidatedTextBox();
				password.Text = "secret1";
				ConfirmPasswordValidateCondition confirm = new ConfirmPasswordValidateCondition();
				confirm.ControlToCompare = password;
				return confirm;
			}
			Type type = typeof(PortValidateCondition).Assembly.GetType(
				"NordaRix.ValidatorControls.ConcreteConditions." + name + "Condition", true);
			return (BaseCondition)Activator.CreateInstance(type);
		}

		/// <summary>
		/// Each rule the screens use: whether the text passes and, when not, every message the
		/// composite collects from its failing members ("" = valid).
		/// </summary>
		[Theory]
		[InlineData("PasswordValidate", "abc12", "")]
		[InlineData("PasswordValidate", "abc", "{0} must be at least 5 characters long.")]
		[InlineData("PasswordValidate", "a b~", "{0} must be at least 5 characters long.|{0} must not contain blanks or the characters ~.")]
		[InlineData("PasswordValidate", "abcdefghijklmnopqrstu", "{0} must be at most 20 characters long.")]
		[InlineData("LoginValidate", "a@b.c", "")]
		[InlineData("LoginValidate", "a", "{0} must be at least 2 characters long.")]
		[InlineData("LoginValidate", "a b", "{0} must not contain blanks.")]
		[InlineData("PortValidate", "", "")]
		[InlineData("PortValidate", "65535", "")]
		[InlineData("PortValidate", "70000", "{0} must not be greater than 65535.")]
		[InlineData("PortValidate", "80a", "{0} must be a whole number.")]
		[InlineData("ConfirmPasswordValidate", "secret1", "")]
		[InlineData("ConfirmPasswordValidate", "secret2", "{0} does not match the password.")]
		[InlineData("DigitInput", "12345678", "{0} must be at most 7 characters long.")]
		[InlineData("FilenameValidate", "a:b", "{0} must not contain the characters :.")]
		[InlineData("MultipleEmailValidate", "a@b.com; c.d@e-f.org,g@h.net;", "")]
		[InlineData("MultipleEmailValidate", "a@b.com;c@d", "{0} has a wrong format.")]
		[InlineData("MultipleEmailValidate", " ; ", "{0} has a wrong format.")]
		[InlineData("MultipleEmailValidate", "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa@b.com", "{0} must be at most 50 characters long.")]
		[InlineData("ProxyServerValidate", "proxy.example.com", "")]
		[InlineData("ProxyServerValidate", "10.0.0.1:8080", "")]
		[InlineData("ProxyServerValidate", "proxy:70000", "{0} has a wrong format.")]
		[InlineData("ProxyServerValidate", "http://proxy", "{0} must not contain the characters /.|{0} has a wrong format.")]
		public void ConditionsAcceptAndExplain(string condition, string text, string errors)
		{
			BaseCondition cond = MakeCondition(condition);
			bool valid = cond.IsValidAll(text);
			// The fields ask for the messages only when the text fails.
			Assert.Equal(errors, valid ? "" : string.Join("|",
				System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<string>(cond.GetErrors(text)))));
			Assert.Equal(errors == "", valid);
		}

		/// <summary>
		/// A footer given before its box has a handle, as the wizards give theirs, is wrapped at the
		/// box's width once shown, with no error, also after another box has laid out the same font.
		/// </summary>
		[Fact]
		public void RichTextGivenBeforeTheHandleIsWrappedAtTheWidthOfTheBox()
		{
			List<Exception> errors = new List<Exception>();
			ThreadExceptionEventHandler record = delegate(object sender, ThreadExceptionEventArgs e) { errors.Add(e.Exception); };
			Application.ThreadException += record;
			try
			{
				using (Form form = new Form())
				{
					InfoBox plain = new InfoBox();
					plain.Text = "AVATAR Wave To";
					InfoBox footer = new InfoBox();
					footer.AllowBold = true;
					footer.Size = new Size(450, 80);
					footer.Rtf = @"{\rtf1 \b Step 3 of 4:\b0  choose your connection speed and e-mail reports.}";
					form.Size = new Size(600, 300);
					form.Controls.Add(plain);
					form.Controls.Add(footer);
					form.Show();
					RichTextBox text = (RichTextBox)footer.Controls.Find("_rtfControl", false)[0];
					Assert.Empty(errors);
					Assert.Equal(0, text.GetLineFromCharIndex(text.TextLength - 1));
				}
			}
			finally
			{
				Application.ThreadException -= record;
			}
		}

		/// <summary>
		/// OK on the network settings with a port that its digit filter refuses (as a paste leaves
		/// it under Mono; the port has no validating condition) and a proxy with a blank: the
		/// dialog stays, and the summary's message box lists both fields in tab order.
		/// </summary>
		[Fact]
		public void NetworkSettingsRefuseInvalidFieldsAndListThemInTabOrder()
		{
			SStorageLib.fmNetworkSettings form = new SStorageLib.fmNetworkSettings();
			object page = SStorageTests.Field<object>(form, "ucNetworkSettings");
			SStorageTests.Field<CheckBox>(page, "chkEnable").Checked = true;
			Button ok = (Button)form.AcceptButton;

			string boxText = null;
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
			closer.Interval = 200;
			closer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open != form)
					{
						FieldInfo field = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						boxText = field != null ? (string)field.GetValue(open) : open.Text;
						open.Close();
						return;
					}
				}
			};
			form.Shown += delegate
			{
				SStorageTests.Field<Control>(page, "txtPort").Text = "12a3";
				SStorageTests.Field<Control>(page, "txtProxy").Text = "proxy host";
				closer.Start();
				ok.PerformClick();
				closer.Stop();
				form.Close();
			};
			// Never hangs: whatever is still open after 20 s is closed.
			System.Threading.Timer watchdog = new System.Threading.Timer(delegate
			{
				form.BeginInvoke((MethodInvoker)delegate
				{
					for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
						Application.OpenForms[i].Close();
				});
			}, null, 20000, Timeout.Infinite);
			Application.Run(form);
			watchdog.Dispose();

			Assert.NotEqual(DialogResult.OK, form.DialogResult);
			Assert.Equal("Port must not contain the characters a." + Environment.NewLine
				+ "Proxy address must not contain blanks." + Environment.NewLine
				+ "Proxy address has a wrong format." + Environment.NewLine, boxText);
		}
	}
}
