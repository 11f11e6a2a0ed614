/*
 * Collects monitoring settings in a modal dialog: a polling interval in seconds and, when Save To
 * File is ticked, a record limit. OK and Cancel set DialogResult, so the caller reads Interval and
 * Count after ShowDialog returns. Cancel is also the form's CancelButton, so Escape closes the
 * dialog. The labels, title and buttons are swapped for localized text when the form loads.
 */
using System;
using System.Windows.Forms;

namespace TelneTec
{
    public class FrmMonitor : Form
    {
        System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Panel PanelStation;
        private System.Windows.Forms.NumericUpDown NumericUpDownInterval;
        private System.Windows.Forms.NumericUpDown NumericUpDownCount;
        private System.Windows.Forms.CheckBox CheckBoxSaveToFile;

        public FrmMonitor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each resource lookup falls back to the given default, so a missing key keeps the
        /// designer text for the title and buttons, or the English literal for the labels.
        /// </summary>
        private void GlobalizeText()
        {
            Text = UtilityFunc.GetResourceString("MNTSTUP", Text);
            label2.Text = UtilityFunc.GetResourceString("MNTINT", "Monitor Interval In Second") + ":";
            label3.Text = UtilityFunc.GetResourceString("MAXREC", "Max Record Count") + ":";
            CheckBoxSaveToFile.Text = UtilityFunc.GetResourceString("STF", "Save To File");
            btnOK.Text = UtilityFunc.GetResourceString("OK", btnOK.Text);
            btnCancel.Text = UtilityFunc.GetResourceString("CAN", btnCancel.Text);
        }

        private void FrmMonitor_Load(object sender, EventArgs e)
        {
            GlobalizeText();
        }

        /// <summary>
        /// The spinner limits this to 1 through 10, and the decimal is truncated to int.
        /// </summary>
        public int Interval
        {
            get
            {
                return (int)NumericUpDownInterval.Value;
            }
        }

        /// <summary>
        /// Returns -1 when Save To File is unticked, whatever the spinner shows; otherwise returns
        /// the spinner value, 0 to 5000, which starts at 500.
        /// </summary>
        public int Count
        {
            get
            {
                if (CheckBoxSaveToFile.Checked)
                    return (int)NumericUpDownCount.Value;
                else
                    return -1;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.PanelStation = new System.Windows.Forms.Panel();
            this.NumericUpDownInterval = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDownCount = new System.Windows.Forms.NumericUpDown();
            this.CheckBoxSaveToFile = new System.Windows.Forms.CheckBox();
            this.PanelStation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownCount)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(64, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 34;
            this.label3.Text = "Max Record Count:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 23);
            this.label2.TabIndex = 31;
            this.label2.Text = "Monitor Interval In Second:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnOK.FlatAppearance.BorderSize = 2;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnOK.Image = global::TelneTec.Properties.Resources.Finish_Icon_16px;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(12, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 35);
            this.btnOK.TabIndex = 36;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnCancel.FlatAppearance.BorderSize = 2;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnCancel.Image = global::TelneTec.Properties.Resources.Quit_Icon_16px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(349, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 35);
            this.btnCancel.TabIndex = 35;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // PanelStation
            // 
            this.PanelStation.Controls.Add(this.NumericUpDownInterval);
            this.PanelStation.Controls.Add(this.NumericUpDownCount);
            this.PanelStation.Controls.Add(this.CheckBoxSaveToFile);
            this.PanelStation.Controls.Add(this.label2);
            this.PanelStation.Controls.Add(this.label3);
            this.PanelStation.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelStation.Location = new System.Drawing.Point(0, 0);
            this.PanelStation.Name = "PanelStation";
            this.PanelStation.Size = new System.Drawing.Size(433, 122);
            this.PanelStation.TabIndex = 37;
            // 
            // NumericUpDownInterval
            // 
            this.NumericUpDownInterval.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumericUpDownInterval.Location = new System.Drawing.Point(170, 12);
            this.NumericUpDownInterval.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NumericUpDownInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDownInterval.Name = "NumericUpDownInterval";
            this.NumericUpDownInterval.Size = new System.Drawing.Size(120, 20);
            this.NumericUpDownInterval.TabIndex = 37;
            this.NumericUpDownInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumericUpDownInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // NumericUpDownCount
            // 
            this.NumericUpDownCount.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumericUpDownCount.Location = new System.Drawing.Point(170, 81);
            this.NumericUpDownCount.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.NumericUpDownCount.Name = "NumericUpDownCount";
            this.NumericUpDownCount.Size = new System.Drawing.Size(120, 20);
            this.NumericUpDownCount.TabIndex = 36;
            this.NumericUpDownCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumericUpDownCount.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // CheckBoxSaveToFile
            // 
            this.CheckBoxSaveToFile.AutoSize = true;
            this.CheckBoxSaveToFile.Checked = true;
            this.CheckBoxSaveToFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxSaveToFile.ForeColor = System.Drawing.Color.White;
            this.CheckBoxSaveToFile.Location = new System.Drawing.Point(67, 58);
            this.CheckBoxSaveToFile.Name = "CheckBoxSaveToFile";
            this.CheckBoxSaveToFile.Size = new System.Drawing.Size(86, 17);
            this.CheckBoxSaveToFile.TabIndex = 35;
            this.CheckBoxSaveToFile.Text = "Save To File";
            this.CheckBoxSaveToFile.UseVisualStyleBackColor = true;
            // 
            // FrmMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(433, 176);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.PanelStation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMonitor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monitor Interval SetUp";
            this.Load += new System.EventHandler(this.FrmMonitor_Load);
            this.PanelStation.ResumeLayout(false);
            this.PanelStation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownCount)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
