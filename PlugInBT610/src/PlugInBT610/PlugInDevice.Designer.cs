using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TelneTec;

namespace PlugInBT610
{
    public partial class PlugInDevice : PlugInBase0020Device
    {
        #region Custom Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.GroupBoxUnits = new System.Windows.Forms.GroupBox();
            this.TU = new System.Windows.Forms.ComboBox();
            this.LabelCU = new System.Windows.Forms.Label();
            this.CU = new System.Windows.Forms.ComboBox();
            this.LabelTU = new System.Windows.Forms.Label();
            this.GroupBoxSampling = new System.Windows.Forms.GroupBox();
            this.ST = new System.Windows.Forms.NumericUpDown();
            this.SH = new System.Windows.Forms.NumericUpDown();
            this.LabelST = new System.Windows.Forms.Label();
            this.SN = new System.Windows.Forms.NumericUpDown();
            this.LabelSH = new System.Windows.Forms.Label();
            this.LabelSN = new System.Windows.Forms.Label();
            this.GroupBoxReport = new System.Windows.Forms.GroupBox();
            this.SR = new System.Windows.Forms.ComboBox();
            this.LabelSR = new System.Windows.Forms.Label();
            this.PRT = new System.Windows.Forms.ComboBox();
            this.LabelPRT = new System.Windows.Forms.Label();
            this.GroupBoxFavorites = new System.Windows.Forms.GroupBox();
            this.FD2 = new System.Windows.Forms.NumericUpDown();
            this.FA2 = new System.Windows.Forms.NumericUpDown();
            this.FD1 = new System.Windows.Forms.NumericUpDown();
            this.FA1 = new System.Windows.Forms.NumericUpDown();
            this.FS2 = new System.Windows.Forms.ComboBox();
            this.FS1 = new System.Windows.Forms.ComboBox();
            this.LabelFS2 = new System.Windows.Forms.Label();
            this.SF = new System.Windows.Forms.CheckBox();
            this.LabelFA1 = new System.Windows.Forms.Label();
            this.LabelFA2 = new System.Windows.Forms.Label();
            this.LabelFS1 = new System.Windows.Forms.Label();
            this.LabelFD1 = new System.Windows.Forms.Label();
            this.LabelFD2 = new System.Windows.Forms.Label();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.GroupBoxUnits.SuspendLayout();
            this.GroupBoxSampling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SN)).BeginInit();
            this.GroupBoxReport.SuspendLayout();
            this.GroupBoxFavorites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FA1)).BeginInit();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.GroupBoxUnits);
            this.TabPageSetUp.Controls.Add(this.GroupBoxSampling);
            this.TabPageSetUp.Controls.Add(this.GroupBoxReport);
            this.TabPageSetUp.Controls.Add(this.GroupBoxFavorites);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            // 
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 345);
            this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            this.CheckBoxSyncClock.TabIndex = 49;
            this.CheckBoxSyncClock.Text = "Synchronize Device\'s Clock";
            this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
            // 
            // GroupBoxUnits
            // 
            this.GroupBoxUnits.Controls.Add(this.TU);
            this.GroupBoxUnits.Controls.Add(this.LabelCU);
            this.GroupBoxUnits.Controls.Add(this.CU);
            this.GroupBoxUnits.Controls.Add(this.LabelTU);
            this.GroupBoxUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxUnits.Location = new System.Drawing.Point(3, 279);
            this.GroupBoxUnits.Name = "GroupBoxUnits";
            this.GroupBoxUnits.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxUnits.TabIndex = 53;
            this.GroupBoxUnits.TabStop = false;
            this.GroupBoxUnits.Text = "Units";
            // 
            // TU
            // 
            this.TU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TU.FormattingEnabled = true;
            this.TU.Items.AddRange(new object[] {
            "C",
            "F"});
            this.TU.Location = new System.Drawing.Point(127, 32);
            this.TU.Name = "TU";
            this.TU.Size = new System.Drawing.Size(100, 21);
            this.TU.TabIndex = 30;
            // 
            // LabelCU
            // 
            this.LabelCU.AutoSize = true;
            this.LabelCU.Location = new System.Drawing.Point(6, 16);
            this.LabelCU.Name = "LabelCU";
            this.LabelCU.Size = new System.Drawing.Size(57, 13);
            this.LabelCU.TabIndex = 27;
            this.LabelCU.Text = "Count Unit";
            // 
            // CU
            // 
            this.CU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CU.FormattingEnabled = true;
            this.CU.Items.AddRange(new object[] {
            "CF",
            "/L",
            "TC",
            "M3"});
            this.CU.Location = new System.Drawing.Point(9, 32);
            this.CU.Name = "CU";
            this.CU.Size = new System.Drawing.Size(100, 21);
            this.CU.TabIndex = 28;
            // 
            // LabelTU
            // 
            this.LabelTU.AutoSize = true;
            this.LabelTU.Location = new System.Drawing.Point(124, 16);
            this.LabelTU.Name = "LabelTU";
            this.LabelTU.Size = new System.Drawing.Size(89, 13);
            this.LabelTU.TabIndex = 29;
            this.LabelTU.Text = "Temperature Unit";
            // 
            // GroupBoxSampling
            // 
            this.GroupBoxSampling.Controls.Add(this.ST);
            this.GroupBoxSampling.Controls.Add(this.SH);
            this.GroupBoxSampling.Controls.Add(this.LabelST);
            this.GroupBoxSampling.Controls.Add(this.SN);
            this.GroupBoxSampling.Controls.Add(this.LabelSH);
            this.GroupBoxSampling.Controls.Add(this.LabelSN);
            this.GroupBoxSampling.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxSampling.Location = new System.Drawing.Point(3, 219);
            this.GroupBoxSampling.Name = "GroupBoxSampling";
            this.GroupBoxSampling.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxSampling.TabIndex = 52;
            this.GroupBoxSampling.TabStop = false;
            this.GroupBoxSampling.Text = "Sampling";
            // 
            // ST
            // 
            this.ST.Location = new System.Drawing.Point(9, 32);
            this.ST.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.ST.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ST.Name = "ST";
            this.ST.Size = new System.Drawing.Size(100, 20);
            this.ST.TabIndex = 26;
            this.ST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ST.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // SH
            // 
            this.SH.Location = new System.Drawing.Point(127, 32);
            this.SH.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.SH.Name = "SH";
            this.SH.Size = new System.Drawing.Size(100, 20);
            this.SH.TabIndex = 25;
            this.SH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelST
            // 
            this.LabelST.AutoSize = true;
            this.LabelST.Location = new System.Drawing.Point(6, 15);
            this.LabelST.Name = "LabelST";
            this.LabelST.Size = new System.Drawing.Size(99, 13);
            this.LabelST.TabIndex = 23;
            this.LabelST.Text = "Sample Time (Sec.)";
            // 
            // SN
            // 
            this.SN.Location = new System.Drawing.Point(252, 32);
            this.SN.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.SN.Name = "SN";
            this.SN.Size = new System.Drawing.Size(100, 20);
            this.SN.TabIndex = 22;
            this.SN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelSH
            // 
            this.LabelSH.AutoSize = true;
            this.LabelSH.Location = new System.Drawing.Point(124, 15);
            this.LabelSH.Name = "LabelSH";
            this.LabelSH.Size = new System.Drawing.Size(86, 13);
            this.LabelSH.TabIndex = 16;
            this.LabelSH.Text = "Hold Time (Sec.)";
            // 
            // LabelSN
            // 
            this.LabelSN.AutoSize = true;
            this.LabelSN.Location = new System.Drawing.Point(249, 15);
            this.LabelSN.Name = "LabelSN";
            this.LabelSN.Size = new System.Drawing.Size(102, 13);
            this.LabelSN.TabIndex = 21;
            this.LabelSN.Text = "Number of Sampling";
            // 
            // GroupBoxReport
            // 
            this.GroupBoxReport.Controls.Add(this.SR);
            this.GroupBoxReport.Controls.Add(this.LabelSR);
            this.GroupBoxReport.Controls.Add(this.PRT);
            this.GroupBoxReport.Controls.Add(this.LabelPRT);
            this.GroupBoxReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxReport.Location = new System.Drawing.Point(3, 159);
            this.GroupBoxReport.Name = "GroupBoxReport";
            this.GroupBoxReport.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxReport.TabIndex = 51;
            this.GroupBoxReport.TabStop = false;
            this.GroupBoxReport.Text = "Report";
            // 
            // SR
            // 
            this.SR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SR.FormattingEnabled = true;
            this.SR.Items.AddRange(new object[] {
            "RS-232",
            "RS-485",
            "Printer"});
            this.SR.Location = new System.Drawing.Point(9, 32);
            this.SR.Name = "SR";
            this.SR.Size = new System.Drawing.Size(100, 21);
            this.SR.TabIndex = 24;
            // 
            // LabelSR
            // 
            this.LabelSR.AutoSize = true;
            this.LabelSR.Location = new System.Drawing.Point(6, 16);
            this.LabelSR.Name = "LabelSR";
            this.LabelSR.Size = new System.Drawing.Size(69, 13);
            this.LabelSR.TabIndex = 23;
            this.LabelSR.Text = "Report Mode";
            // 
            // PRT
            // 
            this.PRT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PRT.FormattingEnabled = true;
            this.PRT.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.PRT.Location = new System.Drawing.Point(127, 32);
            this.PRT.Name = "PRT";
            this.PRT.Size = new System.Drawing.Size(100, 21);
            this.PRT.TabIndex = 26;
            // 
            // LabelPRT
            // 
            this.LabelPRT.AutoSize = true;
            this.LabelPRT.Location = new System.Drawing.Point(124, 16);
            this.LabelPRT.Name = "LabelPRT";
            this.LabelPRT.Size = new System.Drawing.Size(37, 13);
            this.LabelPRT.TabIndex = 25;
            this.LabelPRT.Text = "Printer";
            // 
            // GroupBoxFavorites
            // 
            this.GroupBoxFavorites.Controls.Add(this.FD2);
            this.GroupBoxFavorites.Controls.Add(this.FA2);
            this.GroupBoxFavorites.Controls.Add(this.FD1);
            this.GroupBoxFavorites.Controls.Add(this.FA1);
            this.GroupBoxFavorites.Controls.Add(this.FS2);
            this.GroupBoxFavorites.Controls.Add(this.FS1);
            this.GroupBoxFavorites.Controls.Add(this.LabelFS2);
            this.GroupBoxFavorites.Controls.Add(this.SF);
            this.GroupBoxFavorites.Controls.Add(this.LabelFA1);
            this.GroupBoxFavorites.Controls.Add(this.LabelFA2);
            this.GroupBoxFavorites.Controls.Add(this.LabelFS1);
            this.GroupBoxFavorites.Controls.Add(this.LabelFD1);
            this.GroupBoxFavorites.Controls.Add(this.LabelFD2);
            this.GroupBoxFavorites.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxFavorites.Location = new System.Drawing.Point(3, 39);
            this.GroupBoxFavorites.Name = "GroupBoxFavorites";
            this.GroupBoxFavorites.Size = new System.Drawing.Size(753, 120);
            this.GroupBoxFavorites.TabIndex = 50;
            this.GroupBoxFavorites.TabStop = false;
            this.GroupBoxFavorites.Text = "Favorites Group";
            // 
            // FD2
            // 
            this.FD2.Location = new System.Drawing.Point(127, 93);
            this.FD2.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.FD2.Name = "FD2";
            this.FD2.Size = new System.Drawing.Size(100, 20);
            this.FD2.TabIndex = 29;
            this.FD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FA2
            // 
            this.FA2.Location = new System.Drawing.Point(9, 93);
            this.FA2.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.FA2.Name = "FA2";
            this.FA2.Size = new System.Drawing.Size(100, 20);
            this.FA2.TabIndex = 28;
            this.FA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FD1
            // 
            this.FD1.Location = new System.Drawing.Point(127, 55);
            this.FD1.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.FD1.Name = "FD1";
            this.FD1.Size = new System.Drawing.Size(100, 20);
            this.FD1.TabIndex = 27;
            this.FD1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FA1
            // 
            this.FA1.Location = new System.Drawing.Point(9, 55);
            this.FA1.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.FA1.Name = "FA1";
            this.FA1.Size = new System.Drawing.Size(100, 20);
            this.FA1.TabIndex = 26;
            this.FA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FS2
            // 
            this.FS2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FS2.FormattingEnabled = true;
            this.FS2.Items.AddRange(new object[] {
            "0.3u",
            "0.5u",
            "0.7u",
            "1.0u",
            "2.0u",
            "5.0u"});
            this.FS2.Location = new System.Drawing.Point(252, 92);
            this.FS2.Name = "FS2";
            this.FS2.Size = new System.Drawing.Size(100, 21);
            this.FS2.TabIndex = 20;
            // 
            // FS1
            // 
            this.FS1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FS1.FormattingEnabled = true;
            this.FS1.Items.AddRange(new object[] {
            "0.3u",
            "0.5u",
            "0.7u",
            "1.0u",
            "2.0u",
            "5.0u"});
            this.FS1.Location = new System.Drawing.Point(252, 54);
            this.FS1.Name = "FS1";
            this.FS1.Size = new System.Drawing.Size(100, 21);
            this.FS1.TabIndex = 19;
            // 
            // LabelFS2
            // 
            this.LabelFS2.AutoSize = true;
            this.LabelFS2.Location = new System.Drawing.Point(249, 77);
            this.LabelFS2.Name = "LabelFS2";
            this.LabelFS2.Size = new System.Drawing.Size(82, 13);
            this.LabelFS2.TabIndex = 13;
            this.LabelFS2.Text = "Favorites Size 2";
            // 
            // SF
            // 
            this.SF.AutoSize = true;
            this.SF.Location = new System.Drawing.Point(6, 18);
            this.SF.Name = "SF";
            this.SF.Size = new System.Drawing.Size(99, 17);
            this.SF.TabIndex = 14;
            this.SF.Text = "Favorites Mode";
            this.SF.UseVisualStyleBackColor = true;
            // 
            // LabelFA1
            // 
            this.LabelFA1.AutoSize = true;
            this.LabelFA1.Location = new System.Drawing.Point(6, 38);
            this.LabelFA1.Name = "LabelFA1";
            this.LabelFA1.Size = new System.Drawing.Size(112, 13);
            this.LabelFA1.TabIndex = 8;
            this.LabelFA1.Text = "Favorites Alarm Limit 1";
            // 
            // LabelFA2
            // 
            this.LabelFA2.AutoSize = true;
            this.LabelFA2.Location = new System.Drawing.Point(6, 77);
            this.LabelFA2.Name = "LabelFA2";
            this.LabelFA2.Size = new System.Drawing.Size(112, 13);
            this.LabelFA2.TabIndex = 9;
            this.LabelFA2.Text = "Favorites Alarm Limit 2";
            // 
            // LabelFS1
            // 
            this.LabelFS1.AutoSize = true;
            this.LabelFS1.Location = new System.Drawing.Point(249, 38);
            this.LabelFS1.Name = "LabelFS1";
            this.LabelFS1.Size = new System.Drawing.Size(82, 13);
            this.LabelFS1.TabIndex = 12;
            this.LabelFS1.Text = "Favorites Size 1";
            // 
            // LabelFD1
            // 
            this.LabelFD1.AutoSize = true;
            this.LabelFD1.Location = new System.Drawing.Point(124, 38);
            this.LabelFD1.Name = "LabelFD1";
            this.LabelFD1.Size = new System.Drawing.Size(119, 13);
            this.LabelFD1.TabIndex = 10;
            this.LabelFD1.Text = "Favorites DAC Range 1";
            // 
            // LabelFD2
            // 
            this.LabelFD2.AutoSize = true;
            this.LabelFD2.Location = new System.Drawing.Point(124, 77);
            this.LabelFD2.Name = "LabelFD2";
            this.LabelFD2.Size = new System.Drawing.Size(119, 13);
            this.LabelFD2.TabIndex = 11;
            this.LabelFD2.Text = "Favorites DAC Range 2";
            // 
            // PanelDeviceID
            // 
            this.PanelDeviceID.Controls.Add(this.SS);
            this.PanelDeviceID.Controls.Add(this.LabelSS);
            this.PanelDeviceID.Controls.Add(this.ID);
            this.PanelDeviceID.Controls.Add(this.LabelID);
            this.PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDeviceID.Location = new System.Drawing.Point(3, 3);
            this.PanelDeviceID.Name = "PanelDeviceID";
            this.PanelDeviceID.Size = new System.Drawing.Size(753, 36);
            this.PanelDeviceID.TabIndex = 54;
            // 
            // SS
            // 
            this.SS.Location = new System.Drawing.Point(245, 9);
            this.SS.Name = "SS";
            this.SS.ReadOnly = true;
            this.SS.Size = new System.Drawing.Size(107, 20);
            this.SS.TabIndex = 30;
            this.SS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelSS
            // 
            this.LabelSS.AutoSize = true;
            this.LabelSS.Location = new System.Drawing.Point(166, 12);
            this.LabelSS.Name = "LabelSS";
            this.LabelSS.Size = new System.Drawing.Size(73, 13);
            this.LabelSS.TabIndex = 29;
            this.LabelSS.Text = "Serial Number";
            // 
            // ID
            // 
            this.ID.Location = new System.Drawing.Point(60, 10);
            this.ID.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.ID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ID.Name = "ID";
            this.ID.Size = new System.Drawing.Size(100, 20);
            this.ID.TabIndex = 28;
            this.ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelID
            // 
            this.LabelID.AutoSize = true;
            this.LabelID.Location = new System.Drawing.Point(6, 12);
            this.LabelID.Name = "LabelID";
            this.LabelID.Size = new System.Drawing.Size(48, 13);
            this.LabelID.TabIndex = 5;
            this.LabelID.Text = "Location";
            // 
            // PlugInDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PlugInDevice";
            this.TabPageConnect.ResumeLayout(false);
            this.TabCtrlDevice.ResumeLayout(false);
            this.TabPageSetUp.ResumeLayout(false);
            this.TabPageSetUp.PerformLayout();
            this.TabPageMonitor.ResumeLayout(false);
            this.TabCtrlPlugIn.ResumeLayout(false);
            this.GroupBoxUnits.ResumeLayout(false);
            this.GroupBoxUnits.PerformLayout();
            this.GroupBoxSampling.ResumeLayout(false);
            this.GroupBoxSampling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SN)).EndInit();
            this.GroupBoxReport.ResumeLayout(false);
            this.GroupBoxReport.PerformLayout();
            this.GroupBoxFavorites.ResumeLayout(false);
            this.GroupBoxFavorites.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FA1)).EndInit();
            this.PanelDeviceID.ResumeLayout(false);
            this.PanelDeviceID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox CheckBoxSyncClock;
        private System.Windows.Forms.GroupBox GroupBoxUnits;
        private System.Windows.Forms.ComboBox TU;
        private System.Windows.Forms.Label LabelCU;
        private System.Windows.Forms.ComboBox CU;
        private System.Windows.Forms.Label LabelTU;
        private System.Windows.Forms.GroupBox GroupBoxSampling;
        private System.Windows.Forms.NumericUpDown ST;
        private System.Windows.Forms.NumericUpDown SH;
        private System.Windows.Forms.Label LabelST;
        private System.Windows.Forms.NumericUpDown SN;
        private System.Windows.Forms.Label LabelSH;
        private System.Windows.Forms.Label LabelSN;
        private System.Windows.Forms.GroupBox GroupBoxReport;
        private System.Windows.Forms.ComboBox SR;
        private System.Windows.Forms.Label LabelSR;
        private System.Windows.Forms.ComboBox PRT;
        private System.Windows.Forms.Label LabelPRT;
        private System.Windows.Forms.GroupBox GroupBoxFavorites;
        private System.Windows.Forms.NumericUpDown FD2;
        private System.Windows.Forms.NumericUpDown FA2;
        private System.Windows.Forms.NumericUpDown FD1;
        private System.Windows.Forms.NumericUpDown FA1;
        private System.Windows.Forms.ComboBox FS2;
        private System.Windows.Forms.ComboBox FS1;
        private System.Windows.Forms.Label LabelFS2;
        private System.Windows.Forms.CheckBox SF;
        private System.Windows.Forms.Label LabelFA1;
        private System.Windows.Forms.Label LabelFA2;
        private System.Windows.Forms.Label LabelFS1;
        private System.Windows.Forms.Label LabelFD1;
        private System.Windows.Forms.Label LabelFD2;
        private System.Windows.Forms.Panel PanelDeviceID;
        private System.Windows.Forms.MaskedTextBox SS;
        private System.Windows.Forms.Label LabelSS;
        private System.Windows.Forms.NumericUpDown ID;
        private System.Windows.Forms.Label LabelID;
    }
}
