/*
 * Runs one upload per test through FormFtpQueueClient's queue. Upload builds a job for the local
 * server and runs the window in its own message loop with Application.Run. It adds the job once
 * the window is shown and reads the job's status from the window when it raises OnFtpQueueJobEnd.
 * A timer closes the window once the job has ended or after 60 seconds. Each test gets a new
 * server folder, created straight on disk under the server's top folder, and a new local file, so
 * what lands in that folder tells the outcome.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClassLibraryGenericDevice;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// FormFtpQueueClient's upload queue against the local FTP server that .ci/run starts
    /// (pyftpdlib on 127.0.0.1:2121, user comet, password comet-ftp, top folder /tmp/comet-ftp).
    /// </summary>
    public class FtpQueueTests
    {
        /// <summary>
        /// The server's top folder on this machine, written and read directly by the tests.
        /// </summary>
        private const string ServerRoot = "/tmp/comet-ftp";

        /// <summary>
        /// Queues one upload in the window and returns the job's status from its Job Record.
        /// </summary>
        private static FtpJobStatusType Upload(string LocalFile, string ServerFolder, string Password)
        {
            FtpQueueJob Job = new FtpQueueJob();
            Job.Job = FtpJobType.UpLoadFile;
            Job.ConnectionInfo.NetWorkInfo.IpAddress = "127.0.0.1";
            Job.ConnectionInfo.NetWorkInfo.IpPort = 2121;
            Job.ConnectionInfo.NetWorkInfo.UserName = "comet";
            Job.ConnectionInfo.NetWorkInfo.PassWord = Password;
            Job.ServerFolder = ServerFolder;
            Job.ServerFileName = Path.GetFileName(LocalFile);
            Job.LocalFileName = LocalFile;
            Job.Retry = 1;
            // The job number is the key LookUpJobStatus reads the result by.
            Job.JobNumber = JobSerialControl.GetNewJobID();

            // Stays Processing if the end event never comes before the deadline, and is returned
            // as such.
            FtpJobStatusType Status = FtpJobStatusType.Processing;
            bool Ended = false;
            DateTime Deadline = DateTime.Now.AddSeconds(60);
            using (FormFtpQueueClient Client = new FormFtpQueueClient())
            using (Timer Closer = new Timer())
            {
                Client.OnFtpQueueJobEnd += (sender, e) =>
                {
                    Status = Client.LookUpJobStatus(Job.JobNumber);
                    Ended = true;
                };
                // Added on Shown so the window and its message loop are running when the job
                // starts.
                Client.Shown += (sender, e) => Client.AddFtpJob(Job);
                // The window refuses to close while its worker runs, so closing is retried.
                Closer.Interval = 200;
                Closer.Tick += (sender, e) =>
                {
                    if (Ended || DateTime.Now > Deadline)
                        Client.Close();
                };
                Closer.Start();
                // Blocks until a Close from the timer succeeds; the window and the timer are
                // disposed after it returns.
                Application.Run(Client);
            }
            return Status;
        }

        private static string NewServerFolder()
        {
            string Folder = "comet-tests-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Path.Combine(ServerRoot, Folder));
            return Folder;
        }

        private static string NewLocalFile(string Text)
        {
            string Folder = Path.Combine(Path.GetTempPath(), "ftp-upload-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string LocalFile = Path.Combine(Folder, "record.csv");
            File.WriteAllText(LocalFile, Text);
            return LocalFile;
        }

        [Fact]
        public void Upload_ReachesServerAndJobRecordSaysDone()
        {
            // A GUID makes the content unique, so a match on the server proves this upload wrote
            // the file.
            string Text = "Time,Value\r\n" + Guid.NewGuid().ToString("N") + ",1\r\n";
            string LocalFile = NewLocalFile(Text);
            string ServerFolder = NewServerFolder();

            Assert.Equal(FtpJobStatusType.JobDone, Upload(LocalFile, ServerFolder, "comet-ftp"));
            Assert.Equal(Text, File.ReadAllText(Path.Combine(ServerRoot, ServerFolder, "record.csv")));
        }

        [Fact]
        public void RefusedLogin_JobRecordSaysFailed()
        {
            string LocalFile = NewLocalFile("Time,Value\r\n");
            string ServerFolder = NewServerFolder();

            Assert.Equal(FtpJobStatusType.JobFailed, Upload(LocalFile, ServerFolder, "wrong-password"));
            Assert.False(File.Exists(Path.Combine(ServerRoot, ServerFolder, "record.csv")));
        }
    }
}
