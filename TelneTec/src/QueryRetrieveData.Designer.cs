namespace TelneTec
{
    partial class QueryRetrieveData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryRetrieveData));
            this.CheckBoxAlarm = new System.Windows.Forms.CheckBox();
            this.ImageListCheckBoxes = new System.Windows.Forms.ImageList(this.components);
            this.CheckBoxSettings = new System.Windows.Forms.CheckBox();
            this.DateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.LabelLast = new System.Windows.Forms.Label();
            this.NumericUpDownLast = new System.Windows.Forms.NumericUpDown();
            this.PanelAll = new System.Windows.Forms.Panel();
            this.RadioButtonAll = new System.Windows.Forms.RadioButton();
            this.ImageListRadioButtons = new System.Windows.Forms.ImageList(this.components);
            this.RadioButtonFrom = new System.Windows.Forms.RadioButton();
            this.RadioButtonLast = new System.Windows.Forms.RadioButton();
            this.RadioButtonNew = new System.Windows.Forms.RadioButton();
            this.PanelData = new System.Windows.Forms.Panel();
            this.CheckBoxHrConc = new System.Windows.Forms.CheckBox();
            this.CheckBoxData = new System.Windows.Forms.CheckBox();
            this.PanelLog = new System.Windows.Forms.Panel();
            this.CheckBoxDiagnostic = new System.Windows.Forms.CheckBox();
            this.PanelBottom = new System.Windows.Forms.Panel();
            this.PanelDayLightSaving = new System.Windows.Forms.Panel();
            this.CheckBoxDayLightSaving = new System.Windows.Forms.CheckBox();
            this.PanelFrom = new System.Windows.Forms.Panel();
            this.PanelFromDateTime = new System.Windows.Forms.Panel();
            this.PanelLast = new System.Windows.Forms.Panel();
            this.PanelLastCount = new System.Windows.Forms.Panel();
            this.PanelNew = new System.Windows.Forms.Panel();
            this.LabelDataRange = new System.Windows.Forms.Label();
            this.PanelTop = new System.Windows.Forms.Panel();
            this.PanelFlow = new System.Windows.Forms.Panel();
            this.CheckBox5MinFlow = new System.Windows.Forms.CheckBox();
            this.CheckBoxFlowStatistics = new System.Windows.Forms.CheckBox();
            this.LabelDataType = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PanelButton = new System.Windows.Forms.Panel();
            this.CheckBoxRBAM = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownLast)).BeginInit();
            this.PanelAll.SuspendLayout();
            this.PanelData.SuspendLayout();
            this.PanelLog.SuspendLayout();
            this.PanelBottom.SuspendLayout();
            this.PanelDayLightSaving.SuspendLayout();
            this.PanelFrom.SuspendLayout();
            this.PanelFromDateTime.SuspendLayout();
            this.PanelLast.SuspendLayout();
            this.PanelLastCount.SuspendLayout();
            this.PanelNew.SuspendLayout();
            this.PanelTop.SuspendLayout();
            this.PanelFlow.SuspendLayout();
            this.PanelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // CheckBoxAlarm
            // 
            this.CheckBoxAlarm.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxAlarm.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxAlarm.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBoxAlarm.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxAlarm.FlatAppearance.BorderSize = 0;
            this.CheckBoxAlarm.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxAlarm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxAlarm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxAlarm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxAlarm.ForeColor = System.Drawing.Color.Black;
            this.CheckBoxAlarm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxAlarm.ImageIndex = 0;
            this.CheckBoxAlarm.ImageList = this.ImageListCheckBoxes;
            this.CheckBoxAlarm.Location = new System.Drawing.Point(140, 0);
            this.CheckBoxAlarm.Name = "CheckBoxAlarm";
            this.CheckBoxAlarm.Padding = new System.Windows.Forms.Padding(5);
            this.CheckBoxAlarm.Size = new System.Drawing.Size(140, 33);
            this.CheckBoxAlarm.TabIndex = 7;
            this.CheckBoxAlarm.Text = "Alarm/Error Log";
            this.CheckBoxAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckBoxAlarm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckBoxAlarm.UseVisualStyleBackColor = false;
            this.CheckBoxAlarm.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ImageListCheckBoxes
            // 
            this.ImageListCheckBoxes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListCheckBoxes.ImageStream")));
            this.ImageListCheckBoxes.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListCheckBoxes.Images.SetKeyName(0, "check_box_uncheck.png");
            this.ImageListCheckBoxes.Images.SetKeyName(1, "check_box.png");
            // 
            // CheckBoxSettings
            // 
            this.CheckBoxSettings.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxSettings.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBoxSettings.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxSettings.FlatAppearance.BorderSize = 0;
            this.CheckBoxSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxSettings.ForeColor = System.Drawing.Color.Black;
            this.CheckBoxSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxSettings.ImageIndex = 0;
            this.CheckBoxSettings.ImageList = this.ImageListCheckBoxes;
            this.CheckBoxSettings.Location = new System.Drawing.Point(0, 0);
            this.CheckBoxSettings.Name = "CheckBoxSettings";
            this.CheckBoxSettings.Padding = new System.Windows.Forms.Padding(5);
            this.CheckBoxSettings.Size = new System.Drawing.Size(140, 33);
            this.CheckBoxSettings.TabIndex = 5;
            this.CheckBoxSettings.Text = "Settings";
            this.CheckBoxSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckBoxSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckBoxSettings.UseVisualStyleBackColor = false;
            this.CheckBoxSettings.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // DateTimePickerFrom
            // 
            this.DateTimePickerFrom.CustomFormat = "yyyy/MM/dd HH:mm";
            this.DateTimePickerFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.DateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePickerFrom.Location = new System.Drawing.Point(0, 5);
            this.DateTimePickerFrom.Name = "DateTimePickerFrom";
            this.DateTimePickerFrom.Size = new System.Drawing.Size(150, 20);
            this.DateTimePickerFrom.TabIndex = 4;
            // 
            // LabelLast
            // 
            this.LabelLast.BackColor = System.Drawing.Color.Transparent;
            this.LabelLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelLast.ForeColor = System.Drawing.Color.Black;
            this.LabelLast.Location = new System.Drawing.Point(209, 1);
            this.LabelLast.Name = "LabelLast";
            this.LabelLast.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.LabelLast.Size = new System.Drawing.Size(224, 31);
            this.LabelLast.TabIndex = 5;
            this.LabelLast.Text = "Records";
            this.LabelLast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NumericUpDownLast
            // 
            this.NumericUpDownLast.Dock = System.Windows.Forms.DockStyle.Top;
            this.NumericUpDownLast.Location = new System.Drawing.Point(0, 5);
            this.NumericUpDownLast.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NumericUpDownLast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.NumericUpDownLast.Name = "NumericUpDownLast";
            this.NumericUpDownLast.Size = new System.Drawing.Size(68, 20);
            this.NumericUpDownLast.TabIndex = 4;
            this.NumericUpDownLast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumericUpDownLast.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // PanelAll
            // 
            this.PanelAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelAll.Controls.Add(this.RadioButtonAll);
            this.PanelAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelAll.Location = new System.Drawing.Point(5, 0);
            this.PanelAll.Name = "PanelAll";
            this.PanelAll.Padding = new System.Windows.Forms.Padding(1);
            this.PanelAll.Size = new System.Drawing.Size(434, 33);
            this.PanelAll.TabIndex = 8;
            // 
            // RadioButtonAll
            // 
            this.RadioButtonAll.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioButtonAll.BackColor = System.Drawing.Color.Transparent;
            this.RadioButtonAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioButtonAll.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonAll.FlatAppearance.BorderSize = 0;
            this.RadioButtonAll.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonAll.ForeColor = System.Drawing.Color.Black;
            this.RadioButtonAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RadioButtonAll.ImageIndex = 0;
            this.RadioButtonAll.ImageList = this.ImageListRadioButtons;
            this.RadioButtonAll.Location = new System.Drawing.Point(1, 1);
            this.RadioButtonAll.Name = "RadioButtonAll";
            this.RadioButtonAll.Padding = new System.Windows.Forms.Padding(5);
            this.RadioButtonAll.Size = new System.Drawing.Size(140, 31);
            this.RadioButtonAll.TabIndex = 3;
            this.RadioButtonAll.TabStop = true;
            this.RadioButtonAll.Text = "All";
            this.RadioButtonAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadioButtonAll.UseVisualStyleBackColor = false;
            this.RadioButtonAll.CheckedChanged += new System.EventHandler(this.RadioButtonAll_CheckedChanged);
            // 
            // ImageListRadioButtons
            // 
            this.ImageListRadioButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListRadioButtons.ImageStream")));
            this.ImageListRadioButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListRadioButtons.Images.SetKeyName(0, "radio_button.png");
            this.ImageListRadioButtons.Images.SetKeyName(1, "radiobutton_marked_2.png");
            // 
            // RadioButtonFrom
            // 
            this.RadioButtonFrom.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioButtonFrom.BackColor = System.Drawing.Color.Transparent;
            this.RadioButtonFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioButtonFrom.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonFrom.FlatAppearance.BorderSize = 0;
            this.RadioButtonFrom.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonFrom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonFrom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonFrom.ForeColor = System.Drawing.Color.Black;
            this.RadioButtonFrom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RadioButtonFrom.ImageIndex = 0;
            this.RadioButtonFrom.ImageList = this.ImageListRadioButtons;
            this.RadioButtonFrom.Location = new System.Drawing.Point(1, 1);
            this.RadioButtonFrom.Name = "RadioButtonFrom";
            this.RadioButtonFrom.Padding = new System.Windows.Forms.Padding(5);
            this.RadioButtonFrom.Size = new System.Drawing.Size(140, 31);
            this.RadioButtonFrom.TabIndex = 6;
            this.RadioButtonFrom.TabStop = true;
            this.RadioButtonFrom.Text = "From";
            this.RadioButtonFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadioButtonFrom.UseVisualStyleBackColor = false;
            this.RadioButtonFrom.CheckedChanged += new System.EventHandler(this.RadioButtonFrom_CheckedChanged);
            // 
            // RadioButtonLast
            // 
            this.RadioButtonLast.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioButtonLast.BackColor = System.Drawing.Color.Transparent;
            this.RadioButtonLast.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioButtonLast.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonLast.FlatAppearance.BorderSize = 0;
            this.RadioButtonLast.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonLast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonLast.ForeColor = System.Drawing.Color.Black;
            this.RadioButtonLast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RadioButtonLast.ImageIndex = 0;
            this.RadioButtonLast.ImageList = this.ImageListRadioButtons;
            this.RadioButtonLast.Location = new System.Drawing.Point(1, 1);
            this.RadioButtonLast.Name = "RadioButtonLast";
            this.RadioButtonLast.Padding = new System.Windows.Forms.Padding(5);
            this.RadioButtonLast.Size = new System.Drawing.Size(140, 31);
            this.RadioButtonLast.TabIndex = 5;
            this.RadioButtonLast.TabStop = true;
            this.RadioButtonLast.Text = "Last";
            this.RadioButtonLast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadioButtonLast.UseVisualStyleBackColor = false;
            this.RadioButtonLast.CheckedChanged += new System.EventHandler(this.RadioButtonLast_CheckedChanged);
            // 
            // RadioButtonNew
            // 
            this.RadioButtonNew.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioButtonNew.BackColor = System.Drawing.Color.Transparent;
            this.RadioButtonNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioButtonNew.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonNew.FlatAppearance.BorderSize = 0;
            this.RadioButtonNew.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.RadioButtonNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonNew.ForeColor = System.Drawing.Color.Black;
            this.RadioButtonNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RadioButtonNew.ImageIndex = 0;
            this.RadioButtonNew.ImageList = this.ImageListRadioButtons;
            this.RadioButtonNew.Location = new System.Drawing.Point(1, 1);
            this.RadioButtonNew.Name = "RadioButtonNew";
            this.RadioButtonNew.Padding = new System.Windows.Forms.Padding(5);
            this.RadioButtonNew.Size = new System.Drawing.Size(140, 31);
            this.RadioButtonNew.TabIndex = 4;
            this.RadioButtonNew.TabStop = true;
            this.RadioButtonNew.Text = "New";
            this.RadioButtonNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadioButtonNew.UseVisualStyleBackColor = false;
            this.RadioButtonNew.CheckedChanged += new System.EventHandler(this.RadioButtonNew_CheckedChanged);
            // 
            // PanelData
            // 
            this.PanelData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelData.Controls.Add(this.CheckBoxRBAM);
            this.PanelData.Controls.Add(this.CheckBoxHrConc);
            this.PanelData.Controls.Add(this.CheckBoxData);
            this.PanelData.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelData.Location = new System.Drawing.Point(5, 33);
            this.PanelData.Name = "PanelData";
            this.PanelData.Size = new System.Drawing.Size(434, 33);
            this.PanelData.TabIndex = 12;
            // 
            // CheckBoxHrConc
            // 
            this.CheckBoxHrConc.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxHrConc.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxHrConc.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBoxHrConc.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxHrConc.FlatAppearance.BorderSize = 0;
            this.CheckBoxHrConc.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxHrConc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxHrConc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxHrConc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxHrConc.ForeColor = System.Drawing.Color.Black;
            this.CheckBoxHrConc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxHrConc.ImageIndex = 0;
            this.CheckBoxHrConc.ImageList = this.ImageListCheckBoxes;
            this.CheckBoxHrConc.Location = new System.Drawing.Point(140, 0);
            this.CheckBoxHrConc.Name = "CheckBoxHrConc";
            this.CheckBoxHrConc.Padding = new System.Windows.Forms.Padding(5);
            this.CheckBoxHrConc.Size = new System.Drawing.Size(140, 33);
            this.CheckBoxHrConc.TabIndex = 11;
            this.CheckBoxHrConc.Text = "Hourly Conc";
            this.CheckBoxHrConc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckBoxHrConc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckBoxHrConc.UseVisualStyleBackColor = false;
            this.CheckBoxHrConc.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxData
            // 
            this.CheckBoxData.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxData.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxData.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBoxData.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxData.FlatAppearance.BorderSize = 0;
            this.CheckBoxData.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxData.ForeColor = System.Drawing.Color.Black;
            this.CheckBoxData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxData.ImageIndex = 0;
            this.CheckBoxData.ImageList = this.ImageListCheckBoxes;
            this.CheckBoxData.Location = new System.Drawing.Point(0, 0);
            this.CheckBoxData.Name = "CheckBoxData";
            this.CheckBoxData.Padding = new System.Windows.Forms.Padding(5);
            this.CheckBoxData.Size = new System.Drawing.Size(140, 33);
            this.CheckBoxData.TabIndex = 9;
            this.CheckBoxData.Text = "Data Log";
            this.CheckBoxData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckBoxData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckBoxData.UseVisualStyleBackColor = false;
            this.CheckBoxData.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // PanelLog
            // 
            this.PanelLog.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelLog.Controls.Add(this.CheckBoxDiagnostic);
            this.PanelLog.Controls.Add(this.CheckBoxAlarm);
            this.PanelLog.Controls.Add(this.CheckBoxSettings);
            this.PanelLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelLog.Location = new System.Drawing.Point(5, 0);
            this.PanelLog.Name = "PanelLog";
            this.PanelLog.Size = new System.Drawing.Size(434, 33);
            this.PanelLog.TabIndex = 10;
            // 
            // CheckBoxDiagnostic
            // 
            this.CheckBoxDiagnostic.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxDiagnostic.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxDiagnostic.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBoxDiagnostic.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxDiagnostic.FlatAppearance.BorderSize = 0;
            this.CheckBoxDiagnostic.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxDiagnostic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxDiagnostic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxDiagnostic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxDiagnostic.ForeColor = System.Drawing.Color.Black;
            this.CheckBoxDiagnostic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxDiagnostic.ImageIndex = 0;
            this.CheckBoxDiagnostic.ImageList = this.ImageListCheckBoxes;
            this.CheckBoxDiagnostic.Location = new System.Drawing.Point(280, 0);
            this.CheckBoxDiagnostic.Name = "CheckBoxDiagnostic";
            this.CheckBoxDiagnostic.Padding = new System.Windows.Forms.Padding(5);
            this.CheckBoxDiagnostic.Size = new System.Drawing.Size(140, 33);
            this.CheckBoxDiagnostic.TabIndex = 12;
            this.CheckBoxDiagnostic.Text = "Diagnostic";
            this.CheckBoxDiagnostic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckBoxDiagnostic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckBoxDiagnostic.UseVisualStyleBackColor = false;
            this.CheckBoxDiagnostic.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // PanelBottom
            // 
            this.PanelBottom.Controls.Add(this.PanelDayLightSaving);
            this.PanelBottom.Controls.Add(this.PanelFrom);
            this.PanelBottom.Controls.Add(this.PanelLast);
            this.PanelBottom.Controls.Add(this.PanelNew);
            this.PanelBottom.Controls.Add(this.PanelAll);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelBottom.Location = new System.Drawing.Point(0, 145);
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.PanelBottom.Size = new System.Drawing.Size(444, 165);
            this.PanelBottom.TabIndex = 17;
            // 
            // PanelDayLightSaving
            // 
            this.PanelDayLightSaving.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelDayLightSaving.Controls.Add(this.CheckBoxDayLightSaving);
            this.PanelDayLightSaving.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDayLightSaving.Location = new System.Drawing.Point(5, 132);
            this.PanelDayLightSaving.Name = "PanelDayLightSaving";
            this.PanelDayLightSaving.Padding = new System.Windows.Forms.Padding(1);
            this.PanelDayLightSaving.Size = new System.Drawing.Size(434, 33);
            this.PanelDayLightSaving.TabIndex = 42;
            // 
            // CheckBoxDayLightSaving
            // 
            this.CheckBoxDayLightSaving.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxDayLightSaving.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxDayLightSaving.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxDayLightSaving.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxDayLightSaving.FlatAppearance.BorderSize = 0;
            this.CheckBoxDayLightSaving.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxDayLightSaving.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxDayLightSaving.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxDayLightSaving.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxDayLightSaving.ForeColor = System.Drawing.Color.Black;
            this.CheckBoxDayLightSaving.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxDayLightSaving.ImageIndex = 0;
            this.CheckBoxDayLightSaving.ImageList = this.ImageListCheckBoxes;
            this.CheckBoxDayLightSaving.Location = new System.Drawing.Point(1, 1);
            this.CheckBoxDayLightSaving.Name = "CheckBoxDayLightSaving";
            this.CheckBoxDayLightSaving.Padding = new System.Windows.Forms.Padding(5);
            this.CheckBoxDayLightSaving.Size = new System.Drawing.Size(432, 31);
            this.CheckBoxDayLightSaving.TabIndex = 5;
            this.CheckBoxDayLightSaving.Text = "Day Light Saving";
            this.CheckBoxDayLightSaving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckBoxDayLightSaving.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckBoxDayLightSaving.UseVisualStyleBackColor = false;
            this.CheckBoxDayLightSaving.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // PanelFrom
            // 
            this.PanelFrom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelFrom.Controls.Add(this.PanelFromDateTime);
            this.PanelFrom.Controls.Add(this.RadioButtonFrom);
            this.PanelFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelFrom.Location = new System.Drawing.Point(5, 99);
            this.PanelFrom.Name = "PanelFrom";
            this.PanelFrom.Padding = new System.Windows.Forms.Padding(1);
            this.PanelFrom.Size = new System.Drawing.Size(434, 33);
            this.PanelFrom.TabIndex = 15;
            // 
            // PanelFromDateTime
            // 
            this.PanelFromDateTime.BackColor = System.Drawing.Color.Transparent;
            this.PanelFromDateTime.Controls.Add(this.DateTimePickerFrom);
            this.PanelFromDateTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelFromDateTime.Location = new System.Drawing.Point(141, 1);
            this.PanelFromDateTime.Name = "PanelFromDateTime";
            this.PanelFromDateTime.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.PanelFromDateTime.Size = new System.Drawing.Size(150, 31);
            this.PanelFromDateTime.TabIndex = 7;
            // 
            // PanelLast
            // 
            this.PanelLast.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelLast.Controls.Add(this.LabelLast);
            this.PanelLast.Controls.Add(this.PanelLastCount);
            this.PanelLast.Controls.Add(this.RadioButtonLast);
            this.PanelLast.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelLast.Location = new System.Drawing.Point(5, 66);
            this.PanelLast.Name = "PanelLast";
            this.PanelLast.Padding = new System.Windows.Forms.Padding(1);
            this.PanelLast.Size = new System.Drawing.Size(434, 33);
            this.PanelLast.TabIndex = 14;
            // 
            // PanelLastCount
            // 
            this.PanelLastCount.BackColor = System.Drawing.Color.Transparent;
            this.PanelLastCount.Controls.Add(this.NumericUpDownLast);
            this.PanelLastCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelLastCount.Location = new System.Drawing.Point(141, 1);
            this.PanelLastCount.Name = "PanelLastCount";
            this.PanelLastCount.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.PanelLastCount.Size = new System.Drawing.Size(68, 31);
            this.PanelLastCount.TabIndex = 6;
            // 
            // PanelNew
            // 
            this.PanelNew.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelNew.Controls.Add(this.RadioButtonNew);
            this.PanelNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelNew.Location = new System.Drawing.Point(5, 33);
            this.PanelNew.Name = "PanelNew";
            this.PanelNew.Padding = new System.Windows.Forms.Padding(1);
            this.PanelNew.Size = new System.Drawing.Size(434, 33);
            this.PanelNew.TabIndex = 13;
            // 
            // LabelDataRange
            // 
            this.LabelDataRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelDataRange.ForeColor = System.Drawing.Color.White;
            this.LabelDataRange.Location = new System.Drawing.Point(0, 122);
            this.LabelDataRange.Name = "LabelDataRange";
            this.LabelDataRange.Size = new System.Drawing.Size(444, 23);
            this.LabelDataRange.TabIndex = 19;
            this.LabelDataRange.Text = "2. Select how much data to download";
            this.LabelDataRange.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.PanelFlow);
            this.PanelTop.Controls.Add(this.PanelData);
            this.PanelTop.Controls.Add(this.PanelLog);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 23);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.PanelTop.Size = new System.Drawing.Size(444, 99);
            this.PanelTop.TabIndex = 16;
            // 
            // PanelFlow
            // 
            this.PanelFlow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelFlow.Controls.Add(this.CheckBox5MinFlow);
            this.PanelFlow.Controls.Add(this.CheckBoxFlowStatistics);
            this.PanelFlow.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelFlow.Location = new System.Drawing.Point(5, 66);
            this.PanelFlow.Name = "PanelFlow";
            this.PanelFlow.Size = new System.Drawing.Size(434, 33);
            this.PanelFlow.TabIndex = 13;
            // 
            // CheckBox5MinFlow
            // 
            this.CheckBox5MinFlow.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBox5MinFlow.BackColor = System.Drawing.Color.Transparent;
            this.CheckBox5MinFlow.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBox5MinFlow.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBox5MinFlow.FlatAppearance.BorderSize = 0;
            this.CheckBox5MinFlow.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBox5MinFlow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBox5MinFlow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBox5MinFlow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBox5MinFlow.ForeColor = System.Drawing.Color.Black;
            this.CheckBox5MinFlow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBox5MinFlow.ImageIndex = 0;
            this.CheckBox5MinFlow.ImageList = this.ImageListCheckBoxes;
            this.CheckBox5MinFlow.Location = new System.Drawing.Point(140, 0);
            this.CheckBox5MinFlow.Name = "CheckBox5MinFlow";
            this.CheckBox5MinFlow.Padding = new System.Windows.Forms.Padding(5);
            this.CheckBox5MinFlow.Size = new System.Drawing.Size(140, 33);
            this.CheckBox5MinFlow.TabIndex = 11;
            this.CheckBox5MinFlow.Text = "5-Min. Flow";
            this.CheckBox5MinFlow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckBox5MinFlow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckBox5MinFlow.UseVisualStyleBackColor = false;
            this.CheckBox5MinFlow.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxFlowStatistics
            // 
            this.CheckBoxFlowStatistics.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxFlowStatistics.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxFlowStatistics.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBoxFlowStatistics.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxFlowStatistics.FlatAppearance.BorderSize = 0;
            this.CheckBoxFlowStatistics.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxFlowStatistics.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxFlowStatistics.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxFlowStatistics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxFlowStatistics.ForeColor = System.Drawing.Color.Black;
            this.CheckBoxFlowStatistics.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxFlowStatistics.ImageIndex = 0;
            this.CheckBoxFlowStatistics.ImageList = this.ImageListCheckBoxes;
            this.CheckBoxFlowStatistics.Location = new System.Drawing.Point(0, 0);
            this.CheckBoxFlowStatistics.Name = "CheckBoxFlowStatistics";
            this.CheckBoxFlowStatistics.Padding = new System.Windows.Forms.Padding(5);
            this.CheckBoxFlowStatistics.Size = new System.Drawing.Size(140, 33);
            this.CheckBoxFlowStatistics.TabIndex = 9;
            this.CheckBoxFlowStatistics.Text = "Flow Statisticcs";
            this.CheckBoxFlowStatistics.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckBoxFlowStatistics.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckBoxFlowStatistics.UseVisualStyleBackColor = false;
            this.CheckBoxFlowStatistics.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // LabelDataType
            // 
            this.LabelDataType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelDataType.ForeColor = System.Drawing.Color.White;
            this.LabelDataType.Location = new System.Drawing.Point(0, 0);
            this.LabelDataType.Name = "LabelDataType";
            this.LabelDataType.Size = new System.Drawing.Size(444, 23);
            this.LabelDataType.TabIndex = 18;
            this.LabelDataType.Text = "1, Select which file(s) to download";
            this.LabelDataType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.BackColor = System.Drawing.Color.White;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.BtnCancel.FlatAppearance.BorderSize = 2;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.BtnCancel.Image = global::TelneTec.Properties.Resources.Quit_Icon_16px;
            this.BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.Location = new System.Drawing.Point(357, 11);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 35);
            this.BtnCancel.TabIndex = 40;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnCancel.UseVisualStyleBackColor = false;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnOK.BackColor = System.Drawing.Color.White;
            this.BtnOK.Enabled = false;
            this.BtnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.BtnOK.FlatAppearance.BorderSize = 2;
            this.BtnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.BtnOK.Image = global::TelneTec.Properties.Resources.Finish_Icon_16px;
            this.BtnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnOK.Location = new System.Drawing.Point(12, 11);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 35);
            this.BtnOK.TabIndex = 39;
            this.BtnOK.Text = "OK";
            this.BtnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnOK.UseVisualStyleBackColor = false;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // PanelButton
            // 
            this.PanelButton.Controls.Add(this.BtnOK);
            this.PanelButton.Controls.Add(this.BtnCancel);
            this.PanelButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelButton.Location = new System.Drawing.Point(0, 310);
            this.PanelButton.Name = "PanelButton";
            this.PanelButton.Size = new System.Drawing.Size(444, 58);
            this.PanelButton.TabIndex = 41;
            // 
            // CheckBoxRBAM
            // 
            this.CheckBoxRBAM.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxRBAM.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxRBAM.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBoxRBAM.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxRBAM.FlatAppearance.BorderSize = 0;
            this.CheckBoxRBAM.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxRBAM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxRBAM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxRBAM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxRBAM.ForeColor = System.Drawing.Color.Black;
            this.CheckBoxRBAM.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxRBAM.ImageIndex = 0;
            this.CheckBoxRBAM.ImageList = this.ImageListCheckBoxes;
            this.CheckBoxRBAM.Location = new System.Drawing.Point(280, 0);
            this.CheckBoxRBAM.Name = "CheckBoxRBAM";
            this.CheckBoxRBAM.Padding = new System.Windows.Forms.Padding(5);
            this.CheckBoxRBAM.Size = new System.Drawing.Size(140, 33);
            this.CheckBoxRBAM.TabIndex = 12;
            this.CheckBoxRBAM.Text = "RBAM";
            this.CheckBoxRBAM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckBoxRBAM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CheckBoxRBAM.UseVisualStyleBackColor = false;
            this.CheckBoxRBAM.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // QueryRetrieveData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(444, 373);
            this.Controls.Add(this.PanelButton);
            this.Controls.Add(this.PanelBottom);
            this.Controls.Add(this.LabelDataRange);
            this.Controls.Add(this.PanelTop);
            this.Controls.Add(this.LabelDataType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryRetrieveData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Retrieve Data";
            this.Shown += new System.EventHandler(this.QueryRetrieveData_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownLast)).EndInit();
            this.PanelAll.ResumeLayout(false);
            this.PanelData.ResumeLayout(false);
            this.PanelLog.ResumeLayout(false);
            this.PanelBottom.ResumeLayout(false);
            this.PanelDayLightSaving.ResumeLayout(false);
            this.PanelFrom.ResumeLayout(false);
            this.PanelFromDateTime.ResumeLayout(false);
            this.PanelLast.ResumeLayout(false);
            this.PanelLastCount.ResumeLayout(false);
            this.PanelNew.ResumeLayout(false);
            this.PanelTop.ResumeLayout(false);
            this.PanelFlow.ResumeLayout(false);
            this.PanelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.CheckBox CheckBox5MinFlow;
        private System.Windows.Forms.CheckBox CheckBoxAlarm;
        private System.Windows.Forms.CheckBox CheckBoxData;
        private System.Windows.Forms.CheckBox CheckBoxDayLightSaving;
        private System.Windows.Forms.CheckBox CheckBoxDiagnostic;
        private System.Windows.Forms.CheckBox CheckBoxFlowStatistics;
        private System.Windows.Forms.CheckBox CheckBoxHrConc;
        private System.Windows.Forms.CheckBox CheckBoxSettings;
        private System.Windows.Forms.DateTimePicker DateTimePickerFrom;
        private System.Windows.Forms.ImageList ImageListCheckBoxes;
        private System.Windows.Forms.ImageList ImageListRadioButtons;
        private System.Windows.Forms.Label LabelDataRange;
        private System.Windows.Forms.Label LabelDataType;
        private System.Windows.Forms.Label LabelLast;
        private System.Windows.Forms.NumericUpDown NumericUpDownLast;
        private System.Windows.Forms.Panel PanelAll;
        private System.Windows.Forms.Panel PanelBottom;
        private System.Windows.Forms.Panel PanelButton;
        private System.Windows.Forms.Panel PanelData;
        private System.Windows.Forms.Panel PanelDayLightSaving;
        private System.Windows.Forms.Panel PanelFlow;
        private System.Windows.Forms.Panel PanelFrom;
        private System.Windows.Forms.Panel PanelFromDateTime;
        private System.Windows.Forms.Panel PanelLast;
        private System.Windows.Forms.Panel PanelLastCount;
        private System.Windows.Forms.Panel PanelLog;
        private System.Windows.Forms.Panel PanelNew;
        private System.Windows.Forms.Panel PanelTop;
        private System.Windows.Forms.RadioButton RadioButtonAll;
        private System.Windows.Forms.RadioButton RadioButtonFrom;
        private System.Windows.Forms.RadioButton RadioButtonLast;
        private System.Windows.Forms.RadioButton RadioButtonNew;
        private System.Windows.Forms.CheckBox CheckBoxRBAM;
    }
}
