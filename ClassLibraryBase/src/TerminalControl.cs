/*
 * Connects a terminal display to one instrument over a serial port or a TCP socket. OpenPort opens
 * the connection as a client, and Listen accepts connections as a server. Either way StartReader
 * starts a background ReadLoop, which passes each received chunk to ProcessReceived.
 * ProcessReceived updates the counters, PortBuffer and the record file under RecvLock, shows the
 * bytes on the terminal, raises OnDataReceived and feeds SplitLines. Sending goes through
 * WriteBytes, which holds WriteLock, and WriteRaw, which picks the live port under PortLock. Talk
 * sends a command and then polls ReceivedSinceSend and LastReceiveTicks to decide when the reply
 * has ended. InterruptJob and ResetJob toggle a flag that both the send and the wait check.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>
    /// What happens to the data the port receives. Buffer keeps it as text for GetPortString. BYTE
    /// hands it out raw through OnDataReceived and keeps null characters. LINE hands it out line by
    /// line through OnDelimiterData while recording.
    /// </summary>
    public enum PortRecordingType
    {
        /// <summary>
        /// Outside a Talk exchange, Buffer is the only recording type whose received text is
        /// appended to PortBuffer, so after StartRecording with BYTE or LINE, GetPortString stays
        /// empty.
        /// </summary>
        Buffer,
        /// <summary>
        /// ProcessReceived hands OnDataReceived the raw byte copy with null text, and never drops
        /// null characters for this type.
        /// </summary>
        BYTE,
        /// <summary>
        /// For OnDataReceived this type behaves like Buffer and passes the text form. Line
        /// splitting itself depends on UseDelimiter, not on this value.
        /// </summary>
        LINE
    }

    /// <summary>
    /// The terminal every instrument is talked to through: a serial port or a TCP connection
    /// (client, or server waiting for the instrument to call in), with a TerminalTextControl that
    /// shows the received data. Keys typed into the terminal go to the port.
    /// </summary>
    [ToolboxItem(true)]
    public class TerminalControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and never replaced, so every terminal call goes to this
        /// one display.
        /// </summary>
        private readonly TerminalTextControl TextCtrl;

        /// <summary>
        /// SetConnectInfo replaces this and copies its type, address and port into the public
        /// properties. OpenPort switches on the ConnectType property but reads the serial settings
        /// from here.
        /// </summary>
        private ConnectInfoType ConnectInfo = new ConnectInfoType(ClassLibraryBase.ConnectType.SerialPort);
        /// <summary>
        /// SerialCtrl, Client and PortStream are read and replaced only under PortLock. SerialCtrl
        /// is set for a serial link, and Client with PortStream for TCP.
        /// </summary>
        private SerialPort SerialCtrl;
        private TcpClient Client;
        private Stream PortStream;
        private TcpListener Listener;
        /// <summary>
        /// The reader of the current connection. StartReader replaces it, and DropConnection joins
        /// it for up to 1 s and then clears it.
        /// </summary>
        private Thread ReaderThread;
        private Thread ListenThread;
        /// <summary>
        /// Volatile because ListenLoop reads it on its own thread. Clearing it ends the loop after
        /// the current accept or connection.
        /// </summary>
        private volatile bool Listening;
        /// <summary>
        /// True while DropConnection runs. It tells ReadLoop that the close came from this side, so
        /// the reader skips its own cleanup and its Closed event.
        /// </summary>
        private volatile bool Closing;
        /// <summary>
        /// Keeps the DTR choice while no serial port exists. OpenPort applies it to each new port.
        /// </summary>
        private bool LocalDTR = true;

        /// <summary>
        /// PortLock guards the port objects, WriteLock keeps sends from interleaving, and RecvLock
        /// guards the received-data state below.
        /// </summary>
        private readonly object PortLock = new object();
        private readonly object WriteLock = new object();
        private readonly object RecvLock = new object();

        // Received data kept for GetPortString, while an exchange collects or a Buffer recording
        // runs.
        private readonly StringBuilder PortBuffer = new StringBuilder();
        /// <summary>
        /// True only inside Talk, from just before the send until the wait ends. While it is set,
        /// every chunk is appended to PortBuffer whatever the recording type.
        /// </summary>
        private bool Collecting;
        private bool Recording;
        /// <summary>
        /// Set only during a Talk call given OutFile. It receives the raw bytes, null characters
        /// included.
        /// </summary>
        private FileStream RecordFile;
        /// <summary>
        /// Stopwatch timestamp of the last chunk. Talk measures the WaitNextByte gap from it.
        /// </summary>
        private long LastReceiveTicks;
        /// <summary>
        /// Counts bytes as read, before any null characters are dropped.
        /// </summary>
        private int ReceivedSinceSend;
        private PortRecordingType RecordingType = PortRecordingType.Buffer;

        // Delimited lines
        private readonly StringBuilder LineBuffer = new StringBuilder();
        /// <summary>
        /// Complete lines waiting for PopDelimitedString. Locking on this queue also guards
        /// LineBuffer and DelimitedDataCount.
        /// </summary>
        private readonly Queue<string> DelimitedLines = new Queue<string>();

        /// <summary>
        /// Volatile because it is set from the UI and read by sending and waiting code on other
        /// threads.
        /// </summary>
        private volatile bool InterruptPending;

        #endregion

        public TerminalControl()
        {
            TextCtrl = new TerminalTextControl();
            TextCtrl.Dock = DockStyle.Fill;
            TextCtrl.BorderStyle = BorderStyle.None;
            TextCtrl.TerminalKeyPress += TextCtrl_TerminalKeyPress;
            this.Controls.Add(TextCtrl);

            TerminalReceiveData = true;
            DialPhoneCmd = "ATDT";
            StatusColorItem = StatusColorItemType.Transparent;
            StatusOnColor = Color.White;
            StatusOffColor = Color.DimGray;
            // By default a line ends at CR or LF.
            Delimiter1 = '\r';
            Delimiter2 = '\n';
        }

        #region Events

        public event EventHandler OnCommPortOpened;
        public event EventHandler OnCommPortFailed;
        public event EventHandler OnCommPortClosed;

        /// <summary>
        /// Raised on the reader thread for every chunk received: ByteData when the recording type
        /// is BYTE, StringData otherwise.
        /// </summary>
        public event EventHandler<PortDataEventArg> OnDataReceived;

        /// <summary>
        /// Raised on the reader thread for each complete line while UseDelimiter is on; the line is
        /// taken with PopDelimitedString.
        /// </summary>
        public event EventHandler OnDelimiterData;

        #endregion

        #region Properties

        public StatusColorItemType StatusColorItem { get; set; }
        public Color StatusOnColor { get; set; }
        public Color StatusOffColor { get; set; }

        /// <summary>
        /// Whether received data is shown on the terminal.
        /// </summary>
        [DefaultValue(true)]
        public bool TerminalReceiveData { get; set; }

        /// <summary>
        /// Milliseconds between characters sent; 0 sends a command at once.
        /// </summary>
        [DefaultValue(0)]
        public int SendOutCharWait { get; set; }

        /// <summary>
        /// Put in front of a phone number that is not a full AT command.
        /// </summary>
        public string DialPhoneCmd { get; set; }

        /// <summary>
        /// Chooses the branch in OpenPort. SetConnectInfo overwrites it.
        /// </summary>
        public ConnectType ConnectType { get; set; }
        public string IpAddress { get; set; }
        public int IpPort { get; set; }
        /// <summary>
        /// Set to Client after OpenPort succeeds, and to Server as soon as Listen is called.
        /// </summary>
        public SocketOperateType OperateType { get; private set; }

        /// <summary>
        /// Drops zero bytes from the text form only. The byte count, the record file and the
        /// terminal display still get them.
        /// </summary>
        public bool DiscardNullCharWhenRecordingTypeIsNotBYTE { get; set; }

        public bool UseDelimiter { get; set; }
        public char Delimiter1 { get; set; }
        public char Delimiter2 { get; set; }
        /// <summary>
        /// Total lines split since the last StartRecording. PopDelimitedString does not lower it.
        /// </summary>
        public int DelimitedDataCount { get; private set; }

        /// <summary>
        /// Bytes received since the last command was sent or recording was started.
        /// </summary>
        public int TotalReceivedDataLength
        {
            get { lock (RecvLock) { return ReceivedSinceSend; } }
        }

        public bool PortStatus
        {
            get
            {
                lock (PortLock)
                {
                    // A serial port, when present, decides the status. Otherwise a TCP link needs
                    // a client, a stream and Client.Connected.
                    if (SerialCtrl != null)
                    {
                        return SerialCtrl.IsOpen;
                    }
                    return (Client != null && PortStream != null && Client.Connected);
                }
            }
        }

        /// <summary>
        /// Carrier detect of the serial port; a network connection has no carrier line.
        /// </summary>
        public bool DCDstatus
        {
            get
            {
                lock (PortLock)
                {
                    try
                    {
                        return (SerialCtrl != null && SerialCtrl.IsOpen && SerialCtrl.CDHolding);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
        }

        public bool DTRstatus
        {
            get
            {
                lock (PortLock)
                {
                    // Without a serial port this reports the remembered LocalDTR value.
                    return (SerialCtrl != null) ? SerialCtrl.DtrEnable : LocalDTR;
                }
            }
            set
            {
                lock (PortLock)
                {
                    LocalDTR = value;
                    if (SerialCtrl != null)
                    {
                        SerialCtrl.DtrEnable = value;
                    }
                }
            }
        }

        #endregion

        #region Connection

        public ConnectInfoType GetConnectInfo()
        {
            return ConnectInfo;
        }

        public void SetConnectInfo(ConnectInfoType ConnectInfo)
        {
            this.ConnectInfo = ConnectInfo;
            this.ConnectType = ConnectInfo.ConnectType;
            this.IpAddress = ConnectInfo.NetWorkInfo.IpAddress;
            this.IpPort = ConnectInfo.NetWorkInfo.IpPort;
        }

        /// <summary>
        /// Opens the port the connection info names: the serial port at its baud rate, or a TCP
        /// connection to IpAddress:IpPort. Returns whether the port is open.
        /// </summary>
        public bool OpenPort(bool ShowMessage)
        {
            // Drops any previous connection first, which joins its reader and raises
            // OnCommPortClosed when it was open.
            ClosePort();
            string PortName = string.Empty;
            try
            {
                switch (ConnectType)
                {
                    case ConnectType.SerialPort:
                        PortName = ConnectInfo.ComPortInfo.ComPortName;
                        // A baud rate of 0 or below falls back to 9600. For example, BaudRate 0
                        // gives 9600 baud, 8 data bits, no parity and one stop bit.
                        SerialPort Port = new SerialPort(PortName,
                                                         ConnectInfo.ComPortInfo.BaudRate > 0 ? ConnectInfo.ComPortInfo.BaudRate : 9600,
                                                         Parity.None, 8, StopBits.One);
                        Port.Handshake = Handshake.None;
                        // Lets ReadLoop's Read return every 100 ms with a TimeoutException, so the
                        // loop can notice that the port was closed.
                        Port.ReadTimeout = 100;
                        Port.DtrEnable = LocalDTR;
                        Port.RtsEnable = true;
                        // The port is opened before it is stored, so a failure here leaves the
                        // fields untouched and goes to the catch below.
                        Port.Open();
                        lock (PortLock)
                        {
                            SerialCtrl = Port;
                            PortStream = null;
                        }
                        break;

                    case ConnectType.TcpIp:
                        PortName = IpAddress + ":" + IpPort.ToString();
                        TcpClient NewClient = new TcpClient();
                        IAsyncResult Connecting = NewClient.BeginConnect(IpAddress, IpPort, null, null);
                        // A station that does not answer fails after 5 s.
                        if (!Connecting.AsyncWaitHandle.WaitOne(5000))
                        {
                            NewClient.Close();
                            throw new TimeoutException("No answer from " + PortName);
                        }
                        // EndConnect throws when the connection was refused, which sends control
                        // to the catch.
                        NewClient.EndConnect(Connecting);
                        // Turns off the socket's Nagle delay, so short commands go out without
                        // being held back.
                        NewClient.NoDelay = true;
                        lock (PortLock)
                        {
                            Client = NewClient;
                            PortStream = NewClient.GetStream();
                        }
                        break;

                    default:
                        throw new NotSupportedException(ConnectType.ToString() + " has no port");
                }
                OperateType = SocketOperateType.Client;
                // Must follow the assignments above, because ReadLoop takes its port from the
                // fields once, at start.
                StartReader();
                if (ShowMessage)
                {
                    SendToTerminal(PortName + " Opened\n");
                }
                RaiseEvent(OnCommPortOpened);
            }
            catch (Exception Ex)
            {
                // Catches any failure: opening the port, the 5 s timeout, or an unsupported type.
                // The return value then shows whether a port was stored.
                if (ShowMessage)
                {
                    SendToTerminal(PortName + " Failed: " + Ex.Message + "\n");
                }
                RaiseEvent(OnCommPortFailed);
            }
            return PortStatus;
        }

        /// <summary>
        /// Closes the port and returns the port status afterwards (false once it is closed).
        /// </summary>
        public bool ClosePort()
        {
            bool WasOpen = PortStatus;
            DropConnection();
            if (WasOpen)
            {
                // The Closed event is raised only when a port was actually open before the call.
                RaiseEvent(OnCommPortClosed);
            }
            return PortStatus;
        }

        /// <summary>
        /// Waits on every local address for the instrument to connect, one connection at a time,
        /// until StopListen.
        /// </summary>
        public void Listen(int IpPort)
        {
            // Ends any earlier listener and its connection before the new port is bound.
            StopListen();
            this.IpPort = IpPort;
            OperateType = SocketOperateType.Server;
            // Accepts connections on every local interface.
            Listener = new TcpListener(IPAddress.Any, IpPort);
            try
            {
                Listener.Start();
            }
            catch (Exception)
            {
                // For example, when the port is already in use. No thread is started in that case.
                Listener = null;
                RaiseEvent(OnCommPortFailed);
                return;
            }
            Listening = true;
            ListenThread = new Thread(ListenLoop);
            ListenThread.IsBackground = true;
            ListenThread.Name = "TerminalControl listener";
            ListenThread.Start();
        }

        public void StopListen()
        {
            // Listener.Stop makes the pending AcceptTcpClient throw, and ClosePort ends the reader
            // that ListenLoop may be joining. Together these let the loop finish.
            Listening = false;
            if (Listener != null)
            {
                Listener.Stop();
                Listener = null;
            }
            ClosePort();
            // Skips the join when StopListen runs on the listener thread itself, for example from
            // an event handler raised there.
            if (ListenThread != null && ListenThread != Thread.CurrentThread)
            {
                ListenThread.Join(1000);
            }
            ListenThread = null;
        }

        private void ListenLoop()
        {
            // Keeps its own reference, because StopListen sets the Listener field to null.
            TcpListener ActiveListener = Listener;
            while (Listening && ActiveListener != null)
            {
                TcpClient NewClient;
                try
                {
                    NewClient = ActiveListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    break;  // Listener stopped
                }
                lock (PortLock)
                {
                    Client = NewClient;
                    PortStream = NewClient.GetStream();
                }
                // Shows the address and port of the connecting instrument.
                SendToTerminal("Connected " + NewClient.Client.RemoteEndPoint.ToString() + "\n");
                StartReader();
                RaiseEvent(OnCommPortOpened);
                // The next caller is taken once this one has gone.
                Thread Reader = ReaderThread;
                if (Reader != null)
                {
                    Reader.Join();
                }
            }
        }

        private void DropConnection()
        {
            // Set before closing so the reader, which breaks out when its port goes away, does not
            // treat this as a remote close.
            Closing = true;
            try
            {
                lock (PortLock)
                {
                    if (SerialCtrl != null)
                    {
                        // Exceptions from closing an already broken port are ignored, so the
                        // remaining objects are still released.
                        try { SerialCtrl.Close(); } catch (Exception) { }
                        SerialCtrl.Dispose();
                        SerialCtrl = null;
                    }
                    if (PortStream != null)
                    {
                        try { PortStream.Close(); } catch (Exception) { }
                        PortStream = null;
                    }
                    if (Client != null)
                    {
                        Client.Close();
                        Client = null;
                    }
                }
                // The join comes after the port objects are closed. A network Read fails once its
                // stream is closed, and a serial Read times out within 100 ms and then sees IsOpen
                // false.
                Thread Reader = ReaderThread;
                // A reader that reaches this path from its own thread cannot join itself.
                if (Reader != null && Reader != Thread.CurrentThread)
                {
                    Reader.Join(1000);
                }
                ReaderThread = null;
            }
            finally
            {
                // Reset in finally so a failed close does not leave later remote closes unhandled.
                Closing = false;
            }
        }

        private void StartReader()
        {
            ReaderThread = new Thread(ReadLoop);
            ReaderThread.IsBackground = true;
            ReaderThread.Name = "TerminalControl reader";
            ReaderThread.Start();
        }

        private void ReadLoop()
        {
            // Each Read passes at most 4096 bytes, so a longer reply reaches ProcessReceived in
            // several chunks.
            byte[] Data = new byte[4096];
            SerialPort Port;
            Stream NetStream;
            // The reader serves only the port present when it starts. A later connection gets its
            // own reader.
            lock (PortLock)
            {
                Port = SerialCtrl;
                NetStream = PortStream;
            }
            while (true)
            {
                int Count;
                try
                {
                    if (Port != null)
                    {
                        if (!Port.IsOpen) { break; }
                        try
                        {
                            Count = Port.Read(Data, 0, Data.Length);
                        }
                        catch (TimeoutException)
                        {
                            // A read timeout only means no data arrived yet, so the loop waits
                            // again.
                            continue;
                        }
                    }
                    else if (NetStream != null)
                    {
                        Count = NetStream.Read(Data, 0, Data.Length);
                        // A read of 0 bytes from a network stream means the other end closed it.
                        if (Count <= 0) { break; }  // The other side closed the connection
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                    break;
                }
                if (Count > 0)
                {
                    ProcessReceived(Data, Count);
                }
            }

            // Lost from the other side (not by ClosePort): close our end too.
            if (!Closing)
            {
                bool WasOpen;
                lock (PortLock)
                {
                    // Cleans up only if the fields still hold the port this reader used. A newer
                    // connection stored since then is left alone.
                    WasOpen = (SerialCtrl == Port && NetStream == PortStream);
                    if (WasOpen)
                    {
                        if (SerialCtrl != null) { try { SerialCtrl.Close(); } catch (Exception) { } SerialCtrl = null; }
                        if (PortStream != null) { try { PortStream.Close(); } catch (Exception) { } PortStream = null; }
                        if (Client != null) { Client.Close(); Client = null; }
                    }
                }
                if (WasOpen)
                {
                    SendToTerminal("\nConnection Closed\n");
                    RaiseEvent(OnCommPortClosed);
                }
            }
        }

        private void RaiseEvent(EventHandler Handler)
        {
            if (Handler == null) { return; }
            // From a worker thread, once the handle exists, the handler is posted to the UI thread
            // without waiting. Otherwise it runs on the calling thread.
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.BeginInvoke(Handler, this, EventArgs.Empty);
            }
            else
            {
                Handler(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Receive

        private void ProcessReceived(byte[] Data, int Count)
        {
            // Data is reused by the next Read, so the display and the event handlers get a copy of
            // their own.
            byte[] Chunk = new byte[Count];
            Array.Copy(Data, Chunk, Count);
            StringBuilder Text = new StringBuilder(Count);
            PortRecordingType Type;
            lock (RecvLock)
            {
                Type = RecordingType;
                bool DropNull = DiscardNullCharWhenRecordingTypeIsNotBYTE && Type != PortRecordingType.BYTE;
                for (int i = 0; i < Count; i++)
                {
                    if (Chunk[i] == 0 && DropNull) { continue; }
                    // Each byte becomes the character with the same code, with no text decoding.
                    // For example, byte 65 becomes 'A'.
                    Text.Append((char)Chunk[i]);
                }
                ReceivedSinceSend += Count;
                LastReceiveTicks = Stopwatch.GetTimestamp();
                // The chunk is kept during a Talk exchange, or while a Buffer recording runs.
                if (Collecting || (Recording && Type == PortRecordingType.Buffer))
                {
                    PortBuffer.Append(Text.ToString());
                }
                if (RecordFile != null)
                {
                    RecordFile.Write(Chunk, 0, Count);
                }
            }

            // The terminal shows the raw bytes, null characters included.
            if (TerminalReceiveData)
            {
                ShowOnTerminal(Chunk);
            }

            // Handlers run on the reader thread, outside RecvLock. The type read under the lock
            // decides the form, so a type change cannot split one chunk between two forms.
            EventHandler<PortDataEventArg> DataHandler = OnDataReceived;
            if (DataHandler != null)
            {
                if (Type == PortRecordingType.BYTE)
                {
                    DataHandler(this, new PortDataEventArg(null, Chunk, 0, Count));
                }
                else
                {
                    DataHandler(this, new PortDataEventArg(Text.ToString(), null, 0, Text.Length));
                }
            }

            if (UseDelimiter)
            {
                SplitLines(Text.ToString());
            }
        }

        /// <summary>
        /// A line ends at either delimiter; the empty line between "\r" and "\n" is not counted.
        /// </summary>
        private void SplitLines(string Text)
        {
            // With the default delimiters, "AB\r\nC" queues "AB" at '\r', and '\n' then finds
            // LineBuffer empty and is skipped. "C" waits in LineBuffer for a delimiter, which may
            // come in a later chunk. NewLines is 1.
            int NewLines = 0;
            lock (DelimitedLines)
            {
                foreach (char Ch in Text)
                {
                    if (Ch == Delimiter1 || Ch == Delimiter2)
                    {
                        if (LineBuffer.Length > 0)
                        {
                            DelimitedLines.Enqueue(LineBuffer.ToString());
                            LineBuffer.Length = 0;
                            DelimitedDataCount++;
                            NewLines++;
                        }
                    }
                    else
                    {
                        LineBuffer.Append(Ch);
                    }
                }
            }
            EventHandler Handler = OnDelimiterData;
            // One event per new line, raised after the lock is released, so handlers can call
            // PopDelimitedString.
            for (int i = 0; i < NewLines && Handler != null; i++)
            {
                Handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The oldest delimited line not yet taken, or null.
        /// </summary>
        public string PopDelimitedString()
        {
            lock (DelimitedLines)
            {
                return (DelimitedLines.Count > 0) ? DelimitedLines.Dequeue() : null;
            }
        }

        /// <summary>
        /// The data kept from the last exchange (or the running Buffer recording).
        /// </summary>
        public string GetPortString()
        {
            lock (RecvLock)
            {
                return PortBuffer.ToString();
            }
        }

        public void SetRecordingType(PortRecordingType RecordingType)
        {
            lock (RecvLock)
            {
                // Changes only the type and keeps the buffer and counters as they are.
                this.RecordingType = RecordingType;
            }
        }

        /// <summary>
        /// Starts keeping what arrives from now on: as text for GetPortString (Buffer), or handed
        /// out through the events only (BYTE, LINE).
        /// </summary>
        public void StartRecording(PortRecordingType RecordingType)
        {
            lock (RecvLock)
            {
                this.RecordingType = RecordingType;
                // Clears the earlier data and the byte count, so the recording starts empty.
                PortBuffer.Length = 0;
                ReceivedSinceSend = 0;
                Recording = true;
            }
            lock (DelimitedLines)
            {
                // Also drops any partial line, so the first line split belongs to the new
                // recording.
                LineBuffer.Length = 0;
                DelimitedLines.Clear();
                DelimitedDataCount = 0;
            }
        }

        public void StopRecording()
        {
            lock (RecvLock)
            {
                // PortBuffer is kept for GetPortString. Line splitting goes on as long as
                // UseDelimiter is set.
                Recording = false;
            }
        }

        #endregion

        #region Send

        /// <summary>
        /// Sends the text as bytes, one character each, SendOutCharWait ms apart when set.
        /// </summary>
        public void WriteToPort(string Data)
        {
            if (string.IsNullOrEmpty(Data)) { return; }
            byte[] Bytes = new byte[Data.Length];
            for (int i = 0; i < Data.Length; i++)
            {
                Bytes[i] = (byte)Data[i];
            }
            WriteBytes(Bytes);
        }

        public void WriteToPort(char Data)
        {
            WriteBytes(new byte[] { (byte)Data });
        }

        private bool WriteBytes(byte[] Bytes)
        {
            // Keeps two callers' bytes from interleaving. With pacing, the lock is held for about
            // length × wait, for example 10 characters at 20 ms take about 200 ms.
            lock (WriteLock)
            {
                try
                {
                    int Wait = SendOutCharWait;
                    if (Wait > 0)
                    {
                        for (int i = 0; i < Bytes.Length; i++)
                        {
                            // Checked between characters, so an interrupted command may already be
                            // partly sent.
                            if (InterruptPending) { return false; }
                            WriteRaw(Bytes, i, 1);
                            Thread.Sleep(Wait);
                        }
                    }
                    else
                    {
                        WriteRaw(Bytes, 0, Bytes.Length);
                    }
                    return true;
                }
                catch (Exception)
                {
                    // Any failure, such as a closed port, is reported as false and not thrown.
                    return false;
                }
            }
        }

        private void WriteRaw(byte[] Bytes, int Offset, int Count)
        {
            SerialPort Port;
            Stream NetStream;
            // Writes happen outside PortLock. If the port is closed concurrently, Write throws,
            // and WriteBytes turns that into false.
            lock (PortLock)
            {
                Port = SerialCtrl;
                NetStream = PortStream;
            }
            if (Port != null)
            {
                Port.Write(Bytes, Offset, Count);
            }
            else if (NetStream != null)
            {
                NetStream.Write(Bytes, Offset, Count);
                // Flushed after every write, so each paced character leaves at once.
                NetStream.Flush();
            }
            else
            {
                throw new IOException("Port not open");
            }
        }

        private void TextCtrl_TerminalKeyPress(object sender, KeyBoardEventArgs e)
        {
            if (PortStatus)
            {
                WriteToPort(e.KeyChar);
            }
        }

        #endregion

        #region TalkToLogger

        /// <summary>
        /// All TalkToLogger forms that wait for a reply go through Talk. Without a RecordingType
        /// argument the exchange uses Buffer.
        /// </summary>
        public bool TalkToLogger(string Command, int WaitFirstByte, int WaitNextByte)
        {
            return Talk(Command, null, WaitFirstByte, WaitNextByte, PortRecordingType.Buffer, null);
        }

        public bool TalkToLogger(string Command, int WaitFirstByte, int WaitNextByte, PortRecordingType RecordingType)
        {
            return Talk(Command, null, WaitFirstByte, WaitNextByte, RecordingType, null);
        }

        public bool TalkToLogger(string Command, string ExpectedReply, int WaitFirstByte, int WaitNextByte)
        {
            return Talk(Command, ExpectedReply, WaitFirstByte, WaitNextByte, PortRecordingType.Buffer, null);
        }

        public bool TalkToLogger(string Command, string ExpectedReply, int WaitFirstByte, int WaitNextByte, PortRecordingType RecordingType)
        {
            return Talk(Command, ExpectedReply, WaitFirstByte, WaitNextByte, RecordingType, null);
        }

        /// <summary>
        /// As the other forms, and every received byte is also written to OutFile.
        /// </summary>
        public bool TalkToLogger(string Command, string ExpectedReply, int WaitFirstByte, int WaitNextByte, FileStream OutFile)
        {
            // This form keeps whatever RecordingType was set last.
            return Talk(Command, ExpectedReply, WaitFirstByte, WaitNextByte, RecordingType, OutFile);
        }

        /// <summary>
        /// Sends without waiting. With StartRecording the reply is kept (as RecordingType says)
        /// until StopRecording. True when the command went out.
        /// </summary>
        public bool TalkToLogger(string Command, bool StartRecording, PortRecordingType RecordingType)
        {
            if (StartRecording)
            {
                this.StartRecording(RecordingType);
            }
            else
            {
                // Clears the earlier reply without starting a recording. Recording keeps its
                // previous state.
                lock (RecvLock)
                {
                    this.RecordingType = RecordingType;
                    PortBuffer.Length = 0;
                    ReceivedSinceSend = 0;
                }
            }
            // Nothing is sent when the port is closed.
            return PortStatus && WriteBytesOf(Command);
        }

        private bool WriteBytesOf(string Command)
        {
            byte[] Bytes = new byte[Command.Length];
            for (int i = 0; i < Command.Length; i++)
            {
                Bytes[i] = (byte)Command[i];
            }
            return WriteBytes(Bytes);
        }

        /// <summary>
        /// Sends Command, then collects the reply until no byte came within WaitFirstByte ms, or
        /// WaitNextByte ms passed after the last byte. True when ExpectedReply is in the reply, or
        /// with no ExpectedReply when any reply came.
        /// </summary>
        private bool Talk(string Command, string ExpectedReply, int WaitFirstByte, int WaitNextByte,
                          PortRecordingType RecordingType, FileStream OutFile)
        {
            lock (RecvLock)
            {
                // The reset comes before the port check, so GetPortString is empty even after a
                // call that fails on a closed port.
                this.RecordingType = RecordingType;
                PortBuffer.Length = 0;
                ReceivedSinceSend = 0;
            }
            if (!PortStatus)
            {
                return false;
            }
            lock (RecvLock)
            {
                // Set before sending, so the first bytes of the reply are already kept and written
                // to OutFile.
                RecordFile = OutFile;
                Collecting = true;
            }
            try
            {
                // A null Command sends nothing but still waits for a reply.
                if (!WriteBytesOf(Command ?? string.Empty))
                {
                    return false;
                }
                // Taken after the send, so character pacing does not use up WaitFirstByte.
                long SendTicks = Stopwatch.GetTimestamp();
                while (!InterruptPending && PortStatus)
                {
                    long Now = Stopwatch.GetTimestamp();
                    int Received;
                    long LastTicks;
                    lock (RecvLock)
                    {
                        Received = ReceivedSinceSend;
                        LastTicks = LastReceiveTicks;
                    }
                    // Example: with WaitFirstByte 2000 and WaitNextByte 300, silence for 2 s ends
                    // the wait. Once data has come, a 300 ms gap after the last chunk ends it. The
                    // 5 ms poll can overrun either limit slightly.
                    if (Received == 0)
                    {
                        if (ElapsedMs(SendTicks, Now) >= WaitFirstByte) { break; }
                    }
                    else if (ElapsedMs(LastTicks, Now) >= WaitNextByte)
                    {
                        break;
                    }
                    Thread.Sleep(5);
                }
            }
            finally
            {
                // Runs on every exit, including the early return, so later chunks no longer go
                // into PortBuffer or OutFile.
                lock (RecvLock)
                {
                    Collecting = false;
                    RecordFile = null;
                }
                if (OutFile != null)
                {
                    // OutFile stays the caller's to close. It is only flushed here.
                    OutFile.Flush();
                }
            }

            lock (RecvLock)
            {
                // The byte count includes dropped null characters. ExpectedReply is searched
                // case-sensitively in the text after any nulls were dropped.
                if (string.IsNullOrEmpty(ExpectedReply))
                {
                    return ReceivedSinceSend > 0;
                }
                return PortBuffer.ToString().IndexOf(ExpectedReply, StringComparison.Ordinal) >= 0;
            }
        }

        private static long ElapsedMs(long FromTicks, long ToTicks)
        {
            // Multiplying before dividing keeps the milliseconds. For example, a difference of
            // 25,000,000 ticks at 10,000,000 per second gives 2500.
            return (ToTicks - FromTicks) * 1000 / Stopwatch.Frequency;
        }

        /// <summary>
        /// Ends a running exchange at once; it stays ended until ResetJob.
        /// </summary>
        public void InterruptJob()
        {
            // While set, paced sends return false before their next character. A Talk call still
            // sends an unpaced command but skips the wait and returns what has arrived so far.
            InterruptPending = true;
        }

        public void ResetJob()
        {
            InterruptPending = false;
        }

        #endregion

        #region Terminal

        private void ShowOnTerminal(byte[] Data)
        {
            // Data received before the display has a window is not shown.
            if (TextCtrl.IsHandleCreated)
            {
                TextCtrl.SendToTerminal(Data);
            }
        }

        public void SendToTerminal(string Data)
        {
            if (TextCtrl.IsHandleCreated)
            {
                TextCtrl.SendToTerminal(Data);
            }
        }

        public void LineFeedTerminal()
        {
            if (TextCtrl.IsHandleCreated)
            {
                TextCtrl.LineFeedTerminal();
            }
        }

        public void ClearTerminal()
        {
            TextCtrl.ClearTerminal();
        }

        /// <summary>
        /// Writes what the terminal shows to a text file.
        /// </summary>
        public void SaveToFile(string FileName)
        {
            // Saves the terminal's text as shown, not the raw bytes.
            File.WriteAllText(FileName, TextCtrl.Text);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // Colours set on this control are passed on to the display that fills it.
            TextCtrl.BackColor = this.BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            TextCtrl.ForeColor = this.ForeColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stops listening as StopListen does, without joining the listener thread.
                // DropConnection still joins the reader.
                Listening = false;
                if (Listener != null)
                {
                    Listener.Stop();
                    Listener = null;
                }
                DropConnection();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
