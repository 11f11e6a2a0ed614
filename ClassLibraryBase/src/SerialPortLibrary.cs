/*
 * A RichTextBox subclass that serves as a terminal view: keystrokes are raised as TerminalKeyPress
 * instead of being typed into the box, and text passed to the SendToTerminal overloads is queued
 * with BeginInvoke onto the control's thread. The private Append methods then trim the buffer
 * under a mutex and either append a whole block or process it character by character. The LFneeded
 * flag is shared by ProcessChar, CheckTextCtrlSize and ExecClearText. PortDataEventArg carries one
 * chunk of data both as a string and as a byte slice.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    public class PortDataEventArg : EventArgs
    {
        public Byte[] ByteData { get; private set; }
        public string StringData { get; private set; }
        public int StartIdx { get; private set; }
        public int Count { get; private set; }

        /// <summary>
        /// Only stores the arguments; nothing checks StartIdx and Count against ByteData's length,
        /// and either reference may be null.
        /// </summary>
        public PortDataEventArg(string StringData, Byte[] ByteData, int StartIdx, int Count)
        {
            this.StringData = StringData;
            this.ByteData = ByteData;
            this.StartIdx = StartIdx;  // Index into ByteData where data starts
            this.Count = Count;
        }
    }

    [ToolboxItem(false)]
    public class TerminalTextControl: RichTextBox
    {
# region TextControl Keyboard Handling

        /// <summary>
        /// Win32 message that carries a translated character code in WParam.
        /// </summary>
        const int WM_CHAR = 0x0102;

        /// <summary>
        /// Delegate types used with BeginInvoke so appends and clears run on the control's own
        /// thread.
        /// </summary>
        private delegate void DelegateAppendByteArrayToTerminal(byte[] Data);
        private delegate void DelegateAppendCharArrayToTerminal(char[] Data);
        private delegate void DelegateAppendCharToTerminal(char Data);
        private delegate void DelegateClearTextEdit();
 
        /// <summary>
        /// While true, both key overrides pass every message straight to the base class, so
        /// BackSpace's own edit is not reported as a key press.
        /// </summary>
        private bool SkipKeyBoardEvent = false;

        [Category("Key")]
        [Description("Occurs when the control has focus and the user presses and releases a key.")]
        public event EventHandler<KeyBoardEventArgs> TerminalKeyPress;

        [DefaultValue(false)]
        [Description("Indicates whether the control echos key presses.")]
        [Category("Behavior")]
        [Bindable(true)]
        public bool Echo { get; private set; }

        public void BackSpace()
        {
            try
            {
                // The box edits itself below. This flag keeps ProcessCmdKey from raising
                // TerminalKeyPress meanwhile.
                SkipKeyBoardEvent = true;  // Avoid infinite recursion
                // The last received character is removed in managed code: a synthesized '\b'
                // keystroke (SendKeys) only reaches a box that owns the keyboard focus.
                this.SelectionStart = this.Text.Length; //Set the current caret position at the end
                this.Focus();
                // Guards empty text; for "ab", Select(1,1) followed by an empty SelectedText
                // leaves "a".
                if (this.TextLength > 0)
                {
                    this.Select(this.TextLength - 1, 1);
                    this.SelectedText = string.Empty;
                }
            }
            finally
            {
                // Runs even if the edit throws, so the flag cannot stay set and silence all later
                // key events.
                SkipKeyBoardEvent = false;
                this.Focus();
            }
        }

        [System.Security.Permissions.SecurityPermission(
          System.Security.Permissions.SecurityAction.LinkDemand,
          Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode
          )]
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            if (SkipKeyBoardEvent)  // Avoid infinite recursion
            {
                return base.ProcessCmdKey(ref m, keyData);
            }

            // keyData includes modifier bits, so Shift+Enter does not equal Keys.Return and falls
            // through to the base handler.
            if (keyData == (Keys.Return))
            {
                if (TerminalKeyPress != null)
                {
                    TerminalKeyPress.Invoke(this, new KeyBoardEventArgs('\r'));
                }
                // Returning true marks the key as handled, so the box neither inserts a newline
                // nor deletes a character itself.
                return true;
            }

            if (keyData == (Keys.Back))
            {
                if (TerminalKeyPress != null)
                {
                    TerminalKeyPress.Invoke(this, new KeyBoardEventArgs('\b'));
                }
                return true;
            }
            return base.ProcessCmdKey(ref m, keyData);
        }

        [System.Security.Permissions.SecurityPermission(
          System.Security.Permissions.SecurityAction.LinkDemand,
          Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode
          )]
        protected override bool ProcessKeyMessage(ref Message m)
        {
            if (SkipKeyBoardEvent)  // Avoid infinite recursion
            {
                return base.ProcessKeyMessage(ref m);
            }

            // Every character message is consumed and reported; returning true keeps the box from
            // inserting it. Other key messages still reach the base class.
            if (m.Msg == WM_CHAR && !Echo)
            {
                // KeyData has uint data
                char eventChar = (char)(int)m.WParam;

                if (TerminalKeyPress != null)
                {
                    TerminalKeyPress.Invoke(this, new KeyBoardEventArgs(eventChar));
                }
                return true;
            }
            return base.ProcessKeyMessage(ref m);
        }
#  endregion 

        #region Terminal

        /// <summary>
        /// Cap of 10,485,760 characters kept in the box.
        /// </summary>
        const int MaxTerminalBufferSize = 10 * 1024 * 1024;

        public bool TerminalActive { get; set; }
        public bool TerminalReceiveData { get; set; }
        /// <summary>
        /// Set by '\r' so that the line break is written only when a later character arrives. For
        /// "\r\n", '\r' sets it and '\n' clears it and appends LF once; for "a\rb", 'b' first
        /// appends LF and then 'b'.
        /// </summary>
        private bool LFneeded;
        /// <summary>
        /// Running count compared with the cap; the bulk paths add whole string lengths.
        /// </summary>
        private int TotalCharCount;
        /// <summary>
        /// Serializes the Append methods around trimming and writing.
        /// </summary>
        Mutex MutexTerminalTextCtrl = new Mutex();

        public TerminalTextControl()
        {
            Echo = false;
            this.GotFocus += TerminalTextControl_GotFocus;
            // The delegates are created once and reused by every BeginInvoke call.
            ExecAppendCharToTerminal = new DelegateAppendCharToTerminal(AppendCharToTerminal);
            ExecAppendCharArrayToTerminal = new DelegateAppendCharArrayToTerminal(AppendCharArrayToTerminal);
            ExecAppendByteArrayToTerminal = new DelegateAppendByteArrayToTerminal(AppendByteArrayToTerminal);
        }

        void TerminalTextControl_GotFocus(object sender, EventArgs e)
        {
            // Moves the caret to the end on focus, so a click elsewhere does not leave the
            // insertion point inside old output.
            this.SelectionStart = this.TextLength;
            this.SelectionLength = 0;
        }

        private DelegateAppendCharToTerminal ExecAppendCharToTerminal;
        private DelegateAppendCharArrayToTerminal ExecAppendCharArrayToTerminal;
        private DelegateAppendByteArrayToTerminal ExecAppendByteArrayToTerminal;

        private void ProcessChar(char CharData)
        {
            switch (CharData)
            {
                case '\n':  // Line feed
                    LFneeded = false;
                    this.AppendText(CtrlString.LF);
                    NativeDllImport.VScrollBottom(this);
                    break;

                case '\b':  // Backspace
                    // Removes the last character of the text rather than echoing '\b'.
                    BackSpace();
                    break;

                default:
                    if (CharData == '\r')  // Carriage return
                    {
                        LFneeded = true;
                    }
                    else
                    {
                        if (LFneeded)
                        {
                            LFneeded = false;
                            this.AppendText(CtrlString.LF);
                            NativeDllImport.VScrollBottom(this);
                        }
                        this.AppendText(CharData.ToString());
                    }
                    break;
            }
            // Counts every character, including '\r' and '\b', which add no text themselves.
            TotalCharCount++;
        }

        /// <summary>
        /// Called before each append, so the text can exceed the cap by at most the size of one
        /// append before it is trimmed.
        /// </summary>
        private void CheckTextCtrlSize()
        {
            if (TotalCharCount > MaxTerminalBufferSize)
            {
                // The counter may have run ahead of the text; the cap applies to the text kept.
                TotalCharCount = this.TextLength;
            }
            // After the resync, drops the first 2,621,440 characters and then everything up to and
            // including the next '\n', leaving roughly 7.8M characters that begin on a line
            // boundary.
            if (TotalCharCount > MaxTerminalBufferSize)
            {
                // Remove the first 2.5M of the data
                string str = this.Text.Substring(2 * 1024 * 1024 + 512 * 1024);
                    // Remove to first \n
                int idx = str.IndexOf('\n');
                // If there is no '\n', or it is the last character, nothing whole would remain, so
                // the box is cleared and any pending CR is dropped.
                if (idx >= 0 && idx + 1 < str.Length)
                {
                    this.Text = str.Substring(idx + 1);
                }
                else
                {
                    this.Clear();
                    LFneeded = false;
                }
                TotalCharCount = this.Text.Length;
            }
        }

        private void AppendCharToTerminal(char CharData)
        {
            // Runs on the control's thread, queued by SendToTerminal.
            if (MutexTerminalTextCtrl.WaitOne())
            {
                try
                {
                    CheckTextCtrlSize();
                    ProcessChar(CharData);
                }
                catch (Exception ex)
                {
                    AccessoryLibrary.ShowException(ex);
                }
                finally
                {
                    MutexTerminalTextCtrl.ReleaseMutex();
                }
            }
        }

        private void AppendCharArrayToTerminal(char[] CharArray)
        {
            // Empty input returns before taking the mutex and does not scroll.
            if (CharArray.Length == 0)
            {
                return;
            }

            if (MutexTerminalTextCtrl.WaitOne())
            {
                try
                {
                    CheckTextCtrlSize();
                    string str = new string(CharArray);
                    // On this path the block is appended as is: '\r' and LFneeded are handled only
                    // on the character-by-character branch.
                    if (str.IndexOf('\b') < 0)    // If no backspace characters
                    {
                        // Stream ok data faster
                        this.AppendText(str);
                        TotalCharCount += str.Length;
                    }
                    else
                    {
                        for (int i = 0; i < CharArray.Length; i++)
                        {
                            ProcessChar(CharArray[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AccessoryLibrary.ShowException(ex);
                }
                finally
                {
                    // Scrolls and releases the mutex even after an exception, so later appends are
                    // not blocked.
                    NativeDllImport.VScrollBottom(this);
                    MutexTerminalTextCtrl.ReleaseMutex();
                }
            }
        }

        private void AppendByteArrayToTerminal(byte[] ByteArray)
        {
            if (ByteArray.Length == 0)
            {
                return;
            }

            if (MutexTerminalTextCtrl.WaitOne())
            {
                try
                {
                    CheckTextCtrlSize();
                    // Bytes are decoded as UTF-8 on this path, unlike the single-byte overload.
                    string str = System.Text.Encoding.UTF8.GetString(ByteArray);
                    if (str.IndexOf('\b') < 0)    // If no backspace characters
                    {
                        // Stream ok data faster
                        this.AppendText(str);
                        TotalCharCount += str.Length;
                    }
                    else
                    {
                        // Decodes the bytes again as a char array for per-character processing
                        // when a backspace is present.
                        Char[] CharArray = System.Text.Encoding.UTF8.GetChars(ByteArray);
                        for (int i = 0; i < CharArray.Length; i++)
                        {
                            ProcessChar(CharArray[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AccessoryLibrary.ShowException(ex);
                }
                finally
                {
                    NativeDllImport.VScrollBottom(this);
                    MutexTerminalTextCtrl.ReleaseMutex();
                }
            }
        }

        public void SendToTerminal(char CharData)
        {
            // BeginInvoke queues the call and returns at once; it needs the control's window
            // handle to exist.
            this.BeginInvoke(ExecAppendCharToTerminal, CharData);
        }

        public void SendToTerminal(byte ByteData)
        {
            // The cast maps the byte value 0–255 directly to the same code point, with no UTF-8
            // decoding.
            this.BeginInvoke(ExecAppendCharToTerminal, (char) ByteData);
        }

        public void SendToTerminal(string StringData)
        {
            // Goes through the char-array path, so a string with no backspace is appended in one
            // block.
            Char[] CharArray = StringData.ToCharArray();
            this.BeginInvoke(ExecAppendCharArrayToTerminal, CharArray);
        }

        public void SendToTerminal(char[] CharArray)
        {
            this.BeginInvoke(ExecAppendCharArrayToTerminal, CharArray);
        }

        public void SendToTerminal(byte[] ByteArray)
        {
            // The raw bytes are passed on and decoded later, on the control's thread.
            this.BeginInvoke(ExecAppendByteArrayToTerminal, ByteArray);
        }

        public void LineFeedTerminal()
        {
            // Queued like any other character, so it also clears a pending CR.
            SendToTerminal('\n');
        }

        private void ExecClearText()
        {
            // Only the text and LFneeded are reset; TotalCharCount is corrected by
            // CheckTextCtrlSize once it passes the cap.
            this.Clear();
            LFneeded = false;
        }

        public void ClearTerminal()
        {
            // Without a handle, BeginInvoke cannot be used, so the clear request is skipped.
            if (this.IsHandleCreated)
            {
                DelegateClearTextEdit Exec = new DelegateClearTextEdit(ExecClearText);
                this.BeginInvoke(Exec);
            }
        }

        #endregion
    }
}
