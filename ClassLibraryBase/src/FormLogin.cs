/*
 * Builds a borderless login dialog in code. OK closes it only when the virtual OnButtonOK accepts
 * the entry, and Cancel closes it when OnButtonCancel allows it. On load, the form fills the user
 * list from ProjectUserAccountControl.GetUserNames and preselects LoggedInAccount's name when one
 * was given. It also routes Enter and Esc in the entry boxes to the same handlers the OK and
 * Cancel buttons use. Dragging the title strip moves the form, and its opacity button shows a
 * track bar that sets Opacity from 0.2 to 1.0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>
    /// Login dialog: pick a user, type the password, OK checks it against the stored account
    /// (ProjectUserAccountControl) and sets LoggedInAccount. Borderless, with its own title bar
    /// (PanelTop) that moves the form and sets its opacity. FormChangePassword and
    /// FormCreateNewUser derive from it and add their boxes to GroupBoxItems.
    /// </summary>
    public class FormLogin : Form
    {
        /// <summary>
        /// Chains to the seeded constructor, so both paths run the same setup.
        /// </summary>
        public FormLogin()
            : this(string.Empty)
        {
        }

        public FormLogin(string Seed)
        {
            this.Seed = Seed;
            InitializeComponent();
        }

        protected GroupBox GroupBoxItems;
        protected Panel PanelTop;
        protected TrackBar TrackBarOpacity;
        protected Label LabelPassword;
        protected CheckBox CheckBoxShowPassword;
        protected ComboBox ComboBoxUserName;
        protected MaskedTextBox MaskedTextBoxPassword;
        protected VistaButton VistaButtonReset;
        protected VistaButton VistaButtonFormMover;
        protected VistaButton VistaButtonHide;
        protected VistaButton VistaButtonThreadMessage;
        protected VistaButton VistaButtonTmsg1;
        protected VistaButton VistaButtonTmsg2;
        protected VistaButton VistaButtonOpacity;
        protected VistaButton VistaButtonStayOnTop;
        protected Panel PanelBottom;
        protected VistaButton VistaButtonOK;
        protected VistaButton VistaButtonCancel;
        private Label LabelUserName;

        /// <summary>
        /// Mouse position inside the mover button at the moment of the press; each drag step is
        /// measured from it.
        /// </summary>
        private Point MoveStart;

        /// <summary>
        /// Key of the password digests (see ProjectUserAccountControl).
        /// </summary>
        public string Seed { get; private set; }

        /// <summary>
        /// Set by a successful OK. Setting it before the form is shown preselects that user on
        /// load.
        /// </summary>
        public ProjectUserAccountControl LoggedInAccount { get; set; }

        public string ErrorMessage { get; set; } = "Invalid User Name or Password";

        public string ErrorTitle { get; set; } = "Login";

        /// <summary>
        /// Virtual, so a derived form can take the name from elsewhere; OnButtonOK and OnLoad both
        /// go through this property.
        /// </summary>
        public virtual string UserName
        {
            get
            {
                return ComboBoxUserName.Text;
            }
            set
            {
                ComboBoxUserName.Text = value;
            }
        }

        public string Password
        {
            get
            {
                return MaskedTextBoxPassword.Text;
            }
        }

        public void EnabledButtonOK(bool Enabled)
        {
            VistaButtonOK.Enabled = Enabled;
        }

        /// <summary>
        /// Enter presses OK (when enabled), Esc presses Cancel.
        /// </summary>
        public void MaskedTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is consumed even while OK is disabled, so the box never acts on it itself.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                if (VistaButtonOK.Enabled)
                {
                    // Calls the click handler directly, so Enter runs the same check and close as
                    // a mouse click on OK.
                    VistaButtonOK_Click(VistaButtonOK, EventArgs.Empty);
                }
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                e.Handled = true;
                VistaButtonCancel_Click(VistaButtonCancel, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Hooks Enter/Esc on the entry boxes; runs when the form loads, after the derived
        /// form's own boxes exist.
        /// </summary>
        public virtual void EnableKeyEnterEsc()
        {
            // Removing before adding leaves exactly one handler per box, even if this runs again
            // on a second load or from an override.
            MaskedTextBoxPassword.KeyPress -= new KeyPressEventHandler(MaskedTextBox_KeyPress);
            MaskedTextBoxPassword.KeyPress += new KeyPressEventHandler(MaskedTextBox_KeyPress);

            ComboBoxUserName.KeyPress -= new KeyPressEventHandler(MaskedTextBox_KeyPress);
            ComboBoxUserName.KeyPress += new KeyPressEventHandler(MaskedTextBox_KeyPress);
        }

        /// <summary>
        /// The login check: the typed password must be the stored password of the account named
        /// UserName. On success LoggedInAccount is that account; otherwise ErrorMessage is shown.
        /// </summary>
        protected virtual bool OnButtonOK()
        {
            // Each attempt builds a fresh account. A failed attempt therefore leaves any earlier
            // LoggedInAccount untouched.
            ProjectUserAccountControl Account = new ProjectUserAccountControl(Seed);
            Account.UserName = UserName;

            if (Account.CheckPassword(Password))
            {
                LoggedInAccount = Account;
                return true;
            }

            MessageBox.Show(ErrorMessage, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // After a failure, the password is selected and focused, so the next keystrokes
            // replace it.
            MaskedTextBoxPassword.SelectAll();
            MaskedTextBoxPassword.Focus();
            return false;
        }

        /// <summary>
        /// A derived form can return false here to keep the dialog open on Cancel.
        /// </summary>
        protected virtual bool OnButtonCancel()
        {
            return true;
        }

        /// <summary>
        /// OK is enabled once a password has been typed.
        /// </summary>
        protected virtual void CurrentPasswordTextChanged()
        {
            EnabledButtonOK(!string.IsNullOrEmpty(Password));
        }

        protected override void OnLoad(EventArgs e)
        {
            // Cleared first, so loading the form again does not list the names twice.
            ComboBoxUserName.Items.Clear();
            foreach (string Name in ProjectUserAccountControl.GetUserNames())
            {
                ComboBoxUserName.Items.Add(Name);
            }
            // A form opened for the logged-in user (change password) shows that user.
            if (LoggedInAccount != null)
            {
                UserName = LoggedInAccount.UserName;
            }
            EnableKeyEnterEsc();

            // Called last, so Load handlers of users see the filled list and the hooked keys.
            base.OnLoad(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The borderless form draws no caption, so the text is copied onto the mover button.
            // Setting Text at the end of InitializeComponent, after the mover exists, fills it on
            // start.
            VistaButtonFormMover.ButtonText = Text;
            base.OnTextChanged(e);
        }

        private void VistaButtonOK_Click(object sender, EventArgs e)
        {
            if (OnButtonOK())
            {
                // DialogResult is set before Close, so ShowDialog returns OK to the caller.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void VistaButtonCancel_Click(object sender, EventArgs e)
        {
            if (OnButtonCancel())
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void MaskedTextBoxPassword_TextChanged(object sender, EventArgs e)
        {
            CurrentPasswordTextChanged();
        }

        private void MaskedTextBoxPassword_Click(object sender, EventArgs e)
        {
            MaskedTextBoxPassword.SelectAll();
        }

        private void CheckBoxShowPassword_CheckStateChanged(object sender, EventArgs e)
        {
            // When the box is checked, the password shows as plain text.
            MaskedTextBoxPassword.UseSystemPasswordChar = !CheckBoxShowPassword.Checked;
        }

        private void VistaButtonReset_Click(object sender, EventArgs e)
        {
            MaskedTextBoxPassword.Text = string.Empty;
            MaskedTextBoxPassword.Focus();
        }

        private void VistaButtonFormMover_MouseDown(object sender, MouseEventArgs e)
        {
            MoveStart = e.Location;
        }

        private void VistaButtonFormMover_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The button moves with the form, so the press offset stays fixed. For example, a
                // press at (100,10) followed by a move to (130,12) shifts the form 30 right and 2
                // down.
                Location = new Point(Location.X + e.X - MoveStart.X, Location.Y + e.Y - MoveStart.Y);
            }
        }

        private void VistaButtonHide_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void VistaButtonStayOnTop_Click(object sender, EventArgs e)
        {
            TopMost = !TopMost;
            // Down mirrors TopMost, so the button looks pressed while the form stays on top.
            VistaButtonStayOnTop.Down = TopMost;
        }

        private void VistaButtonOpacity_Click(object sender, EventArgs e)
        {
            TrackBarOpacity.Visible = !TrackBarOpacity.Visible;
            if (TrackBarOpacity.Visible)
            {
                // The track bar sits at the same spot as GroupBoxItems, which was added earlier
                // and so lies in front; BringToFront puts the bar on top.
                TrackBarOpacity.BringToFront();
            }
            VistaButtonOpacity.Down = TrackBarOpacity.Visible;
        }

        private void TrackBarOpacity_ValueChanged(object sender, EventArgs e)
        {
            // The track bar runs from 20 to 100, so Opacity ranges from 0.2 to 1.0; a value of 55
            // gives 0.55.
            Opacity = TrackBarOpacity.Value / 100.0;
        }

        /// <summary>
        /// Title strip buttons are 14 by 27, flush with the top, with square corners and kept out
        /// of the tab order; X places each one along the strip.
        /// </summary>
        private static VistaButton TitleButton(string Name, string Text, int X, bool Visible)
        {
            VistaButton Button = new VistaButton();
            Button.Name = Name;
            Button.ButtonText = Text;
            Button.ButtonTextDown = Text;
            Button.CornerRadius = 0;
            Button.Location = new Point(X, 0);
            Button.Size = new Size(14, 27);
            Button.TabStop = false;
            Button.Visible = Visible;
            return Button;
        }

        /// <summary>
        /// Anchored top-right, so the buttons keep their distance from the right edge when the form
        /// is resized. TabIndex gives the order OK, Cancel, then Reset.
        /// </summary>
        private static VistaButton DialogButton(string Name, string Text, int X, int TabIndex)
        {
            VistaButton Button = new VistaButton();
            Button.Name = Name;
            Button.ButtonText = Text;
            Button.ButtonTextDown = Text;
            Button.CornerRadius = 4;
            Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Button.Location = new Point(X, 4);
            Button.Size = new Size(80, 24);
            Button.TabIndex = TabIndex;
            return Button;
        }

        /// <summary>
        /// Layout is suspended while the controls are set up and resumed once at the end. The order
        /// of Controls.Add sets the z-order, with earlier controls in front. The track bar's
        /// ValueChanged handler is attached after its Value is set, so startup does not touch
        /// Opacity.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBoxItems = new GroupBox();
            this.LabelUserName = new Label();
            this.ComboBoxUserName = new ComboBox();
            this.LabelPassword = new Label();
            this.MaskedTextBoxPassword = new MaskedTextBox();
            this.CheckBoxShowPassword = new CheckBox();
            this.VistaButtonReset = DialogButton("VistaButtonReset", "Reset", 239, 3);
            this.PanelTop = new Panel();
            this.VistaButtonFormMover = TitleButton("VistaButtonFormMover", string.Empty, 0, true);
            this.VistaButtonHide = TitleButton("VistaButtonHide", "_", 301, false);
            this.VistaButtonThreadMessage = TitleButton("VistaButtonThreadMessage", string.Empty, 315, false);
            this.VistaButtonTmsg1 = TitleButton("VistaButtonTmsg1", string.Empty, 329, false);
            this.VistaButtonTmsg2 = TitleButton("VistaButtonTmsg2", string.Empty, 343, false);
            this.VistaButtonOpacity = TitleButton("VistaButtonOpacity", "o", 357, true);
            this.VistaButtonStayOnTop = TitleButton("VistaButtonStayOnTop", "^", 287, false);
            this.TrackBarOpacity = new TrackBar();
            this.PanelBottom = new Panel();
            this.VistaButtonOK = DialogButton("VistaButtonOK", "OK", 203, 0);
            this.VistaButtonCancel = DialogButton("VistaButtonCancel", "Cancel", 287, 1);
            this.GroupBoxItems.SuspendLayout();
            this.PanelTop.SuspendLayout();
            this.PanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarOpacity)).BeginInit();
            this.SuspendLayout();
            //
            // LabelUserName
            //
            this.LabelUserName.AutoSize = true;
            this.LabelUserName.Location = new Point(14, 18);
            this.LabelUserName.Name = "LabelUserName";
            this.LabelUserName.Text = "User Name :";
            //
            // ComboBoxUserName
            //
            this.ComboBoxUserName.Location = new Point(17, 36);
            this.ComboBoxUserName.Name = "ComboBoxUserName";
            this.ComboBoxUserName.Size = new Size(214, 22);
            this.ComboBoxUserName.TabIndex = 1;
            //
            // LabelPassword
            //
            this.LabelPassword.AutoSize = true;
            this.LabelPassword.Location = new Point(14, 61);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new Size(66, 14);
            this.LabelPassword.Text = "Password :";
            //
            // MaskedTextBoxPassword
            //
            this.MaskedTextBoxPassword.Location = new Point(17, 79);
            this.MaskedTextBoxPassword.Name = "MaskedTextBoxPassword";
            this.MaskedTextBoxPassword.Size = new Size(214, 22);
            this.MaskedTextBoxPassword.TabIndex = 2;
            this.MaskedTextBoxPassword.UseSystemPasswordChar = true;
            this.MaskedTextBoxPassword.Click += new EventHandler(this.MaskedTextBoxPassword_Click);
            this.MaskedTextBoxPassword.TextChanged += new EventHandler(this.MaskedTextBoxPassword_TextChanged);
            //
            // CheckBoxShowPassword
            //
            this.CheckBoxShowPassword.AutoSize = true;
            this.CheckBoxShowPassword.Location = new Point(17, 108);
            this.CheckBoxShowPassword.Name = "CheckBoxShowPassword";
            this.CheckBoxShowPassword.TabIndex = 4;
            this.CheckBoxShowPassword.Text = "Show Password";
            this.CheckBoxShowPassword.CheckStateChanged += new EventHandler(this.CheckBoxShowPassword_CheckStateChanged);
            //
            // VistaButtonReset
            //
            this.VistaButtonReset.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.VistaButtonReset.Location = new Point(239, 78);
            this.VistaButtonReset.Click += new EventHandler(this.VistaButtonReset_Click);
            //
            // GroupBoxItems
            //
            this.GroupBoxItems.Controls.Add(this.LabelUserName);
            this.GroupBoxItems.Controls.Add(this.ComboBoxUserName);
            this.GroupBoxItems.Controls.Add(this.LabelPassword);
            this.GroupBoxItems.Controls.Add(this.MaskedTextBoxPassword);
            this.GroupBoxItems.Controls.Add(this.CheckBoxShowPassword);
            this.GroupBoxItems.Controls.Add(this.VistaButtonReset);
            this.GroupBoxItems.Location = new Point(0, 27);
            this.GroupBoxItems.Name = "GroupBoxItems";
            this.GroupBoxItems.Size = new Size(371, 140);
            this.GroupBoxItems.TabIndex = 0;
            this.GroupBoxItems.TabStop = false;
            //
            // PanelTop
            //
            this.PanelTop.BackColor = Color.FromArgb(64, 64, 64);
            this.PanelTop.Controls.Add(this.VistaButtonFormMover);
            this.PanelTop.Controls.Add(this.VistaButtonHide);
            this.PanelTop.Controls.Add(this.VistaButtonStayOnTop);
            this.PanelTop.Controls.Add(this.VistaButtonThreadMessage);
            this.PanelTop.Controls.Add(this.VistaButtonTmsg1);
            this.PanelTop.Controls.Add(this.VistaButtonTmsg2);
            this.PanelTop.Controls.Add(this.VistaButtonOpacity);
            this.PanelTop.Location = new Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new Size(371, 27);
            //
            // VistaButtonFormMover
            //
            this.VistaButtonFormMover.ButtonTextAlign = ContentAlignment.MiddleLeft;
            this.VistaButtonFormMover.Size = new Size(315, 27);
            this.VistaButtonFormMover.MouseDown += new MouseEventHandler(this.VistaButtonFormMover_MouseDown);
            this.VistaButtonFormMover.MouseMove += new MouseEventHandler(this.VistaButtonFormMover_MouseMove);
            //
            // title bar buttons
            //
            this.VistaButtonHide.Click += new EventHandler(this.VistaButtonHide_Click);
            this.VistaButtonStayOnTop.Click += new EventHandler(this.VistaButtonStayOnTop_Click);
            this.VistaButtonOpacity.HintText = "Opacity";
            this.VistaButtonOpacity.Click += new EventHandler(this.VistaButtonOpacity_Click);
            //
            // TrackBarOpacity
            //
            this.TrackBarOpacity.AutoSize = false;
            this.TrackBarOpacity.Location = new Point(0, 27);
            this.TrackBarOpacity.Maximum = 100;
            this.TrackBarOpacity.Minimum = 20;
            this.TrackBarOpacity.Name = "TrackBarOpacity";
            this.TrackBarOpacity.Size = new Size(371, 16);
            this.TrackBarOpacity.TabStop = false;
            this.TrackBarOpacity.TickStyle = TickStyle.None;
            this.TrackBarOpacity.Value = 100;
            this.TrackBarOpacity.Visible = false;
            this.TrackBarOpacity.ValueChanged += new EventHandler(this.TrackBarOpacity_ValueChanged);
            //
            // PanelBottom
            //
            this.PanelBottom.Controls.Add(this.VistaButtonOK);
            this.PanelBottom.Controls.Add(this.VistaButtonCancel);
            this.PanelBottom.Dock = DockStyle.Bottom;
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Size = new Size(371, 32);
            //
            // VistaButtonOK, VistaButtonCancel
            //
            this.VistaButtonOK.Click += new EventHandler(this.VistaButtonOK_Click);
            this.VistaButtonCancel.Click += new EventHandler(this.VistaButtonCancel_Click);
            //
            // FormLogin
            //
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(371, 199);
            this.Controls.Add(this.GroupBoxItems);
            this.Controls.Add(this.TrackBarOpacity);
            this.Controls.Add(this.PanelTop);
            this.Controls.Add(this.PanelBottom);
            this.Font = new Font("Tahoma", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.GroupBoxItems.ResumeLayout(false);
            this.GroupBoxItems.PerformLayout();
            this.PanelTop.ResumeLayout(false);
            this.PanelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarOpacity)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
