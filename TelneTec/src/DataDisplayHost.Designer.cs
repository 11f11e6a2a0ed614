using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using ClassLibraryBase;

namespace TelneTec
{
    public class DataDisplayHost : UserControl, InterfaceGlobalizeText
    {

        #region Private Member Variables

        private System.ComponentModel.IContainer components;
        private RichTextBox RichTextBoxTemplate;

        #endregion

        #region Protected Member Variables

        protected TabControl TabCtrl;
        protected TabPage TabPageTemplate;

        #endregion

        public DataDisplayHost()
        {
            InitializeComponent();
        }
        #region InterfaceGlobalizeText Members
        public void GlobalizeText()
        {
            foreach (object p in TabCtrl.TabPages)
            {
                foreach (Control c in (p as TabPage).Controls)
                {
                    if (c is InterfaceGlobalizeText)
                    {
                        (c as InterfaceGlobalizeText).GlobalizeText();
                    }
                }
            }
        }
        #endregion

        public virtual void Clear()
        {
            foreach (TabPage tp in this.TabCtrl.TabPages)
            {
                if (tp.Controls.Count > 0)
                {
                    if(tp.Controls[0] is CsvDataDisplayControl)
                    {
                        (tp.Controls[0] as CsvDataDisplayControl).Clear();
                    }
                    else if (tp.Controls[0] is RichTextBox)
                    {
                        (tp.Controls[0] as RichTextBox).Clear();
                    }
                }
            }
            TabCtrl.TabPages.Clear();
        }
        public void LoadCsv(string TabName, string EventFileName, string DataFileName)
        {
            CsvDataDisplayControl Ctrl = new CsvDataDisplayControl();
            Ctrl.Dock = DockStyle.Fill;
            Ctrl.MultipleChart = false;
            Ctrl.Clear();
            Ctrl.GlobalizeText();

            TabPage NewTabPage = new TabPage();
            NewTabPage.Controls.Add(Ctrl);

            NewTabPage.Text = TabName;
            NewTabPage.Tag = true;
            this.TabCtrl.TabPages.Add(NewTabPage);
            Ctrl.LoadCsv(EventFileName, DataFileName);
        }
        public void LoadCsv(string DataFileName)
        {
            CsvDataDisplayControl Ctrl = new CsvDataDisplayControl();
            Ctrl.Dock = DockStyle.Fill;
            Ctrl.MultipleChart = false;
            Ctrl.Clear();
            Ctrl.GlobalizeText();

            TabPage NewTabPage = new TabPage();
            NewTabPage.Controls.Add(Ctrl);

            NewTabPage.Text = Path.GetFileName(DataFileName);
            NewTabPage.Tag = true;
            this.TabCtrl.TabPages.Add(NewTabPage);
            Ctrl.LoadCsv(DataFileName);
        }
        public void LoadTxt(string FileName)
        {
            RichTextBox RTB = new RichTextBox();
            RTB.Font = this.RichTextBoxTemplate.Font;
            RTB.BackColor = this.RichTextBoxTemplate.BackColor;
            RTB.Dock = DockStyle.Fill;
            if (Path.GetFileName(FileName) == UtilityFunc.FileNameDiagnostic)
            {
                RTB.WordWrap = true;
            }
            else
            {
                RTB.WordWrap = false;
            }
            RTB.ReadOnly = true;

            if (Path.GetExtension(FileName).ToUpper() == UtilityFunc.ExtensionRTF)
            {
                RTB.LoadFile(FileName, RichTextBoxStreamType.RichText);
            }
            else
            {
                string ss = FileReadWriteUtility.ReadAsString(FileName);
                if (ss.IndexOf('\x00') >= 0)
                {
                    ss = ss.Replace(CtrlString.NULL, string.Empty);
                }
                RTB.Text = ss;
            }

            TabPage NewTabPage = new TabPage();
            NewTabPage.Controls.Add(RTB);

            NewTabPage.Text = Path.GetFileName(FileName);
            NewTabPage.Tag = false;
            this.TabCtrl.TabPages.Add(NewTabPage);
        }

        #region private functions
            #region Component Designer generated code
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
        /// This method is required for Windows Forms support.
        /// </summary>
        private void InitializeComponent()
        {
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.TabPageTemplate = new System.Windows.Forms.TabPage();
            this.RichTextBoxTemplate = new System.Windows.Forms.RichTextBox();
            this.TabCtrl.SuspendLayout();
            this.TabPageTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabCtrl
            // 
            this.TabCtrl.Controls.Add(this.TabPageTemplate);
            this.TabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCtrl.Location = new System.Drawing.Point(0, 0);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(613, 586);
            this.TabCtrl.TabIndex = 0;
            // 
            // TabPageTemplate
            // 
            this.TabPageTemplate.Controls.Add(this.RichTextBoxTemplate);
            this.TabPageTemplate.Location = new System.Drawing.Point(4, 22);
            this.TabPageTemplate.Name = "TabPageTemplate";
            this.TabPageTemplate.Padding = new System.Windows.Forms.Padding(6);
            this.TabPageTemplate.Size = new System.Drawing.Size(605, 560);
            this.TabPageTemplate.TabIndex = 0;
            this.TabPageTemplate.Text = "Template";
            this.TabPageTemplate.UseVisualStyleBackColor = true;
            // 
            // RichTextBoxTemplate
            // 
            this.RichTextBoxTemplate.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.RichTextBoxTemplate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxTemplate.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBoxTemplate.Location = new System.Drawing.Point(6, 6);
            this.RichTextBoxTemplate.Name = "RichTextBoxTemplate";
            this.RichTextBoxTemplate.ReadOnly = true;
            this.RichTextBoxTemplate.Size = new System.Drawing.Size(593, 548);
            this.RichTextBoxTemplate.TabIndex = 0;
            this.RichTextBoxTemplate.Text = "Text File Display Area";
            this.RichTextBoxTemplate.WordWrap = false;
            // 
            // DataDisplayHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabCtrl);
            this.Name = "DataDisplayHost";
            this.Size = new System.Drawing.Size(613, 586);
            this.TabCtrl.ResumeLayout(false);
            this.TabPageTemplate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion  
        #endregion
        #endregion
    }
}
