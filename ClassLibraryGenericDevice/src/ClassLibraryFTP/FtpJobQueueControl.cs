/*
 * Runs one FTP session as a series of steps, executed one at a time, in queue order, on a
 * background thread. A caller sets the public server and file fields, resets a step's event,
 * queues the step with AddQueue, waits on the event and then reads the matching Is* flag. Each
 * step checks the flag of the step before it, so a Login after a failed Connect just reports
 * false. Connect only tests that a TCP connection can be opened. The later steps each send one
 * FtpWebRequest in the connection group named by SessionName, and Close drops that group. Failures
 * are written to DiagnosticLog and leave the flag false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace ClassLibraryFTP {
    /// <summary>
    /// One FTP session run as a queue of steps (close, connect, login, change folder, list,
    /// upload, download) on its own thread, over FtpWebRequest. Each step sets its Is* flag and
    /// then its ManualResetEvent, so a caller can Reset, AddQueue, WaitOne and read the flag.
    /// With the Do*After* flags on, a finished step queues the next one by itself.
    /// </summary>
    public class FtpJobQueueControl {
        /// <summary>
        /// These events are never reset in this class; without a Reset before queueing, WaitOne
        /// returns at once because of an earlier Set.
        /// </summary>
        public ManualResetEvent FtpServerQueueDisconnectJobDone = new ManualResetEvent(false);
        public ManualResetEvent FtpServerQueueConnectJobDone = new ManualResetEvent(false);
        public ManualResetEvent FtpServerQueueLoginJobDone = new ManualResetEvent(false);
        public ManualResetEvent FtpServerQueueChDirJobDone = new ManualResetEvent(false);
        /// <summary>
        /// ListDir, UpLoadFile and DownLoadFile all set this event. After an upload with
        /// DoDirAfterUpLoaded on, a waiter wakes when the upload ends, before the queued listing
        /// has run.
        /// </summary>
        public ManualResetEvent FtpServerQueueTransferJobDone = new ManualResetEvent(false);

        /// <summary>
        /// The queue thread reads these only when a step runs, not when it is queued, so changing
        /// them while steps are pending changes those steps.
        /// </summary>
        public string ServerAddress = string.Empty;
        public int ServerPort = 21;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public string ServerDirName = string.Empty;
        public string ServerFileName = string.Empty;
        public string LocalDirName = string.Empty;
        public string LocalFileName = string.Empty;

        /// <summary>
        /// When on, a successful step queues the next one, so a single Connect can run through
        /// login, folder check and listing.
        /// </summary>
        public bool DoLoginAfterConnected = true;
        public bool DoChangeDirAfterLoggedIn = true;
        public bool DoDirAfterChangedDir = true;
        public bool DoDirAfterUpLoaded = true;

        public bool IsConnected { get; private set; }
        public bool IsLoggedIn { get; private set; }
        public bool IsDirChanged { get; private set; }
        public bool IsFileTransferDone { get; private set; }
        public bool IsListDirDone { get; private set; }
        /// <summary>
        /// True only when the download succeeded and the file is then found at LocalFilePath.
        /// </summary>
        public bool IsDownLoadFileAvailable { get; private set; }

        private Queue<FtpJobType> JobQueue = new Queue<FtpJobType>();
        /// <summary>
        /// True while a thread drains JobQueue; both are only touched under the lock on JobQueue.
        /// </summary>
        private bool QueueRunning = false;
        // Requests of this control share one kept-alive session, which Close ends.
        private string SessionName = Guid.NewGuid().ToString();

        /// <summary>
        /// Queues a step; the queue thread starts when needed and ends when the queue is empty.
        /// </summary>
        public void AddQueue(FtpJobType Job) {
            // Enqueueing and testing QueueRunning under one lock means a job either reaches the
            // running thread or starts a new one, never neither.
            lock (JobQueue) {
                JobQueue.Enqueue(Job);
                if (QueueRunning)
                    return;
                QueueRunning = true;
            }
            // The thread starts outside the lock; only the caller that flipped QueueRunning to
            // true gets here, so at most one queue thread runs.
            Thread QueueThread = new Thread(RunQueue);
            QueueThread.IsBackground = true;
            QueueThread.Start();
        }

        /// <summary>
        /// Forgets the server, folder, file names and the state of the previous session.
        /// </summary>
        public void Clear() {
            ServerAddress = string.Empty;
            ServerPort = 21;
            UserName = string.Empty;
            Password = string.Empty;
            ServerDirName = string.Empty;
            ServerFileName = string.Empty;
            LocalDirName = string.Empty;
            LocalFileName = string.Empty;
            IsConnected = IsLoggedIn = IsDirChanged = false;
            IsFileTransferDone = IsListDirDone = IsDownLoadFileAvailable = false;
        }

        /// <summary>
        /// Sets every event, so nobody stays blocked waiting for a step.
        /// </summary>
        public void ReleaseAllManualResetEvent() {
            FtpServerQueueDisconnectJobDone.Set();
            FtpServerQueueConnectJobDone.Set();
            FtpServerQueueLoginJobDone.Set();
            FtpServerQueueChDirJobDone.Set();
            FtpServerQueueTransferJobDone.Set();
        }

        private void RunQueue() {
            while (true) {
                FtpJobType Job;
                lock (JobQueue) {
                    // QueueRunning is cleared under the same lock that sees the empty queue, so a
                    // racing AddQueue either lands before this check or starts a fresh thread.
                    if (JobQueue.Count == 0) {
                        QueueRunning = false;
                        return;
                    }
                    Job = JobQueue.Dequeue();
                }
                // Each step sets its flag before its event, so a woken waiter reads the final
                // value. Steps chained from here are only enqueued, because QueueRunning is still
                // true.
                switch (Job) {
                    case FtpJobType.Close:
                        DoClose();
                        FtpServerQueueDisconnectJobDone.Set();
                        break;
                    case FtpJobType.Connect:
                        DoConnect();
                        FtpServerQueueConnectJobDone.Set();
                        if (IsConnected && DoLoginAfterConnected) AddQueue(FtpJobType.Login);
                        break;
                    case FtpJobType.Login:
                        // Login is proven by a working-directory request that succeeds with the
                        // given credentials.
                        IsLoggedIn = IsConnected && DoRequest(WebRequestMethods.Ftp.PrintWorkingDirectory, string.Empty);
                        FtpServerQueueLoginJobDone.Set();
                        if (IsLoggedIn && DoChangeDirAfterLoggedIn) AddQueue(FtpJobType.ChangeDir);
                        break;
                    case FtpJobType.ChangeDir:
                        // Listing the folder is how FtpWebRequest finds out that it exists.
                        IsDirChanged = IsLoggedIn && DoRequest(WebRequestMethods.Ftp.ListDirectory, string.Empty);
                        FtpServerQueueChDirJobDone.Set();
                        if (IsDirChanged && DoDirAfterChangedDir) AddQueue(FtpJobType.ListDir);
                        break;
                    case FtpJobType.ListDir:
                        // The listing text is read and discarded; only whether the request
                        // succeeded is kept.
                        IsListDirDone = IsDirChanged && DoRequest(WebRequestMethods.Ftp.ListDirectoryDetails, string.Empty);
                        FtpServerQueueTransferJobDone.Set();
                        break;
                    case FtpJobType.UpLoadFile:
                        IsFileTransferDone = IsDirChanged && DoRequest(WebRequestMethods.Ftp.UploadFile, ServerFileName);
                        FtpServerQueueTransferJobDone.Set();
                        if (IsFileTransferDone && DoDirAfterUpLoaded) AddQueue(FtpJobType.ListDir);
                        break;
                    case FtpJobType.DownLoadFile:
                        IsFileTransferDone = IsDirChanged && DoRequest(WebRequestMethods.Ftp.DownloadFile, ServerFileName);
                        IsDownLoadFileAvailable = IsFileTransferDone && File.Exists(LocalFilePath);
                        FtpServerQueueTransferJobDone.Set();
                        break;
                }
            }
        }

        /// <summary>
        /// LocalFileName may be a full path; then it is used as it is.
        /// </summary>
        private string LocalFilePath {
            // Path.Combine ignores LocalDirName when LocalFileName is rooted. For example,
            // "C:\data" and "a.txt" give "C:\data\a.txt", and an empty LocalDirName gives just
            // "a.txt", relative to the current directory.
            get { return Path.Combine(LocalDirName, LocalFileName); }
        }

        private void DoClose() {
            try {
                // With no address set there is no session to drop. The flags below are cleared
                // even when closing fails.
                if (ServerAddress.Length > 0)
                    ServicePointManager.FindServicePoint(new Uri("ftp://" + ServerAddress + ":" + ServerPort + "/"))
                        .CloseConnectionGroup(SessionName);
            } catch (Exception ex) {
                DiagnosticLog.WriteLine("FTP Event > [Close] " + ex.Message);
            }
            IsConnected = IsLoggedIn = IsDirChanged = false;
        }

        /// <summary>
        /// The test connection is closed right away; later requests open their own connections.
        /// </summary>
        private void DoConnect() {
            IsConnected = false;
            try {
                using (TcpClient Client = new TcpClient()) {
                    Client.Connect(ServerAddress, ServerPort);
                    IsConnected = Client.Connected;
                }
            } catch (Exception ex) {
                DiagnosticLog.WriteLine("FTP Event > [Connect] " + ServerAddress + ":" + ServerPort + " " + ex.Message);
            }
        }

        /// <summary>
        /// Runs one FTP command on the server folder (or a file in it); true when the server
        /// accepted it.
        /// </summary>
        private bool DoRequest(string Method, string FileName) {
            string Uri = "ftp://" + ServerAddress + ":" + ServerPort + "/";
            if (ServerDirName.Trim('/').Length > 0)
                Uri += ServerDirName.Trim('/') + "/";
            try {
                FtpWebRequest Request = (FtpWebRequest)WebRequest.Create(Uri + FileName);
                Request.Method = Method;
                Request.Credentials = new NetworkCredential(UserName, Password);
                Request.ConnectionGroupName = SessionName;
                // For an upload the local file is sent before the response is read; a missing
                // local file throws and the step returns false.
                if (Method == WebRequestMethods.Ftp.UploadFile) {
                    using (FileStream Local = File.OpenRead(LocalFilePath))
                    using (Stream Server = Request.GetRequestStream())
                        Local.CopyTo(Server);
                }
                using (FtpWebResponse Response = (FtpWebResponse)Request.GetResponse())
                using (Stream Data = Response.GetResponseStream()) {
                    if (Method == WebRequestMethods.Ftp.DownloadFile) {
                        // File.Create overwrites any existing file at LocalFilePath.
                        using (FileStream Local = File.Create(LocalFilePath))
                            Data.CopyTo(Local);
                    } else {
                        // Other commands have their response read to the end before the response
                        // is disposed.
                        new StreamReader(Data).ReadToEnd();
                    }
                }
                return true;
            } catch (Exception ex) {
                DiagnosticLog.WriteLine("FTP Event > [" + Method + "] " + Uri + FileName + " " + ex.Message);
                return false;
            }
        }
    }
}
