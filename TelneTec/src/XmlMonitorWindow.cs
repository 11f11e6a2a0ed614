/*
 * Shows the most recent XML messages as a newest-first list, with the selected message's text
 * beside it. Push adds each message at the top, selects it and trims the list. Export writes the
 * kept messages to a text file, oldest first, and opens it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ClassLibraryBase;
namespace TelneTec
{
	public class XmlMonitorWindow : Form
	{
		private const int MaxCount = 100;

		private IContainer components;

		private Panel PanelFunc;

		private ListBox ListBoxXmlItem;

		private Splitter SplitterXml;

		private RichTextBox RichTextBoxXml;

		private Panel PanelXmlView;
		private Button ButtonClear;
		private Button ButtonHide;
		private Button ButtonExport;

		public XmlMonitorWindow()
		{
			this.InitializeComponent();
		}

		public void Push(string From, XmlMonitorItem.XmlDirectionType Direction, string XmlString)
		{
			this.ListBoxXmlItem.Items.Insert(0, new XmlMonitorItem(From, Direction, XmlString));
			// Selecting the new entry lets ListBoxXmlItem_SelectedIndexChanged show its XML in the
			// text box.
			this.ListBoxXmlItem.SelectedIndex = 0;
			// Removing from the end drops the oldest entries. For example, the 101st push removes
			// the entry left at index 100.
			while (this.ListBoxXmlItem.Items.Count > 100)
			{
				this.ListBoxXmlItem.Items.RemoveAt(this.ListBoxXmlItem.Items.Count - 1);
			}
			this.Text = "Xml Monitor..Last " + this.ListBoxXmlItem.Items.Count;
		}

		private void ListBoxXmlItem_SelectedIndexChanged(object sender, EventArgs e)
		{
			XmlMonitorItem xmlMonitorItem = this.ListBoxXmlItem.SelectedItem as XmlMonitorItem;
			// The selection is null when nothing is selected, for example after Clear; the text
			// box is then left unchanged.
			if (xmlMonitorItem == null)
			{
				return;
			}
			this.RichTextBoxXml.Text = xmlMonitorItem.XmlString;
		}

		private void ButtonClear_Click(object sender, EventArgs e)
		{
			this.ListBoxXmlItem.Items.Clear();
			this.RichTextBoxXml.Text = string.Empty;
		}

		private void ButtonHide_Click(object sender, EventArgs e)
		{
			base.Hide();
		}

		private void ButtonExport_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "Export XML info";
			saveFileDialog.Filter = "TXT|*.TXT";
			saveFileDialog.DefaultExt = "*.TXT";
			saveFileDialog.FileName = Path.Combine(DirectoryFunc.DefaultDiagnosticFolder, "XmlLog.TXT");
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName);
				// Walking from the last index down to 0 reverses the list's newest-first order, so
				// the file reads oldest first.
				for (int i = this.ListBoxXmlItem.Items.Count - 1; i >= 0; i--)
				{
					XmlMonitorItem xmlMonitorItem = this.ListBoxXmlItem.Items[i] as XmlMonitorItem;
					streamWriter.WriteLine(xmlMonitorItem.ToString());
					streamWriter.WriteLine(xmlMonitorItem.XmlString);
					streamWriter.WriteLine();
				}
				streamWriter.Close();
				// Starting the file path opens the export with the shell's default program for
				// .TXT files.
				Process.Start(saveFileDialog.FileName);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.PanelFunc = new System.Windows.Forms.Panel();
            this.ButtonExport = new System.Windows.Forms.Button();
            this.ButtonClear = new System.Windows.Forms.Button();
            this.ButtonHide = new System.Windows.Forms.Button();
            this.ListBoxXmlItem = new System.Windows.Forms.ListBox();
            this.SplitterXml = new System.Windows.Forms.Splitter();
            this.RichTextBoxXml = new System.Windows.Forms.RichTextBox();
            this.PanelXmlView = new System.Windows.Forms.Panel();
            this.PanelFunc.SuspendLayout();
            this.PanelXmlView.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelFunc
            // 
            this.PanelFunc.Controls.Add(this.ButtonExport);
            this.PanelFunc.Controls.Add(this.ButtonClear);
            this.PanelFunc.Controls.Add(this.ButtonHide);
            this.PanelFunc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelFunc.Location = new System.Drawing.Point(6, 304);
            this.PanelFunc.Name = "PanelFunc";
            this.PanelFunc.Size = new System.Drawing.Size(749, 50);
            this.PanelFunc.TabIndex = 0;
            // 
            // ButtonExport
            // 
            this.ButtonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExport.BackColor = System.Drawing.Color.White;
            this.ButtonExport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.ButtonExport.FlatAppearance.BorderSize = 2;
            this.ButtonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.ButtonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonExport.Location = new System.Drawing.Point(499, 12);
            this.ButtonExport.Name = "ButtonExport";
            this.ButtonExport.Size = new System.Drawing.Size(75, 35);
            this.ButtonExport.TabIndex = 43;
            this.ButtonExport.Text = "Export";
            this.ButtonExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonExport.UseVisualStyleBackColor = false;
            this.ButtonExport.Click += new System.EventHandler(this.ButtonExport_Click);
            // 
            // ButtonClear
            // 
            this.ButtonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClear.BackColor = System.Drawing.Color.White;
            this.ButtonClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.ButtonClear.FlatAppearance.BorderSize = 2;
            this.ButtonClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.ButtonClear.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonClear.Location = new System.Drawing.Point(580, 12);
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.Size = new System.Drawing.Size(75, 35);
            this.ButtonClear.TabIndex = 41;
            this.ButtonClear.Text = "Clear";
            this.ButtonClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonClear.UseVisualStyleBackColor = false;
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // ButtonHide
            // 
            this.ButtonHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonHide.BackColor = System.Drawing.Color.White;
            this.ButtonHide.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.ButtonHide.FlatAppearance.BorderSize = 2;
            this.ButtonHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonHide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.ButtonHide.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonHide.Location = new System.Drawing.Point(661, 12);
            this.ButtonHide.Name = "ButtonHide";
            this.ButtonHide.Size = new System.Drawing.Size(75, 35);
            this.ButtonHide.TabIndex = 42;
            this.ButtonHide.Text = "Hide";
            this.ButtonHide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonHide.UseVisualStyleBackColor = false;
            this.ButtonHide.Click += new System.EventHandler(this.ButtonHide_Click);
            // 
            // ListBoxXmlItem
            // 
            this.ListBoxXmlItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.ListBoxXmlItem.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBoxXmlItem.FormattingEnabled = true;
            this.ListBoxXmlItem.ItemHeight = 14;
            this.ListBoxXmlItem.Location = new System.Drawing.Point(6, 6);
            this.ListBoxXmlItem.Name = "ListBoxXmlItem";
            this.ListBoxXmlItem.Size = new System.Drawing.Size(349, 298);
            this.ListBoxXmlItem.TabIndex = 1;
            this.ListBoxXmlItem.SelectedIndexChanged += new System.EventHandler(this.ListBoxXmlItem_SelectedIndexChanged);
            // 
            // SplitterXml
            // 
            this.SplitterXml.Location = new System.Drawing.Point(355, 6);
            this.SplitterXml.Name = "SplitterXml";
            this.SplitterXml.Size = new System.Drawing.Size(3, 298);
            this.SplitterXml.TabIndex = 2;
            this.SplitterXml.TabStop = false;
            // 
            // RichTextBoxXml
            // 
            this.RichTextBoxXml.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxXml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxXml.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBoxXml.Location = new System.Drawing.Point(3, 0);
            this.RichTextBoxXml.Name = "RichTextBoxXml";
            this.RichTextBoxXml.Size = new System.Drawing.Size(394, 298);
            this.RichTextBoxXml.TabIndex = 3;
            this.RichTextBoxXml.Text = "";
            // 
            // PanelXmlView
            // 
            this.PanelXmlView.Controls.Add(this.RichTextBoxXml);
            this.PanelXmlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelXmlView.Location = new System.Drawing.Point(358, 6);
            this.PanelXmlView.Name = "PanelXmlView";
            this.PanelXmlView.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.PanelXmlView.Size = new System.Drawing.Size(397, 298);
            this.PanelXmlView.TabIndex = 4;
            // 
            // XmlMonitorWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.ClientSize = new System.Drawing.Size(761, 360);
            this.ControlBox = false;
            this.Controls.Add(this.PanelXmlView);
            this.Controls.Add(this.SplitterXml);
            this.Controls.Add(this.ListBoxXmlItem);
            this.Controls.Add(this.PanelFunc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "XmlMonitorWindow";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Xml Monitor";
            this.PanelFunc.ResumeLayout(false);
            this.PanelXmlView.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
