using System;
using System.IO;
using System.Windows.Forms;
using ClassLibraryGenericDevice;

namespace CometExamples
{
    /// <summary>
    /// ClassLibraryGenericDevice.FormFtpQueueClient: queues every file of LOCAL-FOLDER for upload
    /// to the FTP server (default 127.0.0.1:2121, user comet, password comet-ftp, the server's top
    /// folder) and shows the window, whose Job Record tab lists each job as it ends (JobDone or
    /// JobFailed). The window's Send Folder button queues a folder the same way.
    /// </summary>
    static class FtpExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.WriteLine("usage: CometExamples ftp LOCAL-FOLDER [HOST] [PORT] [USER] [PASSWORD] [SERVER-FOLDER]");
                return 2;
            }
            NetWorkNodeInfo Server = new NetWorkNodeInfo();
            Server.NetWorkInfo.IpAddress = args.Length > 1 ? args[1] : "127.0.0.1";
            Server.NetWorkInfo.IpPort = args.Length > 2 ? int.Parse(args[2]) : 2121;
            Server.NetWorkInfo.UserName = args.Length > 3 ? args[3] : "comet";
            Server.NetWorkInfo.PassWord = args.Length > 4 ? args[4] : "comet-ftp";

            FormFtpQueueClient Client = new FormFtpQueueClient();
            Client.SetUpFtp(Server);
            Client.OnFtpQueueJobEnd += (sender, e) => Console.WriteLine(e.Argument.Job + " " + e.Argument.ServerFileName
                + " : " + e.Argument.JobStatus + " (job " + e.Argument.JobNumber + ")");
            Client.Shown += (sender, e) =>
            {
                foreach (string FileName in Directory.GetFiles(args[0]))
                {
                    FtpQueueJob Job = new FtpQueueJob();
                    Job.Job = FtpJobType.UpLoadFile;
                    Job.ConnectionInfo = new NetWorkNodeInfo(Server);
                    Job.ServerFolder = args.Length > 5 ? args[5] : string.Empty;
                    Job.ServerFileName = Path.GetFileName(FileName);
                    Job.LocalFileName = FileName;
                    Job.Retry = 1;
                    Job.JobNumber = JobSerialControl.GetNewJobID();
                    Client.AddFtpJob(Job);
                }
            };
            Application.Run(Client);
            return 0;
        }
    }
}
