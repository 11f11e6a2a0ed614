namespace TelneTec {
  partial class CometAbout {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose (bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent () {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (CometAbout));
      this.PanelLeft = new System.Windows.Forms.Panel ();
      this.panel2 = new System.Windows.Forms.Panel ();
      this.buttonSales = new System.Windows.Forms.Button ();
      this.LabelName = new System.Windows.Forms.Label ();
      this.LabelVersion = new System.Windows.Forms.Label ();
      this.PanelWebSite = new System.Windows.Forms.Panel ();
      this.ButtonWebSite = new System.Windows.Forms.Button ();
      this.PanelOpenSettings = new System.Windows.Forms.Panel ();
      this.ButtonOpenSettings = new System.Windows.Forms.Button ();
      this.PanelLogFolder = new System.Windows.Forms.Panel ();
      this.ButtonLogFolder = new System.Windows.Forms.Button ();
      this.LabelCopyright = new System.Windows.Forms.Label ();
      this.PictureBoxCompanyName = new System.Windows.Forms.PictureBox ();
      this.PanelLogo = new System.Windows.Forms.Panel ();
      this.PictureBoxLogo = new System.Windows.Forms.PictureBox ();
      this.PanelTitle = new System.Windows.Forms.Panel ();
      this.PictureBoxTitle = new System.Windows.Forms.PictureBox ();
      this.ButtonClose = new System.Windows.Forms.Button ();
      this.PanelAboutOutter = new System.Windows.Forms.Panel ();
      this.PanelAboutInner = new System.Windows.Forms.Panel ();
      this.panel1 = new System.Windows.Forms.Panel ();
      this.buttonService = new System.Windows.Forms.Button ();
      this.LabelAbout = new System.Windows.Forms.Label ();
      this.PanelSpacer1 = new System.Windows.Forms.Panel ();
      this.PanelRegisterOutter = new System.Windows.Forms.Panel ();
      this.PanelRegisterInner = new System.Windows.Forms.Panel ();
      this.ButtonSubmit = new System.Windows.Forms.Button ();
      this.PanelSpacer2 = new System.Windows.Forms.Panel ();
      this.TextBoxCompanyPhone = new System.Windows.Forms.TextBox ();
      this.LabelPhoneNumber = new System.Windows.Forms.Label ();
      this.TextBoxCompanyEmail = new System.Windows.Forms.TextBox ();
      this.LabelEmailAddress = new System.Windows.Forms.Label ();
      this.TextBoxCompanyName = new System.Windows.Forms.TextBox ();
      this.LabelCompanyName = new System.Windows.Forms.Label ();
      this.LabelRegisterComet = new System.Windows.Forms.Label ();
      this.LabelThankYou = new System.Windows.Forms.Label ();
      this.PanelLeft.SuspendLayout ();
      this.panel2.SuspendLayout ();
      this.PanelWebSite.SuspendLayout ();
      this.PanelOpenSettings.SuspendLayout ();
      this.PanelLogFolder.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (this.PictureBoxCompanyName)).BeginInit ();
      this.PanelLogo.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (this.PictureBoxLogo)).BeginInit ();
      this.PanelTitle.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (this.PictureBoxTitle)).BeginInit ();
      this.PanelAboutOutter.SuspendLayout ();
      this.PanelAboutInner.SuspendLayout ();
      this.panel1.SuspendLayout ();
      this.PanelRegisterOutter.SuspendLayout ();
      this.PanelRegisterInner.SuspendLayout ();
      this.SuspendLayout ();
      // 
      // PanelLeft
      // 
      this.PanelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelLeft.Controls.Add (this.panel2);
      this.PanelLeft.Controls.Add (this.LabelName);
      this.PanelLeft.Controls.Add (this.LabelVersion);
      this.PanelLeft.Controls.Add (this.PanelWebSite);
      this.PanelLeft.Controls.Add (this.PanelOpenSettings);
      this.PanelLeft.Controls.Add (this.PanelLogFolder);
      this.PanelLeft.Controls.Add (this.LabelCopyright);
      this.PanelLeft.Controls.Add (this.PictureBoxCompanyName);
      this.PanelLeft.Controls.Add (this.PanelLogo);
      this.PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.PanelLeft.Location = new System.Drawing.Point (0, 0);
      this.PanelLeft.Name = "PanelLeft";
      this.PanelLeft.Size = new System.Drawing.Size (187, 473);
      this.PanelLeft.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.Controls.Add (this.buttonSales);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point (0, 371);
      this.panel2.Name = "panel2";
      this.panel2.Padding = new System.Windows.Forms.Padding (10, 5, 10, 5);
      this.panel2.Size = new System.Drawing.Size (185, 55);
      this.panel2.TabIndex = 8;
      // 
      // buttonSales
      // 
      this.buttonSales.BackColor = System.Drawing.Color.Maroon;
      this.buttonSales.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonSales.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buttonSales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonSales.Font = new System.Drawing.Font ("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.buttonSales.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.buttonSales.Location = new System.Drawing.Point (10, 5);
      this.buttonSales.Name = "buttonSales";
      this.buttonSales.Size = new System.Drawing.Size (165, 45);
      this.buttonSales.TabIndex = 11;
      this.buttonSales.Text = "Contact Sales";
      this.buttonSales.UseVisualStyleBackColor = false;
      this.buttonSales.Click += new System.EventHandler (this.buttonSales_Click);
      // 
      // LabelName
      // 
      this.LabelName.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.LabelName.Font = new System.Drawing.Font ("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.LabelName.ForeColor = System.Drawing.Color.White;
      this.LabelName.Location = new System.Drawing.Point (0, 425);
      this.LabelName.Name = "LabelName";
      this.LabelName.Size = new System.Drawing.Size (185, 23);
      this.LabelName.TabIndex = 7;
      this.LabelName.Text = "Comet";
      this.LabelName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // LabelVersion
      // 
      this.LabelVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.LabelVersion.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.LabelVersion.ForeColor = System.Drawing.Color.White;
      this.LabelVersion.Location = new System.Drawing.Point (0, 448);
      this.LabelVersion.Name = "LabelVersion";
      this.LabelVersion.Size = new System.Drawing.Size (185, 23);
      this.LabelVersion.TabIndex = 6;
      this.LabelVersion.Text = "Version";
      this.LabelVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // PanelWebSite
      // 
      this.PanelWebSite.Controls.Add (this.ButtonWebSite);
      this.PanelWebSite.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelWebSite.Location = new System.Drawing.Point (0, 316);
      this.PanelWebSite.Name = "PanelWebSite";
      this.PanelWebSite.Padding = new System.Windows.Forms.Padding (10, 5, 10, 5);
      this.PanelWebSite.Size = new System.Drawing.Size (185, 55);
      this.PanelWebSite.TabIndex = 5;
      // 
      // ButtonWebSite
      // 
      this.ButtonWebSite.BackColor = System.Drawing.Color.Maroon;
      this.ButtonWebSite.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ButtonWebSite.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ButtonWebSite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonWebSite.Font = new System.Drawing.Font ("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.ButtonWebSite.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.ButtonWebSite.Location = new System.Drawing.Point (10, 5);
      this.ButtonWebSite.Name = "ButtonWebSite";
      this.ButtonWebSite.Size = new System.Drawing.Size (165, 45);
      this.ButtonWebSite.TabIndex = 11;
      this.ButtonWebSite.Text = "Website";
      this.ButtonWebSite.UseVisualStyleBackColor = false;
      this.ButtonWebSite.Click += new System.EventHandler (this.ButtonWebSite_Click);
      // 
      // PanelOpenSettings
      // 
      this.PanelOpenSettings.Controls.Add (this.ButtonOpenSettings);
      this.PanelOpenSettings.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelOpenSettings.Location = new System.Drawing.Point (0, 261);
      this.PanelOpenSettings.Name = "PanelOpenSettings";
      this.PanelOpenSettings.Padding = new System.Windows.Forms.Padding (10, 5, 10, 5);
      this.PanelOpenSettings.Size = new System.Drawing.Size (185, 55);
      this.PanelOpenSettings.TabIndex = 4;
      // 
      // ButtonOpenSettings
      // 
      this.ButtonOpenSettings.BackColor = System.Drawing.Color.Maroon;
      this.ButtonOpenSettings.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ButtonOpenSettings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ButtonOpenSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonOpenSettings.Font = new System.Drawing.Font ("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.ButtonOpenSettings.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.ButtonOpenSettings.Location = new System.Drawing.Point (10, 5);
      this.ButtonOpenSettings.Name = "ButtonOpenSettings";
      this.ButtonOpenSettings.Size = new System.Drawing.Size (165, 45);
      this.ButtonOpenSettings.TabIndex = 11;
      this.ButtonOpenSettings.Text = "Open Settings Folder";
      this.ButtonOpenSettings.UseVisualStyleBackColor = false;
      this.ButtonOpenSettings.Click += new System.EventHandler (this.ButtonOpenSettings_Click);
      // 
      // PanelLogFolder
      // 
      this.PanelLogFolder.Controls.Add (this.ButtonLogFolder);
      this.PanelLogFolder.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelLogFolder.Location = new System.Drawing.Point (0, 206);
      this.PanelLogFolder.Name = "PanelLogFolder";
      this.PanelLogFolder.Padding = new System.Windows.Forms.Padding (10, 5, 10, 5);
      this.PanelLogFolder.Size = new System.Drawing.Size (185, 55);
      this.PanelLogFolder.TabIndex = 3;
      // 
      // ButtonLogFolder
      // 
      this.ButtonLogFolder.BackColor = System.Drawing.Color.Maroon;
      this.ButtonLogFolder.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ButtonLogFolder.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ButtonLogFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonLogFolder.Font = new System.Drawing.Font ("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.ButtonLogFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.ButtonLogFolder.Location = new System.Drawing.Point (10, 5);
      this.ButtonLogFolder.Name = "ButtonLogFolder";
      this.ButtonLogFolder.Size = new System.Drawing.Size (165, 45);
      this.ButtonLogFolder.TabIndex = 11;
      this.ButtonLogFolder.Text = "Open Log Folder";
      this.ButtonLogFolder.UseVisualStyleBackColor = false;
      this.ButtonLogFolder.Click += new System.EventHandler (this.ButtonLogFolder_Click);
      // 
      // LabelCopyright
      // 
      this.LabelCopyright.Dock = System.Windows.Forms.DockStyle.Top;
      this.LabelCopyright.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.LabelCopyright.ForeColor = System.Drawing.Color.White;
      this.LabelCopyright.Location = new System.Drawing.Point (0, 183);
      this.LabelCopyright.Name = "LabelCopyright";
      this.LabelCopyright.Size = new System.Drawing.Size (185, 23);
      this.LabelCopyright.TabIndex = 2;
      this.LabelCopyright.Text = "Copyright";
      this.LabelCopyright.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // PictureBoxCompanyName
      // 
      this.PictureBoxCompanyName.Dock = System.Windows.Forms.DockStyle.Top;
      this.PictureBoxCompanyName.Image = ((System.Drawing.Image) (resources.GetObject ("PictureBoxCompanyName.Image")));
      this.PictureBoxCompanyName.Location = new System.Drawing.Point (0, 150);
      this.PictureBoxCompanyName.Name = "PictureBoxCompanyName";
      this.PictureBoxCompanyName.Size = new System.Drawing.Size (185, 33);
      this.PictureBoxCompanyName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.PictureBoxCompanyName.TabIndex = 1;
      this.PictureBoxCompanyName.TabStop = false;
      // 
      // PanelLogo
      // 
      this.PanelLogo.Controls.Add (this.PictureBoxLogo);
      this.PanelLogo.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelLogo.Location = new System.Drawing.Point (0, 0);
      this.PanelLogo.Name = "PanelLogo";
      this.PanelLogo.Padding = new System.Windows.Forms.Padding (15, 15, 15, 5);
      this.PanelLogo.Size = new System.Drawing.Size (185, 150);
      this.PanelLogo.TabIndex = 0;
      // 
      // PictureBoxLogo
      // 
      this.PictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PictureBoxLogo.Image = ((System.Drawing.Image) (resources.GetObject ("PictureBoxLogo.Image")));
      this.PictureBoxLogo.Location = new System.Drawing.Point (15, 15);
      this.PictureBoxLogo.Name = "PictureBoxLogo";
      this.PictureBoxLogo.Size = new System.Drawing.Size (155, 130);
      this.PictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.PictureBoxLogo.TabIndex = 0;
      this.PictureBoxLogo.TabStop = false;
      // 
      // PanelTitle
      // 
      this.PanelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelTitle.Controls.Add (this.PictureBoxTitle);
      this.PanelTitle.Controls.Add (this.ButtonClose);
      this.PanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelTitle.Location = new System.Drawing.Point (187, 0);
      this.PanelTitle.Name = "PanelTitle";
      this.PanelTitle.Size = new System.Drawing.Size (413, 34);
      this.PanelTitle.TabIndex = 1;
      // 
      // PictureBoxTitle
      // 
      this.PictureBoxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PictureBoxTitle.Image = ((System.Drawing.Image) (resources.GetObject ("PictureBoxTitle.Image")));
      this.PictureBoxTitle.Location = new System.Drawing.Point (0, 0);
      this.PictureBoxTitle.Name = "PictureBoxTitle";
      this.PictureBoxTitle.Size = new System.Drawing.Size (379, 32);
      this.PictureBoxTitle.TabIndex = 1;
      this.PictureBoxTitle.TabStop = false;
      this.PictureBoxTitle.MouseDown += new System.Windows.Forms.MouseEventHandler (this.PictureBoxTitle_MouseDown);
      // 
      // ButtonClose
      // 
      this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
      this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
      this.ButtonClose.FlatAppearance.BorderSize = 0;
      this.ButtonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.ButtonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonClose.Image = ((System.Drawing.Image) (resources.GetObject ("ButtonClose.Image")));
      this.ButtonClose.Location = new System.Drawing.Point (379, 0);
      this.ButtonClose.Name = "ButtonClose";
      this.ButtonClose.Size = new System.Drawing.Size (32, 32);
      this.ButtonClose.TabIndex = 0;
      this.ButtonClose.UseVisualStyleBackColor = false;
      this.ButtonClose.Click += new System.EventHandler (this.ButtonClose_Click);
      this.ButtonClose.MouseEnter += new System.EventHandler (this.ButtonClose_MouseEnter);
      this.ButtonClose.MouseLeave += new System.EventHandler (this.ButtonClose_MouseLeave);
      // 
      // PanelAboutOutter
      // 
      this.PanelAboutOutter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelAboutOutter.Controls.Add (this.PanelAboutInner);
      this.PanelAboutOutter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelAboutOutter.Location = new System.Drawing.Point (187, 34);
      this.PanelAboutOutter.Name = "PanelAboutOutter";
      this.PanelAboutOutter.Padding = new System.Windows.Forms.Padding (5);
      this.PanelAboutOutter.Size = new System.Drawing.Size (413, 439);
      this.PanelAboutOutter.TabIndex = 2;
      // 
      // PanelAboutInner
      // 
      this.PanelAboutInner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelAboutInner.Controls.Add (this.panel1);
      this.PanelAboutInner.Controls.Add (this.LabelAbout);
      this.PanelAboutInner.Controls.Add (this.PanelSpacer1);
      this.PanelAboutInner.Controls.Add (this.PanelRegisterOutter);
      this.PanelAboutInner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelAboutInner.Location = new System.Drawing.Point (5, 5);
      this.PanelAboutInner.Name = "PanelAboutInner";
      this.PanelAboutInner.Size = new System.Drawing.Size (401, 427);
      this.PanelAboutInner.TabIndex = 2;
      // 
      // panel1
      // 
      this.panel1.Controls.Add (this.buttonService);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point (0, 171);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding (5, 0, 5, 0);
      this.panel1.Size = new System.Drawing.Size (399, 39);
      this.panel1.TabIndex = 13;
      // 
      // buttonService
      // 
      this.buttonService.BackColor = System.Drawing.Color.Maroon;
      this.buttonService.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonService.Dock = System.Windows.Forms.DockStyle.Right;
      this.buttonService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonService.Font = new System.Drawing.Font ("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.buttonService.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.buttonService.Location = new System.Drawing.Point (229, 0);
      this.buttonService.Name = "buttonService";
      this.buttonService.Size = new System.Drawing.Size (165, 39);
      this.buttonService.TabIndex = 12;
      this.buttonService.Text = "Contact Service";
      this.buttonService.UseVisualStyleBackColor = false;
      this.buttonService.Click += new System.EventHandler (this.buttonService_Click);
      // 
      // LabelAbout
      // 
      this.LabelAbout.Cursor = System.Windows.Forms.Cursors.Default;
      this.LabelAbout.Dock = System.Windows.Forms.DockStyle.Top;
      this.LabelAbout.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.LabelAbout.ForeColor = System.Drawing.Color.White;
      this.LabelAbout.Location = new System.Drawing.Point (0, 0);
      this.LabelAbout.Name = "LabelAbout";
      this.LabelAbout.Size = new System.Drawing.Size (399, 171);
      this.LabelAbout.TabIndex = 0;
      this.LabelAbout.Text = resources.GetString ("LabelAbout.Text");
      // 
      // PanelSpacer1
      // 
      this.PanelSpacer1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.PanelSpacer1.Location = new System.Drawing.Point (0, 210);
      this.PanelSpacer1.Name = "PanelSpacer1";
      this.PanelSpacer1.Size = new System.Drawing.Size (399, 5);
      this.PanelSpacer1.TabIndex = 1;
      // 
      // PanelRegisterOutter
      // 
      this.PanelRegisterOutter.BackColor = System.Drawing.Color.FromArgb (((int) (((byte) (74)))), ((int) (((byte) (74)))), ((int) (((byte) (74)))));
      this.PanelRegisterOutter.Controls.Add (this.PanelRegisterInner);
      this.PanelRegisterOutter.Controls.Add (this.LabelThankYou);
      this.PanelRegisterOutter.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.PanelRegisterOutter.Location = new System.Drawing.Point (0, 215);
      this.PanelRegisterOutter.Name = "PanelRegisterOutter";
      this.PanelRegisterOutter.Padding = new System.Windows.Forms.Padding (5);
      this.PanelRegisterOutter.Size = new System.Drawing.Size (399, 210);
      this.PanelRegisterOutter.TabIndex = 1;
      // 
      // PanelRegisterInner
      // 
      this.PanelRegisterInner.BackColor = System.Drawing.Color.FromArgb (((int) (((byte) (74)))), ((int) (((byte) (74)))), ((int) (((byte) (74)))));
      this.PanelRegisterInner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PanelRegisterInner.Controls.Add (this.ButtonSubmit);
      this.PanelRegisterInner.Controls.Add (this.PanelSpacer2);
      this.PanelRegisterInner.Controls.Add (this.TextBoxCompanyPhone);
      this.PanelRegisterInner.Controls.Add (this.LabelPhoneNumber);
      this.PanelRegisterInner.Controls.Add (this.TextBoxCompanyEmail);
      this.PanelRegisterInner.Controls.Add (this.LabelEmailAddress);
      this.PanelRegisterInner.Controls.Add (this.TextBoxCompanyName);
      this.PanelRegisterInner.Controls.Add (this.LabelCompanyName);
      this.PanelRegisterInner.Controls.Add (this.LabelRegisterComet);
      this.PanelRegisterInner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelRegisterInner.Location = new System.Drawing.Point (5, 5);
      this.PanelRegisterInner.Name = "PanelRegisterInner";
      this.PanelRegisterInner.Padding = new System.Windows.Forms.Padding (5);
      this.PanelRegisterInner.Size = new System.Drawing.Size (389, 200);
      this.PanelRegisterInner.TabIndex = 0;
      // 
      // ButtonSubmit
      // 
      this.ButtonSubmit.BackColor = System.Drawing.Color.Maroon;
      this.ButtonSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ButtonSubmit.Dock = System.Windows.Forms.DockStyle.Right;
      this.ButtonSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonSubmit.Font = new System.Drawing.Font ("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.ButtonSubmit.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.ButtonSubmit.Location = new System.Drawing.Point (282, 164);
      this.ButtonSubmit.Name = "ButtonSubmit";
      this.ButtonSubmit.Size = new System.Drawing.Size (100, 29);
      this.ButtonSubmit.TabIndex = 12;
      this.ButtonSubmit.Text = "Submit";
      this.ButtonSubmit.UseVisualStyleBackColor = false;
      this.ButtonSubmit.Click += new System.EventHandler (this.ButtonSubmit_Click);
      // 
      // PanelSpacer2
      // 
      this.PanelSpacer2.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelSpacer2.Location = new System.Drawing.Point (5, 159);
      this.PanelSpacer2.Name = "PanelSpacer2";
      this.PanelSpacer2.Size = new System.Drawing.Size (377, 5);
      this.PanelSpacer2.TabIndex = 7;
      // 
      // TextBoxCompanyPhone
      // 
      this.TextBoxCompanyPhone.Dock = System.Windows.Forms.DockStyle.Top;
      this.TextBoxCompanyPhone.Location = new System.Drawing.Point (5, 139);
      this.TextBoxCompanyPhone.Name = "TextBoxCompanyPhone";
      this.TextBoxCompanyPhone.Size = new System.Drawing.Size (377, 20);
      this.TextBoxCompanyPhone.TabIndex = 6;
      // 
      // LabelPhoneNumber
      // 
      this.LabelPhoneNumber.Dock = System.Windows.Forms.DockStyle.Top;
      this.LabelPhoneNumber.ForeColor = System.Drawing.Color.White;
      this.LabelPhoneNumber.Location = new System.Drawing.Point (5, 116);
      this.LabelPhoneNumber.Name = "LabelPhoneNumber";
      this.LabelPhoneNumber.Size = new System.Drawing.Size (377, 23);
      this.LabelPhoneNumber.TabIndex = 5;
      this.LabelPhoneNumber.Text = "Phone Number";
      this.LabelPhoneNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // TextBoxCompanyEmail
      // 
      this.TextBoxCompanyEmail.Dock = System.Windows.Forms.DockStyle.Top;
      this.TextBoxCompanyEmail.Location = new System.Drawing.Point (5, 96);
      this.TextBoxCompanyEmail.Name = "TextBoxCompanyEmail";
      this.TextBoxCompanyEmail.Size = new System.Drawing.Size (377, 20);
      this.TextBoxCompanyEmail.TabIndex = 4;
      // 
      // LabelEmailAddress
      // 
      this.LabelEmailAddress.Dock = System.Windows.Forms.DockStyle.Top;
      this.LabelEmailAddress.ForeColor = System.Drawing.Color.White;
      this.LabelEmailAddress.Location = new System.Drawing.Point (5, 73);
      this.LabelEmailAddress.Name = "LabelEmailAddress";
      this.LabelEmailAddress.Size = new System.Drawing.Size (377, 23);
      this.LabelEmailAddress.TabIndex = 3;
      this.LabelEmailAddress.Text = "E-Mail Address";
      this.LabelEmailAddress.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // TextBoxCompanyName
      // 
      this.TextBoxCompanyName.Dock = System.Windows.Forms.DockStyle.Top;
      this.TextBoxCompanyName.Location = new System.Drawing.Point (5, 53);
      this.TextBoxCompanyName.Name = "TextBoxCompanyName";
      this.TextBoxCompanyName.Size = new System.Drawing.Size (377, 20);
      this.TextBoxCompanyName.TabIndex = 2;
      // 
      // LabelCompanyName
      // 
      this.LabelCompanyName.Dock = System.Windows.Forms.DockStyle.Top;
      this.LabelCompanyName.ForeColor = System.Drawing.Color.White;
      this.LabelCompanyName.Location = new System.Drawing.Point (5, 30);
      this.LabelCompanyName.Name = "LabelCompanyName";
      this.LabelCompanyName.Size = new System.Drawing.Size (377, 23);
      this.LabelCompanyName.TabIndex = 1;
      this.LabelCompanyName.Text = "Company Name";
      this.LabelCompanyName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // LabelRegisterComet
      // 
      this.LabelRegisterComet.BackColor = System.Drawing.Color.Gray;
      this.LabelRegisterComet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.LabelRegisterComet.Dock = System.Windows.Forms.DockStyle.Top;
      this.LabelRegisterComet.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.LabelRegisterComet.ForeColor = System.Drawing.Color.White;
      this.LabelRegisterComet.Location = new System.Drawing.Point (5, 5);
      this.LabelRegisterComet.Name = "LabelRegisterComet";
      this.LabelRegisterComet.Size = new System.Drawing.Size (377, 25);
      this.LabelRegisterComet.TabIndex = 0;
      this.LabelRegisterComet.Text = "Register Comet";
      this.LabelRegisterComet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // LabelThankYou
      // 
      this.LabelThankYou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.LabelThankYou.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LabelThankYou.ForeColor = System.Drawing.Color.White;
      this.LabelThankYou.Location = new System.Drawing.Point (5, 5);
      this.LabelThankYou.Name = "LabelThankYou";
      this.LabelThankYou.Size = new System.Drawing.Size (389, 200);
      this.LabelThankYou.TabIndex = 1;
      this.LabelThankYou.Text = "Thank you for registering Comet!";
      this.LabelThankYou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // CometAbout
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb (((int) (((byte) (74)))), ((int) (((byte) (74)))), ((int) (((byte) (74)))));
      this.ClientSize = new System.Drawing.Size (600, 473);
      this.Controls.Add (this.PanelAboutOutter);
      this.Controls.Add (this.PanelTitle);
      this.Controls.Add (this.PanelLeft);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = ((System.Drawing.Icon) (resources.GetObject ("$this.Icon")));
      this.Name = "CometAbout";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "CometAbout";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.CometAbout_FormClosing);
      this.Load += new System.EventHandler (this.CometAbout_Load);
      this.PanelLeft.ResumeLayout (false);
      this.panel2.ResumeLayout (false);
      this.PanelWebSite.ResumeLayout (false);
      this.PanelOpenSettings.ResumeLayout (false);
      this.PanelLogFolder.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize) (this.PictureBoxCompanyName)).EndInit ();
      this.PanelLogo.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize) (this.PictureBoxLogo)).EndInit ();
      this.PanelTitle.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize) (this.PictureBoxTitle)).EndInit ();
      this.PanelAboutOutter.ResumeLayout (false);
      this.PanelAboutInner.ResumeLayout (false);
      this.panel1.ResumeLayout (false);
      this.PanelRegisterOutter.ResumeLayout (false);
      this.PanelRegisterInner.ResumeLayout (false);
      this.PanelRegisterInner.PerformLayout ();
      this.ResumeLayout (false);
    }

    #endregion

    private System.Windows.Forms.Button ButtonClose;
    private System.Windows.Forms.Button ButtonLogFolder;
    private System.Windows.Forms.Button ButtonOpenSettings;
    private System.Windows.Forms.Button ButtonSubmit;
    private System.Windows.Forms.Button ButtonWebSite;
    private System.Windows.Forms.Label LabelAbout;
    private System.Windows.Forms.Label LabelCompanyName;
    private System.Windows.Forms.Label LabelCopyright;
    private System.Windows.Forms.Label LabelEmailAddress;
    private System.Windows.Forms.Label LabelName;
    private System.Windows.Forms.Label LabelPhoneNumber;
    private System.Windows.Forms.Label LabelRegisterComet;
    private System.Windows.Forms.Label LabelThankYou;
    private System.Windows.Forms.Label LabelVersion;
    private System.Windows.Forms.Panel PanelAboutInner;
    private System.Windows.Forms.Panel PanelAboutOutter;
    private System.Windows.Forms.Panel PanelLeft;
    private System.Windows.Forms.Panel PanelLogFolder;
    private System.Windows.Forms.Panel PanelLogo;
    private System.Windows.Forms.Panel PanelOpenSettings;
    private System.Windows.Forms.Panel PanelRegisterInner;
    private System.Windows.Forms.Panel PanelRegisterOutter;
    private System.Windows.Forms.Panel PanelSpacer1;
    private System.Windows.Forms.Panel PanelSpacer2;
    private System.Windows.Forms.Panel PanelTitle;
    private System.Windows.Forms.Panel PanelWebSite;
    private System.Windows.Forms.PictureBox PictureBoxCompanyName;
    private System.Windows.Forms.PictureBox PictureBoxLogo;
    private System.Windows.Forms.PictureBox PictureBoxTitle;
    private System.Windows.Forms.TextBox TextBoxCompanyEmail;
    private System.Windows.Forms.TextBox TextBoxCompanyName;
    private System.Windows.Forms.TextBox TextBoxCompanyPhone;
    private System.Windows.Forms.Button buttonService;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button buttonSales;
  }
}
