/*
 * Reuses the login form to collect a new account. A free-text user-name box replaces the hidden
 * user-name combo. The inherited password box and a retype box must be non-empty and equal before
 * OK is enabled. Editing the password clears the retype box, whose TextChanged handler re-checks
 * the match and updates the label and OK button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ClassLibraryBase
{
	public class FormCreateNewUser : FormLogin
	{
		public FormCreateNewUser()
			: base()
		{
			InitializeComponent();
			ComboBoxUserName.Visible = false;
		}

		public FormCreateNewUser(string Seed)
			: base(Seed)
		{
			InitializeComponent();
			ComboBoxUserName.Visible = false;
		}

		protected Label LabelIdentical;
		protected MaskedTextBox MaskedTextBoxRetypePassword;
		protected Label LabelRetypePassword;
		private MaskedTextBox MaskedTextBoxUserName;

		/// <summary>
		/// Reads and writes go to the text box instead of the hidden combo.
		/// </summary>
		public override string UserName
		{
			get
			{
				return MaskedTextBoxUserName.Text;
			}
			set
			{
				MaskedTextBoxUserName.Text = value;
			}
		}

		private void MaskedTextBoxRetypePassword_Click(object sender, EventArgs e)
		{
			MaskedTextBoxRetypePassword.SelectAll();
		}

		private string RetypePassword
		{
			get
			{
				return MaskedTextBoxRetypePassword.Text;
			}
		}

		/// <summary>
		/// True only when the inherited password box and the retype box are both non-empty and
		/// string.Compare returns 0. Later steps are skipped once one fails.
		/// </summary>
		private bool Identical
		{
			get
			{
				bool Identical = !string.IsNullOrEmpty(MaskedTextBoxPassword.Text);

				if (Identical)
					Identical = !string.IsNullOrEmpty(MaskedTextBoxRetypePassword.Text);

				if (Identical)
					Identical = (string.Compare(this.Password, RetypePassword) == 0);

				return Identical;
			}
		}

		public override void EnableKeyEnterEsc()
		{
			base.EnableKeyEnterEsc();

			MaskedTextBoxRetypePassword.KeyPress -= new KeyPressEventHandler(MaskedTextBox_KeyPress);
			MaskedTextBoxRetypePassword.KeyPress += new KeyPressEventHandler(MaskedTextBox_KeyPress);
		}

		private void MaskedTextBoxPassword_TextChanged(object sender, EventArgs e)
		{
			MaskedTextBoxRetypePassword.Text = string.Empty;
		}

		private void MaskedTextBoxRetypePassword_TextChanged(object sender, EventArgs e)
		{
			if (Identical)
			{
				this.MaskedTextBoxRetypePassword.ForeColor = MaskedTextBoxPassword.ForeColor;
				this.LabelIdentical.ForeColor = Color.Blue;
				this.LabelIdentical.Text = "Matched";
			}
			else
			{
				this.MaskedTextBoxRetypePassword.ForeColor = Color.Red;
				this.LabelIdentical.ForeColor = Color.Red;
				this.LabelIdentical.Text = "Not Matched";
			}

			// Identical is evaluated again here rather than reused from the branch above; nothing
			// changes in between, so the result matches.
			EnabledButtonOK(Identical);
		}

		private void CheckBoxShowPassword_CheckStateChanged(object sender, EventArgs e)
		{
			// Only the retype box is toggled by this handler.
			MaskedTextBoxRetypePassword.UseSystemPasswordChar = !CheckBoxShowPassword.Checked;
		}

		protected override bool OnButtonOK()
		{
			// Cleared first, so a mismatch returns false with LoggedInAccount null rather than
			// holding an earlier account.
			LoggedInAccount = null;

			if (Identical)
			{
				// The new account is built from the seed given to the constructor, then filled
				// with the typed user name and password.
				LoggedInAccount = new ProjectUserAccountControl(Seed);
				LoggedInAccount.UserName = UserName;
				LoggedInAccount.Password = Password;
				return true;
			}
			else
				return false;
		}

		private void FormCreateNewUser_Shown(object sender, EventArgs e)
		{
			EnabledButtonOK(false);
			// Focus goes to the user-name box, which has TabIndex 1.
			MaskedTextBoxUserName.Focus();
		}

		protected override void CurrentPasswordTextChanged()
		{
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

		private System.ComponentModel.IContainer components;
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.LabelIdentical = new System.Windows.Forms.Label();
            this.MaskedTextBoxRetypePassword = new System.Windows.Forms.MaskedTextBox();
            this.LabelRetypePassword = new System.Windows.Forms.Label();
            this.MaskedTextBoxUserName = new System.Windows.Forms.MaskedTextBox();
            this.GroupBoxItems.SuspendLayout();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // MaskedTextBoxPassword
            // 
            this.MaskedTextBoxPassword.TextChanged += new System.EventHandler(this.MaskedTextBoxPassword_TextChanged);
            // 
            // CheckBoxShowPassword
            // 
            this.CheckBoxShowPassword.Location = new System.Drawing.Point(17, 151);
            this.CheckBoxShowPassword.TabIndex = 4;
            this.CheckBoxShowPassword.CheckStateChanged += new System.EventHandler(this.CheckBoxShowPassword_CheckStateChanged);
            // 
            // ComboBoxUserName
            // 
            this.ComboBoxUserName.Visible = false;
            // 
            // VistaButtonReset
            // 
            this.VistaButtonReset.ButtonStyle = ClassLibraryBase.VistaButton.Style.Default;
            this.VistaButtonReset.Visible = false;
            // 
            // GroupBoxItems
            // 
            this.GroupBoxItems.Controls.Add(this.MaskedTextBoxUserName);
            this.GroupBoxItems.Controls.Add(this.LabelIdentical);
            this.GroupBoxItems.Controls.Add(this.MaskedTextBoxRetypePassword);
            this.GroupBoxItems.Controls.Add(this.LabelRetypePassword);
            this.GroupBoxItems.Location = new System.Drawing.Point(0, 27);
            this.GroupBoxItems.Size = new System.Drawing.Size(371, 180);
            this.GroupBoxItems.Controls.SetChildIndex(this.VistaButtonReset, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.CheckBoxShowPassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.ComboBoxUserName, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.LabelPassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.MaskedTextBoxPassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.LabelRetypePassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.MaskedTextBoxRetypePassword, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.LabelIdentical, 0);
            this.GroupBoxItems.Controls.SetChildIndex(this.MaskedTextBoxUserName, 0);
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
            // LabelIdentical
            // 
            this.LabelIdentical.AutoSize = true;
            this.LabelIdentical.ForeColor = System.Drawing.Color.Red;
            this.LabelIdentical.Location = new System.Drawing.Point(239, 125);
            this.LabelIdentical.Name = "LabelIdentical";
            this.LabelIdentical.Size = new System.Drawing.Size(78, 14);
            this.LabelIdentical.TabIndex = 12;
            this.LabelIdentical.Text = "Not Matched";
            // 
            // MaskedTextBoxRetypePassword
            // 
            this.MaskedTextBoxRetypePassword.ForeColor = System.Drawing.Color.Red;
            this.MaskedTextBoxRetypePassword.Location = new System.Drawing.Point(17, 122);
            this.MaskedTextBoxRetypePassword.Name = "MaskedTextBoxRetypePassword";
            this.MaskedTextBoxRetypePassword.Size = new System.Drawing.Size(214, 22);
            this.MaskedTextBoxRetypePassword.TabIndex = 3;
            this.MaskedTextBoxRetypePassword.UseSystemPasswordChar = true;
            this.MaskedTextBoxRetypePassword.Click += new System.EventHandler(this.MaskedTextBoxRetypePassword_Click);
            this.MaskedTextBoxRetypePassword.TextChanged += new System.EventHandler(this.MaskedTextBoxRetypePassword_TextChanged);
            // 
            // LabelRetypePassword
            // 
            this.LabelRetypePassword.AutoSize = true;
            this.LabelRetypePassword.Location = new System.Drawing.Point(14, 104);
            this.LabelRetypePassword.Name = "LabelRetypePassword";
            this.LabelRetypePassword.Size = new System.Drawing.Size(109, 14);
            this.LabelRetypePassword.TabIndex = 10;
            this.LabelRetypePassword.Text = "Retype Password :";
            // 
            // MaskedTextBoxUserName
            // 
            this.MaskedTextBoxUserName.Location = new System.Drawing.Point(17, 36);
            this.MaskedTextBoxUserName.Name = "MaskedTextBoxUserName";
            this.MaskedTextBoxUserName.Size = new System.Drawing.Size(214, 22);
            this.MaskedTextBoxUserName.TabIndex = 1;
            // 
            // FormCreateNewUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 239);
            this.Name = "FormCreateNewUser";
            this.Text = "Create New Account";
            this.Shown += new System.EventHandler(this.FormCreateNewUser_Shown);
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

	}
}
