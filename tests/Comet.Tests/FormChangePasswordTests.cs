/*
 * Drives the account dialogs through subclasses that reach their protected boxes, buttons and
 * handlers; OK is pressed with InvokeOnClick only while the button is enabled, as a mouse click
 * would. Every form and account object is built with TestSeed, so an account changed or created in
 * one dialog is the one the login dialog then checks. StoredDigest reads a user's Password through
 * a new account object, so a value taken before and after OK shows whether anything was written.
 * MessageBoxCloser is created before the form in each test, answers the message boxes the dialogs
 * raise and keeps their texts for comparison.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryBase;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// The account dialogs of ClassLibraryBase, driven as a user would: the form is shown, the
    /// boxes are typed into and OK is pressed. Message boxes are answered by MessageBoxCloser.
    /// </summary>
    public class FormChangePasswordTests
    {
        private const string TestSeed = "FormChangePasswordTests";
        private const string User = "comet-test-user";
        /// <summary>
        /// OpenChangePassword makes this the user's current password before each change-password
        /// test.
        /// </summary>
        private const string OldPassword = "old-secret";

        /// <summary>
        /// Gives the test a hand on the form's boxes and its OK button.
        /// </summary>
        private class ChangePasswordProbe : FormChangePassword
        {
            public ChangePasswordProbe() : base(TestSeed) { }

            public void Type(string Current, string New, string Retype)
            {
                MaskedTextBoxPassword.Text = Current;
                MaskedTextBoxNewPassword.Text = New;
                MaskedTextBoxRetypePassword.Text = Retype;
            }

            public bool OKEnabled { get { return VistaButtonOK.Enabled; } }

            public void PressOK()
            {
                // A disabled OK does nothing here, leaving DialogResult at None, which the tests
                // rely on.
                if (VistaButtonOK.Enabled)
                    InvokeOnClick(VistaButtonOK, EventArgs.Empty);
            }

            public void PressEnterInRetype()
            {
                // (char)Keys.Enter is carriage return, the KeyChar the Enter key gives, sent
                // straight to the form's handler.
                MaskedTextBox_KeyPress(MaskedTextBoxRetypePassword, new KeyPressEventArgs((char)Keys.Enter));
            }

            /// <summary>
            /// Calls the OK handler directly, past the enabled check, to see its own refusal and
            /// its result.
            /// </summary>
            public bool CallOnButtonOK() { return OnButtonOK(); }
        }

        private class CreateUserProbe : FormCreateNewUser
        {
            public CreateUserProbe() : base(TestSeed) { }

            public void Type(string Name, string Pwd, string Retype)
            {
                // The user name is set through the form's UserName property rather than through a
                // box.
                UserName = Name;
                MaskedTextBoxPassword.Text = Pwd;
                MaskedTextBoxRetypePassword.Text = Retype;
            }

            public void PressOK()
            {
                if (VistaButtonOK.Enabled)
                    InvokeOnClick(VistaButtonOK, EventArgs.Empty);
            }
        }

        private class LoginProbe : FormLogin
        {
            public LoginProbe() : base(TestSeed) { }

            public void Type(string Name, string Pwd)
            {
                // Set through Text so any name can be typed, listed or not.
                ComboBoxUserName.Text = Name;
                MaskedTextBoxPassword.Text = Pwd;
            }

            public void PressOK()
            {
                if (VistaButtonOK.Enabled)
                    InvokeOnClick(VistaButtonOK, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Answers every message box that opens while it lives and keeps its text.
        /// </summary>
        private sealed class MessageBoxCloser : IDisposable
        {
            /// <summary>
            /// Texts are kept in the order the boxes were seen.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// HashSet.Add returns false for a form already recorded, so a box still open on the
            /// next tick is not counted twice.
            /// </summary>
            private readonly HashSet<Form> Seen = new HashSet<Form>();
            /// <summary>
            /// A WinForms timer ticks on the UI thread, also inside a message box's own modal loop,
            /// which is how a box opened during PressOK is answered before PressOK returns.
            /// </summary>
            private readonly Timer Ticker = new Timer();

            public MessageBoxCloser()
            {
                Ticker.Interval = 50;
                Ticker.Tick += Tick;
                Ticker.Start();
            }

            private void Tick(object sender, EventArgs e)
            {
                // Copied first, since setting DialogResult closes the box and changes OpenForms.
                List<Form> Open = new List<Form>();
                foreach (Form F in Application.OpenForms)
                    Open.Add(F);
                foreach (Form F in Open)
                {
                    if (F.GetType().Name == "MessageBoxForm" && Seen.Add(F))
                    {
                        // The text comes from the non-public msgbox_text field when the type has
                        // one, else from the form's caption.
                        FieldInfo Field = F.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Texts.Add(Field != null ? (string)Field.GetValue(F) : F.Text);
                        F.DialogResult = DialogResult.OK;
                    }
                }
            }

            public void Dispose()
            {
                Ticker.Stop();
                Ticker.Dispose();
            }
        }

        private static string StoredDigest(string Name)
        {
            ProjectUserAccountControl Account = new ProjectUserAccountControl(TestSeed);
            Account.UserName = Name;
            return Account.Password;
        }

        /// <summary>
        /// The dialog opened for the logged-in user whose password is OldPassword.
        /// </summary>
        private static ChangePasswordProbe OpenChangePassword()
        {
            // Setting Password here stores OldPassword for User, so the dialog opens for an
            // account with a known current password.
            ProjectUserAccountControl Account = new ProjectUserAccountControl(TestSeed);
            Account.UserName = User;
            Account.Password = OldPassword;

            ChangePasswordProbe Form = new ChangePasswordProbe();
            Form.LoggedInAccount = Account;
            Form.Show();
            // DoEvents lets the form's load and show handlers run before anything is typed.
            Application.DoEvents();
            return Form;
        }

        [Fact]
        public void ChangePassword_CurrentPasswordRight_StoresNewPassword()
        {
            using (MessageBoxCloser Boxes = new MessageBoxCloser())
            using (ChangePasswordProbe Form = OpenChangePassword())
            {
                string Before = StoredDigest(User);
                Assert.Equal(User, Form.UserName);

                Form.Type(OldPassword, "new-secret", "new-secret");
                Assert.True(Form.OKEnabled);
                Form.PressOK();

                Assert.Equal(DialogResult.OK, Form.DialogResult);
                Assert.Equal(new[] { "Password Changed Successfully" }, Boxes.Texts);
                // A changed stored value shows that OK wrote the new password.
                Assert.NotEqual(Before, StoredDigest(User));

                // The login check now takes the new password and refuses the old one.
                using (LoginProbe Login = new LoginProbe())
                {
                    Login.Show();
                    Application.DoEvents();
                    Login.Type(User, OldPassword);
                    Login.PressOK();
                    // The old password no longer logs in, so the dialog stays open.
                    Assert.Equal(DialogResult.None, Login.DialogResult);
                    Login.Type(User, "new-secret");
                    Login.PressOK();
                    Assert.Equal(DialogResult.OK, Login.DialogResult);
                    Assert.Equal(User, Login.LoggedInAccount.UserName);
                }
            }
        }

        [Fact]
        public void ChangePassword_WrongCurrentPassword_IsRefused()
        {
            using (MessageBoxCloser Boxes = new MessageBoxCloser())
            using (ChangePasswordProbe Form = OpenChangePassword())
            {
                string Before = StoredDigest(User);

                Form.Type("not-the-password", "new-secret", "new-secret");
                Form.PressOK();

                Assert.Equal(DialogResult.None, Form.DialogResult);
                Assert.Equal(new[] { "Current Password Invalid" }, Boxes.Texts);
                Assert.Equal(Before, StoredDigest(User));
            }
        }

        [Fact]
        public void ChangePassword_NewAndRetypeDiffer_OKStaysOffAndNothingChanges()
        {
            using (MessageBoxCloser Boxes = new MessageBoxCloser())
            using (ChangePasswordProbe Form = OpenChangePassword())
            {
                string Before = StoredDigest(User);

                // The retype differs only in case, so matching is case-sensitive and OK stays off.
                Form.Type(OldPassword, "new-secret", "new-secreT");
                Assert.False(Form.OKEnabled);
                // Enter in the retype box does not get past the disabled OK either.
                Form.PressEnterInRetype();
                Assert.Equal(DialogResult.None, Form.DialogResult);
                Assert.Empty(Boxes.Texts);

                // Even reached directly, OK refuses the change after the current password passed.
                Assert.False(Form.CallOnButtonOK());
                Assert.Equal(new[] { "New/Retype Password Not Match or Blank" }, Boxes.Texts);
                Assert.Equal(Before, StoredDigest(User));
            }
        }

        [Fact]
        public void CreateNewUser_MatchingPasswords_CreatesAccountThatCanLogIn()
        {
            string Name = "comet-test-newuser";
            // A fresh password each run, since the account name is fixed.
            string Pwd = "pw-" + Guid.NewGuid().ToString("N");

            using (MessageBoxCloser Boxes = new MessageBoxCloser())
            using (CreateUserProbe Form = new CreateUserProbe())
            {
                Form.Show();
                Application.DoEvents();
                Form.Type(Name, Pwd, Pwd);
                Form.PressOK();

                Assert.Equal(DialogResult.OK, Form.DialogResult);
                Assert.Equal(Name, Form.LoggedInAccount.UserName);

                using (LoginProbe Login = new LoginProbe())
                {
                    Login.Show();
                    Application.DoEvents();
                    Login.Type(Name, Pwd);
                    Login.PressOK();
                    Assert.Equal(DialogResult.OK, Login.DialogResult);
                }
                // Neither creating the account nor logging in raised any message box.
                Assert.Empty(Boxes.Texts);
            }
        }
    }
}
