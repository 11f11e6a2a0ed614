using System;
using System.Drawing;
using System.Threading;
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
    /// Keeps one message window on a thread of its own, so that it stays drawn (and its busy bar
    /// moving) while the thread that asked for it is busy.
    /// </summary>
    internal class ShortMessageHost
    {
        private readonly bool BusyBar;
        private readonly object HostLock = new object();
        private ShortMessageForm Form;

        public ShortMessageHost(bool BusyBar)
        {
            this.BusyBar = BusyBar;
        }

        public void Show(string Message, int Seconds)
        {
            lock (HostLock)
            {
                if (Form == null)
                {
                    Form = CreateForm();
                }
                ShortMessageForm MessageForm = Form;
                MessageForm.BeginInvoke(new Action(() => MessageForm.SetMessage(Message, Seconds)));
            }
        }

        public void Close()
        {
            lock (HostLock)
            {
                if (Form != null)
                {
                    ShortMessageForm MessageForm = Form;
                    Form = null;
                    MessageForm.BeginInvoke(new Action(MessageForm.Close));
                }
            }
        }

        private ShortMessageForm CreateForm()
        {
            ShortMessageForm NewForm = null;
            ManualResetEvent Ready = new ManualResetEvent(false);

            Thread FormThread = new Thread(() =>
            {
                NewForm = new ShortMessageForm(BusyBar);
                NewForm.HandleCreated += (s, e) => Ready.Set();
                NewForm.FormClosed += (s, e) =>
                {
                    // A window closed by its own timer is no longer the one to show messages in.
                    lock (HostLock)
                    {
                        if (Form == NewForm)
                            Form = null;
                    }
                };
                Application.Run(NewForm);
            });
            FormThread.IsBackground = true;
            FormThread.SetApartmentState(ApartmentState.STA);
            FormThread.Start();

            Ready.WaitOne();
            return NewForm;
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
            TimerClose.Tick += (s, e) => Close();
        }

        public void SetMessage(string Message, int Seconds)
        {
            LabelMessage.Text = Message;
            TimerClose.Stop();
            if (Seconds > 0)
            {
                TimerClose.Interval = Seconds * 1000;
                TimerClose.Start();
            }
            if (!Visible)
                Show();
            BringToFront();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            TimerClose.Stop();
            base.OnFormClosed(e);
        }
    }
}
