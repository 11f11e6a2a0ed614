/*
 * Turns the login form into a change-password dialog. The inherited current-password check runs
 * first. The new password and its retyped copy must then be non-empty and equal before the
 * logged-in account's password is replaced. Editing the new password clears the retype box, and
 * that box's TextChanged handler re-evaluates the match, updates the label and enables or disables
 * OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ClassLibraryBase
{
	public class FormChangePassword : FormLogin
	{
		public FormChangePassword()
			: base()
		{
			InitializeComponent();
		}

		public FormChangePassword(string Seed)
			: base(Seed)
		{
			InitializeComponent();
		}

		protected MaskedTextBox MaskedTextBoxRetypePassword;
		protected Label LabelRetypePassword;
		protected MaskedTextBox MaskedTextBoxNewPassword;
		protected Label LabelNewPassword;
		protected Label LabelIdentical;

		public string NewPassword
		{
			get
			{
				return MaskedTextBoxNewPassword.Text;
			}
		}

		private string RetypePassword
		{
			get
			{
				return MaskedTextBoxRetypePassword.Text;
			}
		}

		/// <summary>
		/// True only when both new-password boxes are non-empty and string.Compare returns 0. Later
		/// steps are skipped once one fails, so two blank boxes give false rather than a match.
		/// </summary>
		private bool Identical
		{
			get
			{
				bool Identical = !string.IsNullOrEmpty(MaskedTextBoxNewPassword.Text);

				if (Identical)
					Identical = !string.IsNullOrEmpty(MaskedTextBoxRetypePassword.Text);

				if (Identical)
					Identical = (string.Compare(this.NewPassword, RetypePassword) == 0);

				return Identical;
			}
		}

		/// <summary>
		/// Removing each handler before adding it keeps exactly one handler per box, even when this
		/// method is called more than once.
		/// </summary>
		public override void EnableKeyEnterEsc()
		{
			base.EnableKeyEnterEsc();

			MaskedTextBoxNewPassword.KeyPress -= new KeyPressEventHandler(MaskedTextBox_KeyPress);
			MaskedTextBoxNewPassword.KeyPress += new KeyPressEventHandler(MaskedTextBox_KeyPress);

			MaskedTextBoxRetypePassword.KeyPress -= new KeyPressEventHandler(MaskedTextBox_KeyPress);
			MaskedTextBoxRetypePassword.KeyPress += new KeyPressEventHandler(MaskedTextBox_KeyPress);
		}

		private void MaskedTextBoxNewPassword_Click(object sender, EventArgs e)
		{
			MaskedTextBoxNewPassword.SelectAll();
		}

		private void MaskedTextBoxRetypePassword_Click(object sender, EventArgs e)
		{
			MaskedTextBoxRetypePassword.SelectAll();
		}

		private void MaskedTextBoxNewPassword_TextChanged(object sender, EventArgs e)
		{
			// Clearing the retype box raises its TextChanged, so any edit here resets the label to
			// Not Matched and disables OK until the password is retyped.
			MaskedTextBoxRetypePassword.Text = string.Empty;
		}

		private void MaskedTextBoxRetypePassword_TextChanged(object sender, EventArgs e)
		{
			if (Identical)
			{
				this.MaskedTextBoxRetypePassword.ForeColor = MaskedTextBoxNewPassword.ForeColor;
				this.LabelIdentical.ForeColor = Color.Blue;
				this.LabelIdentical.Text = "Matched";
				EnabledButtonOK(true);
			}
			else
			{
				this.MaskedTextBoxRetypePassword.ForeColor = Color.Red;
				this.LabelIdentical.ForeColor = Color.Red;
				this.LabelIdentical.Text = "Not Matched";
				EnabledButtonOK(false);
			}
		}

		private void CheckBoxShowPassword_CheckStateChanged(object sender, EventArgs e)
		{
			MaskedTextBoxNewPassword.UseSystemPasswordChar = !CheckBoxShowPassword.Checked;
			MaskedTextBoxRetypePassword.UseSystemPasswordChar = !CheckBoxShowPassword.Checked;
		}

		protected override bool OnButtonOK()
		{
			// These are set before the base check runs, so that check sees the change-password
			// wording.
			ErrorMessage = "Current Password Invalid";
			ErrorTitle = "Change Password";

			// The account password changes only when the base check returns true and the new boxes
			// match. A mismatch after a passing check shows a notice and returns false.
			if (base.OnButtonOK())
			{
				if (Identical)
				{
					LoggedInAccount.Password = NewPassword;

					MessageBox.Show("Password Changed Successfully", "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Information);

					return true;
				}
				else
				{
					MessageBox.Show("New/Retype Password Not Match or Blank", "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			return false;
		}

		protected override bool OnButtonCancel()
		{
			// The notice is shown before deferring to the base, whatever the base then returns.
			MessageBox.Show("Password Not Changed", "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Information);

			return base.OnButtonCancel();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void FormChangePassword_Shown(object sender, EventArgs e)
		{
			// OK starts disabled because both new-password boxes start empty, so Identical is
			// false.
			EnabledButtonOK(false);
		}

		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.MaskedTextBoxNewPassword = new System.Windows.Forms.MaskedTextBox();
            this.LabelNewPassword = new System.Windows.Forms.Label();
            this.MaskedTextBoxRetypePassword = new System.Windows.Forms.MaskedTextBox();
            this.LabelRetypePassword = new System.Windows.Forms.Label();
            this.LabelIdentical = new System.Windows.Forms.Label();
            this.GroupBoxItems.SuspendLayout();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelPassword
            // 
            this.LabelPassword.Size = new System.Drawing.Size(111, 14);
            this.LabelPassword.Text = "Current Password :";
            // 
            // CheckBoxShowPassword
            // 
            this.CheckBoxShowPassword.Location = new System.Drawing.Point(17, 194);
            this.CheckBoxShowPassword.TabIndex = 5;
            this.CheckBoxShowPassword.CheckStateChanged += new System.EventHandler(this.CheckBoxShowPassword_CheckStateChanged);
            // 
            // ComboBoxUserName
            // 
            this.ComboBoxUserName.BackColor = System.Drawing.SystemColors.Control;
            this.ComboBoxUserName.Enabled = false;
            // 
            // VistaButtonReset
            // 
            this.VistaButtonReset.ButtonStyle = ClassLibraryBase.VistaButton.Style.Default;
            this.VistaButtonReset.Visible = false;
            // 
            // GroupBoxItems
            // 
            this.GroupBoxItems.Controls.Add(this.LabelIdentical);
            this.GroupBoxItems.Controls.Add(this.MaskedTextBoxRetypePassword);
            this.GroupBoxItems.Controls.Add(this.LabelRetypePassword);
            this.GroupBoxItems.Controls.Add(this.MaskedTextBoxNewPassword);
            this.GroupBoxItems.Controls.Add(this.LabelNewPassword);
            this.GroupBoxItems.Location = new System.Drawing.Point(0, 27);
            this.GroupBoxItems.Size = new System.Drawing.Size(371, 227);
            this.GroupBoxItems.Controls.SetChildIndex(this.VistaButtonReset, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.ComboBoxUserName, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.LabelPassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.MaskedTextBoxPassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.CheckBoxShowPassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.LabelNewPassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.MaskedTextBoxNewPassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.LabelRetypePassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.MaskedTextBoxRetypePassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.LabelIdentical, 0);
            // 
            // PanelTop
            // 
            this.PanelTop.Size = new System.Drawing.Size(371, 27);
            // 
            // VistaButtonFormMover
            // 
            this.VistaButtonFormMover.ButtonStyle = ClassLibraryBase.VistaButton.Style.Default;
            this.VistaButtonFormMover.Size = new System.Drawing.Size(315, 27);
            // 
            // VistaButtonHide
            // 
            this.VistaButtonHide.ButtonStyle = ClassLibraryBase.VistaButton.Style.Default;
            this.VistaButtonHide.Location = new System.Drawing.Point(254, 0);
            // 
            // VistaButtonThreadMessage
            // 
            this.VistaButtonThreadMessage.ButtonStyle = ClassLibraryBase.VistaButton.Style.Default;
            // 
            // VistaButtonTmsg1
            // 
            this.VistaButtonTmsg1.ButtonStyle = ClassLibraryBase.VistaButton.Style.Default;
            this.VistaButtonTmsg1.Location = new System.Drawing.Point(329, 0);
            // 
            // VistaButtonTmsg2
            // 
            this.VistaButtonTmsg2.ButtonStyle = ClassLibraryBase.VistaButton.Style.Default;
            this.VistaButtonTmsg2.Location = new System.Drawing.Point(343, 0);
            // 
            // VistaButtonOpacity
            // 
            this.VistaButtonOpacity.ButtonStyle = ClassLibraryBase.VistaButton.Style.Default;
            this.VistaButtonOpacity.Location = new System.Drawing.Point(357, 0);
            // 
            // TrackBarOpacity
            // 
            this.TrackBarOpacity.Size = new System.Drawing.Size(371, 16);
            // 
            // VistaButtonStayOnTop
            // 
            this.VistaButtonStayOnTop.ButtonStyle = ClassLibraryBase.VistaButton.Style.Default;
            this.VistaButtonStayOnTop.Location = new System.Drawing.Point(254, 0);
            // 
            // MaskedTextBoxNewPassword
            // 
            this.MaskedTextBoxNewPassword.Location = new System.Drawing.Point(17, 122);
            this.MaskedTextBoxNewPassword.Name = "MaskedTextBoxNewPassword";
            this.MaskedTextBoxNewPassword.Size = new System.Drawing.Size(214, 22);
            this.MaskedTextBoxNewPassword.TabIndex = 3;
            this.MaskedTextBoxNewPassword.UseSystemPasswordChar = true;
            this.MaskedTextBoxNewPassword.Click += new System.EventHandler(this.MaskedTextBoxNewPassword_Click);
            this.MaskedTextBoxNewPassword.TextChanged += new System.EventHandler(this.MaskedTextBoxNewPassword_TextChanged);
            // 
            // LabelNewPassword
            // 
            this.LabelNewPassword.AutoSize = true;
            this.LabelNewPassword.Location = new System.Drawing.Point(14, 104);
            this.LabelNewPassword.Name = "LabelNewPassword";
            this.LabelNewPassword.Size = new System.Drawing.Size(95, 14);
            this.LabelNewPassword.TabIndex = 5;
            this.LabelNewPassword.Text = "New Password :";
            // 
            // MaskedTextBoxRetypePassword
            // 
            this.MaskedTextBoxRetypePassword.ForeColor = System.Drawing.Color.Red;
            this.MaskedTextBoxRetypePassword.Location = new System.Drawing.Point(17, 165);
            this.MaskedTextBoxRetypePassword.Name = "MaskedTextBoxRetypePassword";
            this.MaskedTextBoxRetypePassword.Size = new System.Drawing.Size(214, 22);
            this.MaskedTextBoxRetypePassword.TabIndex = 4;
            this.MaskedTextBoxRetypePassword.UseSystemPasswordChar = true;
            this.MaskedTextBoxRetypePassword.Click += new System.EventHandler(this.MaskedTextBoxRetypePassword_Click);
            this.MaskedTextBoxRetypePassword.TextChanged += new System.EventHandler(this.MaskedTextBoxRetypePassword_TextChanged);
            // 
            // LabelRetypePassword
            // 
            this.LabelRetypePassword.AutoSize = true;
            this.LabelRetypePassword.Location = new System.Drawing.Point(14, 148);
            this.LabelRetypePassword.Name = "LabelRetypePassword";
            this.LabelRetypePassword.Size = new System.Drawing.Size(109, 14);
            this.LabelRetypePassword.TabIndex = 7;
            this.LabelRetypePassword.Text = "Retype Password :";
            // 
            // LabelIdentical
            // 
            this.LabelIdentical.AutoSize = true;
            this.LabelIdentical.ForeColor = System.Drawing.Color.Red;
            this.LabelIdentical.Location = new System.Drawing.Point(239, 168);
            this.LabelIdentical.Name = "LabelIdentical";
            this.LabelIdentical.Size = new System.Drawing.Size(78, 14);
            this.LabelIdentical.TabIndex = 9;
            this.LabelIdentical.Text = "Not Matched";
            // 
            // FormChangePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 286);
            this.Name = "FormChangePassword";
            this.Text = "Change Password";
            this.Shown += new System.EventHandler(this.FormChangePassword_Shown);
            this.Controls.SetChildIndex(this.PanelTop, 0);
            this.Controls.SetChildIndex(this.TrackBarOpacity, 0);
            this.Controls.SetChildIndex(this.GroupBoxItems, 0);
            this.GroupBoxItems.ResumeLayout(false);
            this.GroupBoxItems.PerformLayout();
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarOpacity)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion
		/// <summary>
		/// Overrides the base hook with no action, so edits to the current-password box trigger
		/// nothing in this form.
		/// </summary>
		protected override void CurrentPasswordTextChanged()
		{
		}

	}
}
