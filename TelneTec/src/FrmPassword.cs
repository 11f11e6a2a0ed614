/*
 * A modal password prompt: the masked box hides typed characters, and OK and Cancel carry
 * DialogResult values, so pressing either one closes the dialog with that result. On Load, the
 * label, button and title texts are replaced with localized strings. Callers read the entry
 * through Data after the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelneTec
{
    public class FrmPassword : Form
    {
        private System.ComponentModel.IContainer components;
        private MaskedTextBox MaskedTextBoxPwd;
        private Label LabelPwd;
        private Button btnOK;
        private Button btnCancel;

        public FrmPassword()
        {
            InitializeComponent();
            MaskedTextBoxPwd.Text = string.Empty;
        }

        #region GlobalizeText

        /// <summary>
        /// Each lookup passes the designer text as the fallback. The title is copied from the label
        /// afterwards, so both show the same wording.
        /// </summary>
        private void GlobalizeText()
        {
            LabelPwd.Text = UtilityFunc.GetResourceString("ENTPWD", LabelPwd.Text);
            btnOK.Text = UtilityFunc.GetResourceString("OK", btnOK.Text);
            btnCancel.Text = UtilityFunc.GetResourceString("CAN", btnCancel.Text);
            this.Text = LabelPwd.Text;
        }

        #endregion

        private void FrmPassword_Load(object sender, EventArgs e)
        {
            GlobalizeText();
        }

        public string Data
        {
            // Surrounding spaces are trimmed, so "  abc " yields "abc" and an all-space entry
            // yields an empty string.
            get { return MaskedTextBoxPwd.Text.Trim(); ; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPassword));
            this.MaskedTextBoxPwd = new MaskedTextBox();
            this.LabelPwd = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // MaskedTextBoxPwd
            // 
            this.MaskedTextBoxPwd.Location = new Point(124, 16);
            this.MaskedTextBoxPwd.Name = "MaskedTextBoxPwd";
            this.MaskedTextBoxPwd.PasswordChar = '*';
            this.MaskedTextBoxPwd.Size = new Size(143, 20);
            this.MaskedTextBoxPwd.TabIndex = 2;
            // 
            // LabelPwd
            // 
            this.LabelPwd.AutoSize = true;
            this.LabelPwd.ForeColor = Color.White;
            this.LabelPwd.Location = new Point(12, 19);
            this.LabelPwd.Name = "LabelPwd";
            this.LabelPwd.Size = new Size(106, 13);
            this.LabelPwd.TabIndex = 3;
            this.LabelPwd.Text = "Enter User Password";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOK.BackColor = Color.White;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
            this.btnOK.FlatAppearance.BorderSize = 2;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.FromArgb(74, 74, 74);
            this.btnOK.Image = (Image)resources.GetObject("btnOK.Image");
            this.btnOK.ImageAlign = ContentAlignment.MiddleRight;
            this.btnOK.Location = new Point(12, 91);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 35);
            this.btnOK.TabIndex = 41;
            this.btnOK.Text = "OK";
            this.btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
            this.btnCancel.FlatAppearance.BorderSize = 2;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.FromArgb(74, 74, 74);
            this.btnCancel.Image = (Image)resources.GetObject("btnCancel.Image");
            this.btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancel.Location = new Point(224, 91);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 35);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // FrmPassword
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(74, 74, 74);
            this.ClientSize = new Size(311, 138);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.LabelPwd);
            this.Controls.Add(this.MaskedTextBoxPwd);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPassword";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enter User Password";
            this.Load += new EventHandler(this.FrmPassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
