/*
 * Shows one small topmost message window at a time, driven by a static front end through its own
 * host; ShortMessage's host has no busy bar. The host keeps at most one live form and reuses it,
 * so a second Show replaces the text instead of opening a second window. A call made off the UI
 * thread is posted with BeginInvoke to the form, or to the first open form, and runs again there.
 * A positive Seconds starts a timer that closes the window; zero leaves it open until Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>
    /// A small non-modal message window. Show and Close may be called from any thread.
    /// </summary>
    public static class ShortMessage
    {
        private static readonly ShortMessageHost Host = new ShortMessageHost(false);

        public static void Show(string Message)
        {
            // Seconds of 0 starts no timer, so the window stays until Close is called.
            Host.Show(Message, 0);
        }

        /// <summary>
        /// Shows the message and closes it after the given number of seconds.
        /// </summary>
        public static void Show(string Message, int Seconds)
        {
            Host.Show(Message, Seconds);
        }

        public static void Close()
        {
            Host.Close();
        }
    }

    /// <summary>
    /// Keeps one message window on the UI thread. Calls from other threads are passed to it (to
    /// the window itself, or to the program's first open form).
    /// </summary>
    internal class ShortMessageHost
    {
        private readonly bool BusyBar;
        private ShortMessageForm Form;

        public ShortMessageHost(bool BusyBar)
        {
            this.BusyBar = BusyBar;
        }

        private Control UiControl
        {
            get
            {
                if (Form != null && !Form.IsDisposed)
                    return Form;
                // With no message form and no open form this is null, and the caller then works on
                // the current thread without posting.
                return Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            }
        }

        public void Show(string Message, int Seconds)
        {
            Control Ui = UiControl;
            if (Ui != null && Ui.InvokeRequired)
            {
                // The call runs again on the UI thread; the return keeps this thread from touching
                // the form.
                Ui.BeginInvoke(new Action(() => Show(Message, Seconds)));
                return;
            }

            // A non-modal form is disposed when it closes, by Close or by its timer, so a new one
            // is built here.
            if (Form == null || Form.IsDisposed)
            {
                Form = new ShortMessageForm(BusyBar);
            }
            Form.SetMessage(Message, Seconds);
        }

        public void Close()
        {
            Control Ui = UiControl;
            if (Ui != null && Ui.InvokeRequired)
            {
                Ui.BeginInvoke(new Action(Close));
                return;
            }

            if (Form != null)
            {
                if (!Form.IsDisposed)
                    Form.Close();
                Form = null;
            }
        }
    }

    internal class ShortMessageForm : Form
    {
        private readonly Label LabelMessage;
        private readonly System.Windows.Forms.Timer TimerClose;

        public ShortMessageForm(bool BusyBar)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ControlBox = false;
            // The busy bar variant is 22 pixels taller to fit the 18-pixel bar below the label.
            ClientSize = new Size(320, BusyBar ? 86 : 64);

            LabelMessage = new Label();
            LabelMessage.Dock = DockStyle.Fill;
            LabelMessage.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(LabelMessage);

            if (BusyBar)
            {
                ProgressBar Bar = new ProgressBar();
                Bar.Style = ProgressBarStyle.Marquee;
                Bar.MarqueeAnimationSpeed = 30;
                Bar.Dock = DockStyle.Bottom;
                Bar.Height = 18;
                Controls.Add(Bar);
            }

            TimerClose = new System.Windows.Forms.Timer();
            // A Windows Forms timer ticks on the UI thread, so Close needs no posting here.
            TimerClose.Tick += (s, e) => Close();
        }

        public void SetMessage(string Message, int Seconds)
        {
            LabelMessage.Text = Message;
            // Stopping first restarts the count for each message: Show("a", 5) then Show("b", 2)
            // four seconds later closes two seconds after "b", and a later Seconds of 0 cancels
            // the pending close.
            TimerClose.Stop();
            if (Seconds > 0)
            {
                // Seconds to milliseconds, e.g. 3 becomes 3000.
                TimerClose.Interval = Seconds * 1000;
                TimerClose.Start();
            }
            if (!Visible)
                Show();
            BringToFront();
            // Drawn at once: the thread that shows it is often about to be busy.
            Refresh();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            TimerClose.Stop();
            base.OnFormClosed(e);
        }
    }
}
