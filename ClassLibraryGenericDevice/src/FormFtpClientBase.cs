/*
 * A WinForms base window for an FTP client. It has a top bar with a message label and a
 * stay-on-top toggle, an opacity slider, and a tab whose two-column table holds the server,
 * account, folder, file and transfer-mode fields. SetUpFtp fills the fields from a
 * NetWorkNodeInfo. Closing the window queues a Close step on FtpCtrlInfo, and derived windows can
 * override IsCancelWindowClose to keep the window open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ClassLibraryBase;
using ClassLibraryFTP;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// FTP client window: the server, account, folder and file fields on the first tab, a title
    /// message bar with a stay-on-top button, and an opacity slider. The session itself is
    /// FtpCtrlInfo; derived windows add their own tabs and jobs.
    /// </summary>
    public class FormFtpClientBase : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The FTP session of this window.
        /// </summary>
        protected FtpJobQueueControl FtpCtrlInfo = new FtpJobQueueControl();

        protected System.Windows.Forms.Panel PanelTop;
        protected System.Windows.Forms.Label LabelTitleMessage;
        protected VistaButton VistaButtonStayOnTop;
        protected System.Windows.Forms.TrackBar TrackBarOpacity;
        protected System.Windows.Forms.TabControl TabControlSystem;
        protected System.Windows.Forms.TabPage TabPageFtpClient;
        protected System.Windows.Forms.TableLayoutPanel TableLayoutPanelFtp;
        protected System.Windows.Forms.MaskedTextBox MaskedTextBoxFtpServer;
        protected System.Windows.Forms.NumericUpDown NumericUpDownIpPort;
        protected System.Windows.Forms.MaskedTextBox MaskedTextBoxFtpUserName;
        protected System.Windows.Forms.MaskedTextBox MaskedTextBoxFtpPassword;
        protected System.Windows.Forms.MaskedTextBox MaskedTextBoxFtpServerDirectory;
        protected System.Windows.Forms.MaskedTextBox MaskedTextBoxServerFileName;
        protected System.Windows.Forms.MaskedTextBox MaskedTextBoxLocalFileName;
        protected System.Windows.Forms.RadioButton RadioButtonActive;
        protected System.Windows.Forms.RadioButton RadioButtonPassive;
        /// <summary>
        /// No Click handler is attached to this button in this class.
        /// </summary>
        protected VistaButton VistaButtonTmsg2;

        /// <summary>
        /// Constructor
        /// </summary>
        public FormFtpClientBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text shown in the bar at the top of the window (the queue's progress).
        /// </summary>
        public string TitleMessage
        {
            get { return LabelTitleMessage.Text; }
            set { LabelTitleMessage.Text = value; }
        }

        /// <summary>
        /// Puts a server's address, port and account into the fields.
        /// </summary>
        public virtual void SetUpFtp(NetWorkNodeInfo ServerInfoCtrl)
        {
            // NumericUpDown throws when the port lies outside 0 to 65535, the range set in
            // InitializeComponent.
            MaskedTextBoxFtpServer.Text = ServerInfoCtrl.NetWorkInfo.IpAddress;
            NumericUpDownIpPort.Value = ServerInfoCtrl.NetWorkInfo.IpPort;
            MaskedTextBoxFtpUserName.Text = ServerInfoCtrl.NetWorkInfo.UserName;
            MaskedTextBoxFtpPassword.Text = ServerInfoCtrl.NetWorkInfo.PassWord;
        }

        /// <summary>
        /// Asked when the window is closing; true keeps it open. Here the session is closed and
        /// the window may close.
        /// </summary>
        protected virtual bool IsCancelWindowClose()
        {
            // The Close step is only queued, not waited for; it runs on the session's background
            // thread while the window goes on closing.
            FtpCtrlInfo.AddQueue(FtpJobType.Close);
            return false;
        }

        private void FormFtpClientBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a derived override can return true here and cancel the close.
            if (IsCancelWindowClose())
                e.Cancel = true;
        }

        private void VistaButtonStayOnTop_Click(object sender, EventArgs e)
        {
            // Each click switches TopMost between on and off.
            TopMost = !TopMost;
        }

        private void TrackBarOpacity_Scroll(object sender, EventArgs e)
        {
            // The slider runs from 20 to 100, so Opacity goes from 0.2 to 1.0; for example, 55
            // gives 0.55.
            Opacity = TrackBarOpacity.Value / 100.0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The table has two columns, so each call fills one row: the caption on the right edge of
        /// the 140-pixel column and the field filling the rest. Call order sets row order.
        /// </summary>
        private void AddField(string Caption, Control Field)
        {
            Label LabelCaption = new Label();
            LabelCaption.Text = Caption;
            LabelCaption.Dock = DockStyle.Fill;
            LabelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            Field.Dock = DockStyle.Fill;
            this.TableLayoutPanelFtp.Controls.Add(LabelCaption);
            this.TableLayoutPanelFtp.Controls.Add(Field);
        }

        /// <summary>
        /// Both radio buttons sit in the same table, so checking one clears the other; Passive
        /// starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelTop = new System.Windows.Forms.Panel();
            this.LabelTitleMessage = new System.Windows.Forms.Label();
            this.VistaButtonStayOnTop = new ClassLibraryBase.VistaButton();
            this.TrackBarOpacity = new System.Windows.Forms.TrackBar();
            this.TabControlSystem = new System.Windows.Forms.TabControl();
            this.TabPageFtpClient = new System.Windows.Forms.TabPage();
            this.TableLayoutPanelFtp = new System.Windows.Forms.TableLayoutPanel();
            this.MaskedTextBoxFtpServer = new System.Windows.Forms.MaskedTextBox();
            this.NumericUpDownIpPort = new System.Windows.Forms.NumericUpDown();
            this.MaskedTextBoxFtpUserName = new System.Windows.Forms.MaskedTextBox();
            this.MaskedTextBoxFtpPassword = new System.Windows.Forms.MaskedTextBox();
            this.MaskedTextBoxFtpServerDirectory = new System.Windows.Forms.MaskedTextBox();
            this.MaskedTextBoxServerFileName = new System.Windows.Forms.MaskedTextBox();
            this.MaskedTextBoxLocalFileName = new System.Windows.Forms.MaskedTextBox();
            this.RadioButtonActive = new System.Windows.Forms.RadioButton();
            this.RadioButtonPassive = new System.Windows.Forms.RadioButton();
            this.VistaButtonTmsg2 = new ClassLibraryBase.VistaButton();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarOpacity)).BeginInit();
            this.TabControlSystem.SuspendLayout();
            this.TabPageFtpClient.SuspendLayout();
            this.TableLayoutPanelFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownIpPort)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.LabelTitleMessage);
            this.PanelTop.Controls.Add(this.VistaButtonStayOnTop);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(672, 28);
            // 
            // LabelTitleMessage
            // 
            this.LabelTitleMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelTitleMessage.Name = "LabelTitleMessage";
            this.LabelTitleMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VistaButtonStayOnTop
            // 
            this.VistaButtonStayOnTop.ButtonText = "Stay On Top";
            this.VistaButtonStayOnTop.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonStayOnTop.Name = "VistaButtonStayOnTop";
            this.VistaButtonStayOnTop.Size = new System.Drawing.Size(100, 28);
            this.VistaButtonStayOnTop.Click += new System.EventHandler(this.VistaButtonStayOnTop_Click);
            // 
            // TrackBarOpacity
            // 
            this.TrackBarOpacity.AutoSize = false;
            this.TrackBarOpacity.Dock = System.Windows.Forms.DockStyle.Top;
            this.TrackBarOpacity.Minimum = 20;
            this.TrackBarOpacity.Maximum = 100;
            this.TrackBarOpacity.Value = 100;
            this.TrackBarOpacity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrackBarOpacity.Name = "TrackBarOpacity";
            this.TrackBarOpacity.Size = new System.Drawing.Size(672, 14);
            this.TrackBarOpacity.Scroll += new System.EventHandler(this.TrackBarOpacity_Scroll);
            // 
            // TabControlSystem
            // 
            this.TabControlSystem.Controls.Add(this.TabPageFtpClient);
            this.TabControlSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlSystem.Name = "TabControlSystem";
            this.TabControlSystem.SelectedIndex = 0;
            // 
            // TabPageFtpClient
            // 
            this.TabPageFtpClient.Controls.Add(this.TableLayoutPanelFtp);
            this.TabPageFtpClient.Name = "TabPageFtpClient";
            this.TabPageFtpClient.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageFtpClient.Text = "Ftp Client";
            this.TabPageFtpClient.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanelFtp
            // 
            this.TableLayoutPanelFtp.ColumnCount = 2;
            this.TableLayoutPanelFtp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.TableLayoutPanelFtp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelFtp.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanelFtp.AutoSize = true;
            this.TableLayoutPanelFtp.Name = "TableLayoutPanelFtp";
            AddField("Ftp Server", this.MaskedTextBoxFtpServer);
            AddField("Port", this.NumericUpDownIpPort);
            AddField("User Name", this.MaskedTextBoxFtpUserName);
            AddField("Password", this.MaskedTextBoxFtpPassword);
            AddField("Server Directory", this.MaskedTextBoxFtpServerDirectory);
            AddField("Server File Name", this.MaskedTextBoxServerFileName);
            AddField("Local File Name", this.MaskedTextBoxLocalFileName);
            AddField("Active Mode", this.RadioButtonActive);
            AddField("Passive Mode", this.RadioButtonPassive);
            AddField("", this.VistaButtonTmsg2);
            // 
            // NumericUpDownIpPort
            // 
            this.NumericUpDownIpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.NumericUpDownIpPort.Value = new decimal(new int[] { 21, 0, 0, 0 });
            this.NumericUpDownIpPort.Name = "NumericUpDownIpPort";
            // 
            // MaskedTextBoxFtpPassword
            // 
            this.MaskedTextBoxFtpPassword.PasswordChar = '*';
            // 
            // RadioButtonPassive
            // 
            this.RadioButtonPassive.Checked = true;
            // 
            // VistaButtonTmsg2
            // 
            this.VistaButtonTmsg2.ButtonText = "Send Folder";
            this.VistaButtonTmsg2.Name = "VistaButtonTmsg2";
            this.VistaButtonTmsg2.Size = new System.Drawing.Size(120, 30);
            // 
            // FormFtpClientBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 516);
            this.Controls.Add(this.TabControlSystem);
            this.Controls.Add(this.TrackBarOpacity);
            this.Controls.Add(this.PanelTop);
            this.Name = "FormFtpClientBase";
            this.Text = "FtpClient";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFtpClientBase_FormClosing);
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarOpacity)).EndInit();
            this.TabControlSystem.ResumeLayout(false);
            this.TabPageFtpClient.ResumeLayout(false);
            this.TabPageFtpClient.PerformLayout();
            this.TableLayoutPanelFtp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownIpPort)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
