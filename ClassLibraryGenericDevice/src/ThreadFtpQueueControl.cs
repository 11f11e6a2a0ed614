/*
 * Runs as a BackgroundWorker loop that takes jobs one at a time from FtpQueueControlInfo and
 * drives each through FtpJobQueueControl. Each step is Close, Connect, Login, ChangeDir and then
 * the transfer. A step is run by resetting that step's done-event, queuing the step and blocking
 * until the event is set. Each later step runs only if the state flag from the step before it is
 * true. Status goes out through ReportProgress: a text line with code 0, a copy of the job with
 * code 1 when it starts and with code 2 when it finishes. A failed job is put back on the queue
 * until its Retry count runs out. The loop ends on cancellation, when Dequeue returns null, or
 * when the queue is left empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using ClassLibraryBase;
using ClassLibraryGenericDevice;
using ClassLibraryFTP;
using ClassLibraryCloudProcessors;

namespace ClassLibraryGenericDevice {
    public class ThreadFtpQueueControl {
        public virtual void DoThreadJob(BackgroundWorker Worker,
            FtpJobQueueControl FtpCtrlInfo, FtpQueueControlInfo FtpQueueCtrlInfo, DoWorkEventArgs e) {
            Thread.CurrentThread.Priority = ThreadPriority.Normal;
            Random rnd = new Random();

            while (!Worker.CancellationPending) {
                FtpCtrlInfo.ReleaseAllManualResetEvent();

                // A null job means the queue is empty, so the worker ends rather than polling.
                FtpQueueJob Job = FtpQueueCtrlInfo.GetJobInQueue();
                if (Job == null)
                    break;

                bool DoNextStep = true;
                try {
                    // JobCount is read after the dequeue, so it shows the jobs still waiting, not
                    // counting this one.
                    Worker.ReportProgress(0, "Ftp Queue Job : " + FtpQueueCtrlInfo.JobCount.ToString());

                    ///檢查要上傳的檔案是否存在
                    ///
                    try {
                        // A missing upload source is failed at once and is not re-queued, since
                        // retrying cannot make the file appear.
                        if (Job.Job == FtpJobType.UpLoadFile)
                            if (!System.IO.File.Exists(Job.LocalFileName)) {
                                DiagnosticLog.WriteLine("FTP Event > [" + Job.Job.ToString() + "] " +
                                    Job.LocalFileName + " Does not Exist!!");
                                //通知畫面上的控制台爲失敗
                                Job.JobStatus = FtpJobStatusType.JobFailed;
                                Worker.ReportProgress(2, new FtpQueueJob(Job));
                                DoNextStep = false;
                            }
                    } catch (Exception exx) {
                        AccessoryLibrary.ShowException(exx);
                        DoNextStep = false;
                    }

                    // Code 1 reports the job as started; it sends a copy so the receiver does not
                    // share the object that this loop keeps changing.
                    if (DoNextStep) {
                        //通知畫面上的控制台
                        Worker.ReportProgress(1, new FtpQueueJob(Job));

                        ///先看是否有連線中的Session
                        ///
                        FtpCtrlInfo.FtpServerQueueDisconnectJobDone.Reset();
                        // Closing any open session first means each job starts from a fresh
                        // connection with its own server and credentials; the wait blocks until
                        // the close step signals its event.
                        FtpCtrlInfo.AddQueue(FtpJobType.Close);
                        FtpCtrlInfo.FtpServerQueueDisconnectJobDone.WaitOne();

                        // A break here still runs the finally block below, so a Close is queued
                        // and the flags are restored even when the loop is cancelled mid-job.
                        if (Worker.CancellationPending)
                            break;

                        FtpCtrlInfo.Clear();
                        FtpCtrlInfo.ServerAddress = Job.ConnectionInfo.NetWorkInfo.IpAddress;
                        FtpCtrlInfo.ServerPort = Job.ConnectionInfo.NetWorkInfo.IpPort;
                        FtpCtrlInfo.UserName = Job.ConnectionInfo.NetWorkInfo.UserName;
                        FtpCtrlInfo.Password = Job.ConnectionInfo.NetWorkInfo.PassWord;
                        FtpCtrlInfo.LocalFileName = Job.LocalFileName;

                        // These four flags are cleared while the job runs and set back to true in
                        // finally; meanwhile this loop queues Login, ChangeDir and the transfer
                        // itself.
                        FtpCtrlInfo.DoLoginAfterConnected = false;
                        FtpCtrlInfo.DoChangeDirAfterLoggedIn = false;
                        FtpCtrlInfo.DoDirAfterChangedDir = false;
                        FtpCtrlInfo.DoDirAfterUpLoaded = false;

                        FtpCtrlInfo.FtpServerQueueConnectJobDone.Reset();
                        FtpCtrlInfo.AddQueue(FtpJobType.Connect);
                        FtpCtrlInfo.FtpServerQueueConnectJobDone.WaitOne();

                        // Two short random pauses of 10 to 149 ms each sit between steps; a
                        // pending cancel skips only the rest of this for loop, and the check after
                        // the next step ends the job.
                        for (int i = 0; i < 2; i++) {
                            if (Worker.CancellationPending)
                                break;
                            Thread.Sleep(rnd.Next(10, 150));
                        }


                        // Each stage runs only if the stage before it succeeded; if any stage
                        // fails, DoTransFerSuccessful stays false and the job takes the retry
                        // path.
                        if (FtpCtrlInfo.IsConnected) {
                            FtpCtrlInfo.FtpServerQueueLoginJobDone.Reset();
                            FtpCtrlInfo.AddQueue(FtpJobType.Login);
                            FtpCtrlInfo.FtpServerQueueLoginJobDone.WaitOne();
                        }

                        if (Worker.CancellationPending)
                            break;

                        for (int i = 0; i < 2; i++) {
                            if (Worker.CancellationPending)
                                break;
                            Thread.Sleep(rnd.Next(10, 150));
                        }


                        if (FtpCtrlInfo.IsLoggedIn) {
                            Worker.ReportProgress(0, "Ftp Queue Job : " + FtpQueueCtrlInfo.JobCount.ToString() + " [Logged In]");

                            FtpCtrlInfo.ServerDirName = Job.ServerFolder;

                            FtpCtrlInfo.FtpServerQueueChDirJobDone.Reset();
                            FtpCtrlInfo.AddQueue(FtpJobType.ChangeDir);
                            FtpCtrlInfo.FtpServerQueueChDirJobDone.WaitOne();
                        }

                        for (int i = 0; i < 2; i++) {
                            if (Worker.CancellationPending)
                                break;
                            Thread.Sleep(rnd.Next(10, 150));
                        }


                        bool DoTransFerSuccessful = false;
                        if (FtpCtrlInfo.IsDirChanged) {
                            Worker.ReportProgress(0, "Ftp Queue Job : " + FtpQueueCtrlInfo.JobCount.ToString()
                                + " [" + Job.Job.ToString() + "]");
                            switch (Job.Job) {
                                case FtpJobType.UpLoadFile:
                                    FtpCtrlInfo.ServerFileName = Job.ServerFileName;
                                    // The job's LocalFileName is passed through LocalDirName for
                                    // both upload and download.
                                    FtpCtrlInfo.LocalDirName = Job.LocalFileName;
                                    FtpCtrlInfo.FtpServerQueueTransferJobDone.Reset();
                                    FtpCtrlInfo.AddQueue(FtpJobType.UpLoadFile);
                                    FtpCtrlInfo.FtpServerQueueTransferJobDone.WaitOne();
                                    // Each transfer kind reports success through its own flag on
                                    // the control object: file transfer done, listing done, or
                                    // downloaded file available.
                                    DoTransFerSuccessful = FtpCtrlInfo.IsFileTransferDone;
                                    break;
                                case FtpJobType.ListDir:
                                    FtpCtrlInfo.FtpServerQueueTransferJobDone.Reset();
                                    FtpCtrlInfo.AddQueue(FtpJobType.ListDir);
                                    FtpCtrlInfo.FtpServerQueueTransferJobDone.WaitOne();
                                    DoTransFerSuccessful = FtpCtrlInfo.IsListDirDone;
                                    break;
                                case FtpJobType.DownLoadFile:
                                    FtpCtrlInfo.ServerFileName = Job.ServerFileName;
                                    FtpCtrlInfo.LocalDirName = Job.LocalFileName;
                                    FtpCtrlInfo.FtpServerQueueTransferJobDone.Reset();
                                    FtpCtrlInfo.AddQueue(FtpJobType.DownLoadFile);
                                    FtpCtrlInfo.FtpServerQueueTransferJobDone.WaitOne();
                                    DoTransFerSuccessful = FtpCtrlInfo.IsDownLoadFileAvailable;
                                    break;
                            }
                        }

                        if (DoTransFerSuccessful) {
                            Job.JobStatus = FtpJobStatusType.JobDone;
                            Worker.ReportProgress(2, new FtpQueueJob(Job));
                        } else {
                            //上傳或下載失敗的訊息
                            Job.JobStatus = FtpJobStatusType.JobFailed;
                            // With the default Retry of 3, the first two failures re-queue the job
                            // (3 to 2, 2 to 1); the third takes it to 0, writes the diagnostic log
                            // and reports the final failure.
                            Job.Retry--;
                            if (Job.Retry > 0) {
                                // The job goes to the back of the queue, so jobs that were already
                                // waiting run before it is retried.
                                FtpQueueCtrlInfo.AddQueue(Job);
                            } else {
                                DiagnosticLog.WriteTitle("FTP Event");
                                DiagnosticLog.WriteLine("FTP Event > [" + Job.Job.ToString() + "] Failed!!");
                                DiagnosticLog.WriteLine("    Ftp Addr      : " + Job.ConnectionInfo.NetWorkInfo.IpAddress);
                                DiagnosticLog.WriteLine("    Ftp Port      : " + Job.ConnectionInfo.NetWorkInfo.IpPort);
                                DiagnosticLog.WriteLine("    Ftp Folder    : " + Job.ServerFolder);
                                DiagnosticLog.WriteLine("    Ftp Job       : " + Job.Job.ToString());
                                switch (Job.Job) {
                                    case FtpJobType.UpLoadFile:
                                    case FtpJobType.DownLoadFile:
                                        DiagnosticLog.WriteLine("    Ftp File Name : " + Job.ServerFileName);
                                        DiagnosticLog.WriteLine("    LocalFileName : " + Job.LocalFileName);
                                        break;
                                }
                                DiagnosticLog.LineFeed();
                                Worker.ReportProgress(2, new FtpQueueJob(Job));
                            }
                            if (Worker.CancellationPending)
                                break;
                            // Ends the worker if the queue is empty after this failure; a
                            // re-queued job keeps the count above zero.
                            if (FtpQueueCtrlInfo.JobCount == 0)
                                break;
                        }
                    }
                } catch (Exception ex) {
                    AccessoryLibrary.ShowException(ex);
                } finally {
                    // Runs on every exit from the job, including break and exceptions, so no
                    // session is left open. A Close is queued here without waiting for it to
                    // finish.
                    FtpCtrlInfo.AddQueue(FtpJobType.Close);

                    FtpCtrlInfo.DoLoginAfterConnected = true;
                    FtpCtrlInfo.DoChangeDirAfterLoggedIn = true;
                    FtpCtrlInfo.DoDirAfterChangedDir = true;
                    FtpCtrlInfo.DoDirAfterUpLoaded = true;
                }

                if (Worker.CancellationPending)
                    break;

                if (FtpQueueCtrlInfo.JobCount == 0)
                    break;
                // A random 500 to 999 ms pause runs before the next job is taken.
                Thread.Sleep(rnd.Next(500, 1000));
            }
        }
    }
}
