/*
 * Shows a modeless progress window that logs timestamped job status lines and counts elapsed time,
 * with a static wrapper that creates it on demand. The wrapper builds and shows the window on the
 * first status update, owned by Owner when that is set. It re-raises the window's cancel click as
 * its own static event. Log writes and clears may come from worker threads, since they marshal to
 * the UI thread. The stopwatch starts when the window is first shown and stops when it closes.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

using ClassLibraryGenericDevice;
using ClassLibraryBase;

namespace TelneTec {
	public class DeviceProgressWindow : Form {

		public event EventHandler OnCancel;

		private Stopwatch StopWatch = new Stopwatch();
		private string StrTimeElapsed = "Time Elapsed: ";

		public DeviceProgressWindow() {
			InitializeComponent();
		}

		private delegate void DelegateAppendLine(RichTextBox Ctrl, string Line);
		private static DelegateAppendLine ExecAppendLine = new DelegateAppendLine(AppendLine);

		/// <summary>
		/// Off the UI thread this queues itself through BeginInvoke and returns at once, so the
		/// line appears later. On the UI thread it writes "HH:mm:ss - ", the text and a line feed,
		/// then scrolls to the bottom.
		/// </summary>
		public static void AppendLine(RichTextBox Ctrl, string Line) {
			if (Ctrl.InvokeRequired) {
				Ctrl.BeginInvoke(ExecAppendLine, new object[] { Ctrl, Line });
			} else {
				Ctrl.AppendText(DateTime.Now.ToString("HH:mm:ss - "));
				Ctrl.AppendText(Line);
				Ctrl.AppendText(CtrlString.LF);

				NativeDllImport.VScrollBottom(Ctrl);
			}
		}

		public void SaveToFile(string FileName) {
			RichTextBoxMessage.SaveFile(FileName, RichTextBoxStreamType.PlainText);
		}

		private delegate void DelegateClearText(RichTextBox Ctrl);
		private static DelegateClearText ExecClearText = new DelegateClearText(ClearText);

		public static void ClearText(RichTextBox Ctrl) {
			if (Ctrl.InvokeRequired) {
				Ctrl.BeginInvoke(ExecClearText, new object[] { Ctrl });
			} else {
				Ctrl.Text = string.Empty;
			}
		}

		public void UpdateJobStatus(ThreadResultControl e) {
			// PadRight fills the job text with dashes to 20 characters, so "Read" becomes "Read"
			// plus 16 dashes, then the status. Longer text is not cut.
			AppendLine(RichTextBoxMessage, e.JobToDo.ToString().PadRight(20, '-') + e.JobStatus.ToString());
		}

		public void Clear() {
			ClearText(RichTextBoxMessage);
		}

		private void ButtonCancel_Click(object sender, EventArgs e) {
			if (OnCancel != null) {
				OnCancel(this, new EventArgs());
			}
		}

		private void timerElapsedTime_Tick(object sender, EventArgs e) {
			// The "hh" format shows only the hours part of the TimeSpan, so any whole days are not
			// displayed.
			LabelTime.Text  = StrTimeElapsed + StopWatch.Elapsed.ToString(@"hh\:mm\:ss");
		}

		private void GlobalizeText() {
			// Load runs before Shown, so the label has the localized prefix before the timer first
			// ticks.
			StrTimeElapsed = UtilityFunc.GetResourceString("TELPS", "Time Elapsed") + ": ";
			LabelTime.Text = StrTimeElapsed;

			ButtonCancel.Text = UtilityFunc.GetResourceString("CAN", ButtonCancel.Text);

			this.Text = UtilityFunc.GetResourceString("PROG", "Progress") + "...";
		}

		private void DeviceProgressWindow_Load(object sender, EventArgs e) {
			GlobalizeText();
		}

		private void DeviceProgressWindow_Shown(object sender, EventArgs e) {
			timerElapsedTime.Enabled = true;

			StopWatch.Reset();
			StopWatch.Start();
		}

		private void DeviceProgressWindow_FormClosed(object sender, FormClosedEventArgs e) {
			StopWatch.Stop();
			timerElapsedTime.Enabled = false;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceProgressWindow));
			this.PanelFunc = new System.Windows.Forms.Panel();
			this.LabelTime = new System.Windows.Forms.Label();
			this.PictureBoxCircle = new System.Windows.Forms.PictureBox();
			this.PanelSpacing = new System.Windows.Forms.Panel();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.RichTextBoxMessage = new System.Windows.Forms.RichTextBox();
			this.PanelMessage = new System.Windows.Forms.Panel();
			this.timerElapsedTime = new System.Windows.Forms.Timer(this.components);
			this.PanelFunc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxCircle)).BeginInit();
			this.PanelMessage.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelFunc
			// 
			this.PanelFunc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelFunc.Controls.Add(this.LabelTime);
			this.PanelFunc.Controls.Add(this.PictureBoxCircle);
			this.PanelFunc.Controls.Add(this.PanelSpacing);
			this.PanelFunc.Controls.Add(this.ButtonCancel);
			this.PanelFunc.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PanelFunc.Location = new System.Drawing.Point(0, 162);
			this.PanelFunc.Name = "PanelFunc";
			this.PanelFunc.Padding = new System.Windows.Forms.Padding(5);
			this.PanelFunc.Size = new System.Drawing.Size(366, 45);
			this.PanelFunc.TabIndex = 1;
			// 
			// LabelTime
			// 
			this.LabelTime.BackColor = System.Drawing.Color.White;
			this.LabelTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LabelTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelTime.Location = new System.Drawing.Point(38, 5);
			this.LabelTime.Name = "LabelTime";
			this.LabelTime.Size = new System.Drawing.Size(241, 33);
			this.LabelTime.TabIndex = 4;
			this.LabelTime.Text = "Time Elapsed: ";
			this.LabelTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PictureBoxCircle
			// 
			this.PictureBoxCircle.BackColor = System.Drawing.Color.White;
			this.PictureBoxCircle.Dock = System.Windows.Forms.DockStyle.Left;
			this.PictureBoxCircle.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxCircle.Image")));
			this.PictureBoxCircle.Location = new System.Drawing.Point(5, 5);
			this.PictureBoxCircle.Name = "PictureBoxCircle";
			this.PictureBoxCircle.Size = new System.Drawing.Size(33, 33);
			this.PictureBoxCircle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PictureBoxCircle.TabIndex = 3;
			this.PictureBoxCircle.TabStop = false;
			// 
			// PanelSpacing
			// 
			this.PanelSpacing.Dock = System.Windows.Forms.DockStyle.Right;
			this.PanelSpacing.Location = new System.Drawing.Point(279, 5);
			this.PanelSpacing.Name = "PanelSpacing";
			this.PanelSpacing.Size = new System.Drawing.Size(5, 33);
			this.PanelSpacing.TabIndex = 2;
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.BackColor = System.Drawing.Color.White;
			this.ButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.ButtonCancel.FlatAppearance.BorderSize = 0;
			this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonCancel.Image = global::TelneTec.Properties.Resources.Quit_Icon_16px;
			this.ButtonCancel.Location = new System.Drawing.Point(284, 5);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 33);
			this.ButtonCancel.TabIndex = 0;
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.ButtonCancel.UseVisualStyleBackColor = false;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// RichTextBoxMessage
			// 
			this.RichTextBoxMessage.BackColor = System.Drawing.Color.White;
			this.RichTextBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.RichTextBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RichTextBoxMessage.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RichTextBoxMessage.ForeColor = System.Drawing.Color.Black;
			this.RichTextBoxMessage.Location = new System.Drawing.Point(6, 6);
			this.RichTextBoxMessage.Name = "RichTextBoxMessage";
			this.RichTextBoxMessage.Size = new System.Drawing.Size(354, 156);
			this.RichTextBoxMessage.TabIndex = 2;
			this.RichTextBoxMessage.Text = "";
			this.RichTextBoxMessage.WordWrap = false;
			// 
			// PanelMessage
			// 
			this.PanelMessage.Controls.Add(this.RichTextBoxMessage);
			this.PanelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMessage.Location = new System.Drawing.Point(0, 0);
			this.PanelMessage.Name = "PanelMessage";
			this.PanelMessage.Padding = new System.Windows.Forms.Padding(6, 6, 6, 0);
			this.PanelMessage.Size = new System.Drawing.Size(366, 162);
			this.PanelMessage.TabIndex = 3;
			// 
			// timerElapsedTime
			// 
			this.timerElapsedTime.Interval = 1000;
			this.timerElapsedTime.Tick += new System.EventHandler(this.timerElapsedTime_Tick);
			// 
			// DeviceProgressWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
			this.ClientSize = new System.Drawing.Size(366, 207);
			this.ControlBox = false;
			this.Controls.Add(this.PanelMessage);
			this.Controls.Add(this.PanelFunc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DeviceProgressWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Progress...";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceProgressWindow_FormClosed);
			this.Load += new System.EventHandler(this.DeviceProgressWindow_Load);
			this.Shown += new System.EventHandler(this.DeviceProgressWindow_Shown);
			this.PanelFunc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxCircle)).EndInit();
			this.PanelMessage.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private Button ButtonCancel;
		private Label LabelTime;
		private Panel PanelFunc;
		private Panel PanelMessage;
		private Panel PanelSpacing;
		private PictureBox PictureBoxCircle;
		private RichTextBox RichTextBoxMessage;
		private Timer timerElapsedTime;
	}

	public class DeviceProgress {
		private static DeviceProgressWindow Dialog;
		public static IWin32Window Owner;

		public static void SaveToFile(string FileName) {
			// A window must be open here, because Dialog is only set by UpdateJobStatus.
			Dialog.SaveToFile(FileName);
		}

		public static void Close() {
			if (Dialog != null) {
				Dialog.Close();
				// Clearing the reference makes the next UpdateJobStatus open a new window.
				Dialog = null;
			}
		}

		public static void UpdateJobStatus(ThreadResultControl e) {
			if (Dialog == null) {
				Dialog = new DeviceProgressWindow();
				Dialog.OnCancel += Dialog_OnCancel;

				Dialog.BringToFront();
				if (Owner == null) { 
					Dialog.Show();
				} else {
					Dialog.Show(Owner);
				}
			}

			Dialog.UpdateJobStatus(e);
		}

		public static event EventHandler OnCancel;
		private static void Dialog_OnCancel(object sender, EventArgs e) {
			if (OnCancel != null) {
				// The window is passed on as the sender.
				OnCancel(sender, new EventArgs());
			}
		}
	}
}
