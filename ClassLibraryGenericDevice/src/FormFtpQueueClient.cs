/*
 * A Windows form built on the FTP client form that queues FTP jobs and runs them one after another
 * on a background worker. AddFtpJob puts a job into the shared queue object and starts the worker
 * if it is idle; the worker hands the base form's FTP control data and the queue to
 * ThreadFtpQueueControl. The worker reports back through progress codes: 0 sets the title text, 1
 * copies the current job into the connection fields, and 2 logs an ended upload or download in the
 * Job Record list and raises OnFtpQueueJobEnd. LookUpJobStatus reads job status back from that
 * list. The file also holds the end-of-job event data, a job number source and a result record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;

using System.Net.Sockets;

using ClassLibraryBase;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// FormFtpQueueClient based on FormFtpClientBase
    /// </summary>
    public class FormFtpQueueClient : FormFtpClientBase
	{
		/// <summary>
		/// Component Required
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private System.ComponentModel.BackgroundWorker BackgroundWorkerFtpQueue;
        private System.Windows.Forms.TabPage TabPageJobRecord;
        private System.Windows.Forms.ListView ListViewJobQueue;
        private System.Windows.Forms.ColumnHeader ColumnHeaderIpAddr;
        private System.Windows.Forms.ColumnHeader ColumnHeaderIpPort;
        private System.Windows.Forms.ColumnHeader ColumnHeaderJob;
        private System.Windows.Forms.ColumnHeader ColumnHeaderStatus;
        private System.Windows.Forms.ColumnHeader ColumnHeaderFileName;
        private System.Windows.Forms.ColumnHeader ColumnHeaderTime;
        private System.Windows.Forms.ColumnHeader ColumnHeaderFolder;
        private System.Windows.Forms.ColumnHeader ColumnHeaderNo;
        private System.Windows.Forms.Panel PanelJobRecord;
        private System.Windows.Forms.StatusStrip StatusStripJobRecord;
        private VistaButton VistaButtonJBR;
        private VistaButton VistaButtonJobRecordSave;
        private VistaButton VistaButtonJobRecordClear;
        private VistaButton VistaButtonJBR1;
        private VistaButton VistaButtonJBR2;

        /// <summary>
        /// Queue shared by AddFtpJob on the form's thread and the worker thread that takes jobs
        /// from it.
        /// </summary>
        private FtpQueueControlInfo FtpQueueCtrlInfo = new FtpQueueControlInfo();

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public FormFtpQueueClient()
		{
			// Dim Component
			InitializeComponent();
		}

        #endregion

        #region EventHandler
        /// <summary>
        /// Load Event Handler
        /// </summary>
        private void FormFtpQueueClient_Load(System.Object sender, System.EventArgs e)
        {
            // Makes the job record panel one point larger than the form's font.
            PanelJobRecord.Font = new Font(Font.Name, Font.Size + 1);
        }

        /// <summary>
        /// FTA Server Send FILE Test
        /// </summary>
        private void VistaButtonTmsg2_Click(object sender, System.EventArgs e)
        {
            StringBuilder sbMsg = new StringBuilder();

            sbMsg.AppendLine("This will send all the files in the selected local folder");
            sbMsg.AppendLine("to FTP Server");

            if (MessageBox.Show(sbMsg.ToString(), "Ftp Client file-transfer test",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                FolderBrowserDialog fb = new FolderBrowserDialog();
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    // Lists only the files directly in the chosen folder, not those in subfolders.
                    string[] fileList = Directory.GetFiles(fb.SelectedPath);
                    if (fileList != null && fileList.Length > 0)
                    {
                        foreach (string fileName in fileList)
                        {
                            // Each file becomes its own upload job, using the server, port, login
                            // and folder currently in the form's fields.
                            FtpQueueJob Job = new FtpQueueJob();

                            Job.Job = FtpJobType.UpLoadFile;

                            Job.ConnectionInfo.NetWorkInfo.IpAddress = MaskedTextBoxFtpServer.Text;
                            Job.ConnectionInfo.NetWorkInfo.IpPort = 21;
                            Job.ConnectionInfo.NetWorkInfo.IpPort = (int)NumericUpDownIpPort.Value;

                            Job.ConnectionInfo.NetWorkInfo.UserName = MaskedTextBoxFtpUserName.Text;
                            Job.ConnectionInfo.NetWorkInfo.PassWord = MaskedTextBoxFtpPassword.Text;

                            Job.ServerFolder = MaskedTextBoxFtpServerDirectory.Text;
                            // Keeps the local file name on the server, without the local path.
                            Job.ServerFileName = Path.GetFileName(fileName);
                            Job.LocalFileName = fileName;
                            Job.Retry = 1;

                            // Gives every queued job a unique, increasing number, which is later
                            // shown in the Job.No. column and used by LookUpJobStatus.
                            Job.JobNumber = JobSerialControl.GetNewJobID();

                            // The worker is started on the first call if it is idle; later jobs
                            // only join the queue.
                            AddFtpJob(Job);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Job Record Clear
        /// </summary>
        private void VistaButtonJobRecordClear_Click(object sender, EventArgs e)
        {
            // Removes only the displayed rows; queued jobs stay, and LookUpJobStatus no longer
            // finds the removed ones.
            ListViewJobQueue.Items.Clear();
        }

        /// <summary>
        /// Job Record Save
        /// </summary>
        private void VistaButtonJobRecordSave_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Job Record(s) will be saved in Diagnostic File");

            // Writes the column titles as one line and then one line per row, with every value
            // followed by a comma, including the last.
            DiagnosticLog.WriteTitle("Ftp Job Record");

            StringBuilder sbHeader = new StringBuilder();
            foreach (ColumnHeader Header in ListViewJobQueue.Columns)
            {
                sbHeader.Append(Header.Text);
                sbHeader.Append(',');
            }
            DiagnosticLog.WriteLine(sbHeader.ToString());

            foreach (ListViewItem item in ListViewJobQueue.Items)
            {
                StringBuilder sbMsg = new StringBuilder();

                foreach (ListViewItem.ListViewSubItem SubItem in item.SubItems)
                {
                    sbMsg.Append(SubItem.Text);
                    sbMsg.Append(',');
                }
                DiagnosticLog.WriteLine(sbMsg.ToString());
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Raised from the progress handler for each job reported with code 2, after its row, if
        /// any, has been added.
        /// </summary>
        public event EventHandler<FtpQueueJobEndEventArgs> OnFtpQueueJobEnd;

        /// <summary>
        /// SetUp FTP
        /// </summary>
        public override void SetUpFtp(NetWorkNodeInfo ServerInfoCtrl)
        {
            // Connection settings are changed only while no queued job is running.
            if (!BackgroundWorkerFtpQueue.IsBusy)
            {
                base.SetUpFtp(ServerInfoCtrl);
            }
        }

        /// <summary>
        /// Add FTP Job to the Queue
        /// </summary>
        /// <param name="FtpQueueJobInfo">Job</param>
        public void AddFtpJob(FtpQueueJob FtpQueueJobInfo)
        {
            FtpQueueCtrlInfo.AddQueue(FtpQueueJobInfo);

            // A single worker drains the queue, so a job added while it is busy is not started a
            // second time here.
            if (!BackgroundWorkerFtpQueue.IsBusy) BackgroundWorkerFtpQueue.RunWorkerAsync();
        }

        /// <summary>
        /// Finds a job by its number in the Job Record list. Rows are identified by a last cell
        /// whose Tag is a job type, and that cell's text is parsed as the job number. Cell 2 is the
        /// Status column (Time, Job, Status).
        /// </summary>
        public FtpJobStatusType LookUpJobStatus(long JobID)
        {
            foreach (ListViewItem LVItem in ListViewJobQueue.Items)
            {
                if (LVItem.SubItems.Count>0)
                {
                    ListViewItem.ListViewSubItem SubItem = LVItem.SubItems[LVItem.SubItems.Count - 1];
                    if (SubItem.Tag is FtpJobType)
                    {
                        long vJobID = 0;
                        long.TryParse(SubItem.Text, out vJobID);
                        if (vJobID==JobID)
                        {
                            ListViewItem.ListViewSubItem SubItemStatus = LVItem.SubItems[2];
                            if (SubItemStatus.Tag is FtpJobStatusType)
                                return (FtpJobStatusType)SubItemStatus.Tag;

                            else
                                return FtpJobStatusType.JobDone;
                        }
                    }
                }
            }

            // A number with no row in the list reports Processing. This includes jobs still queued
            // or running, and jobs whose rows were trimmed or cleared.
            return FtpJobStatusType.Processing;
        }

        #endregion

        #region Close Windows and Ftp

        /// <summary>
        /// Serve Dispose
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			
			base.Dispose( disposing );
		}

        #endregion

        #region Ftp

        private void BackgroundWorkerFtpQueue_DoWork(object sender, DoWorkEventArgs e)
        {
            ThreadFtpQueueControl Thread = new ThreadFtpQueueControl();

            // Runs on the worker thread. The queue loop, cancellation checks and progress reports
            // happen inside DoThreadJob.
            Thread.DoThreadJob(sender as BackgroundWorker, FtpCtrlInfo, FtpQueueCtrlInfo, e);
        }
        
        private void BackgroundWorkerFtpQueue_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress code 0 carries a title string, code 1 the job about to run, and code 2 a
            // job that has ended.
            if (e.ProgressPercentage==0 && e.UserState is string)
            {
                TitleMessage = e.UserState.ToString();
            }
            else if (e.ProgressPercentage == 1 && e.UserState is FtpQueueJob)
            {
                FtpQueueJob FtpQueue = e.UserState as FtpQueueJob;

                // Shows the running job's settings in the form's connection and file fields.
                MaskedTextBoxFtpServer.Text = FtpQueue.ConnectionInfo.NetWorkInfo.IpAddress;
                NumericUpDownIpPort.Value = FtpQueue.ConnectionInfo.NetWorkInfo.IpPort;

                MaskedTextBoxFtpUserName.Text = FtpQueue.ConnectionInfo.NetWorkInfo.UserName;
                MaskedTextBoxFtpPassword.Text = FtpQueue.ConnectionInfo.NetWorkInfo.PassWord;

                MaskedTextBoxFtpServerDirectory.Text = FtpQueue.ServerFolder;

                MaskedTextBoxServerFileName.Text = FtpQueue.ServerFileName;
                MaskedTextBoxLocalFileName.Text = FtpQueue.LocalFileName;

                RadioButtonActive.Checked = FtpQueue.FtpActiveMode;
            }
            else if (e.ProgressPercentage == 2 && e.UserState is FtpQueueJob)
            {
                FtpQueueJob FtpQueue = e.UserState as FtpQueueJob;

                FtpJobType JobType = FtpQueue.Job;
                if (JobType == FtpJobType.UpLoadFile || JobType == FtpJobType.DownLoadFile)
                {
                    // Newest rows go to the top with the current time, so the last row is always
                    // the oldest.
                    ListViewItem vLVItem = ListViewJobQueue.Items.Insert(0, DateTime.Now.ToString(
                        AccessoryLibrary.FormatDateHourMinuteSecond,AccessoryLibrary.CultureInfoCtrl));
                    vLVItem.SubItems.Add(FtpQueue.Job.ToString());
                    if (FtpQueue.JobStatus == FtpJobStatusType.JobDone)
                    {
                        ListViewItem.ListViewSubItem SubItem = vLVItem.SubItems.Add(FtpQueue.JobStatus.ToString());
                        SubItem.Tag = FtpQueue.JobStatus;
                    }
                    else
                    {
                        // Any status other than JobDone is drawn in red. The status is also stored
                        // in the cell's Tag for LookUpJobStatus.
                        ListViewItem.ListViewSubItem SubItem = vLVItem.SubItems.Add(FtpQueue.JobStatus.ToString(), Color.Red,
                            ListViewJobQueue.BackColor, ListViewJobQueue.Font);
                        SubItem.Tag = FtpQueue.JobStatus;
                    }
                    vLVItem.SubItems.Add(FtpQueue.ConnectionInfo.NetWorkInfo.IpAddress);
                    vLVItem.SubItems.Add(FtpQueue.ConnectionInfo.NetWorkInfo.IpPort.ToString());
                    vLVItem.SubItems.Add(Path.GetFileName(FtpQueue.LocalFileName));
                    vLVItem.SubItems.Add(Path.GetDirectoryName(FtpQueue.LocalFileName));
                    ListViewItem.ListViewSubItem SubItemJob = vLVItem.SubItems.Add(FtpQueue.JobNumber.ToString());
                    // The job type in this Tag is what LookUpJobStatus uses to recognise a job
                    // row.
                    SubItemJob.Tag = FtpQueue.Job;

                    // Keeps at most 100 rows: adding the 101st drops the oldest.
                    if (ListViewJobQueue.Items.Count > 100)
                        ListViewJobQueue.Items.RemoveAt(ListViewJobQueue.Items.Count - 1);
                }

                if (OnFtpQueueJobEnd != null)
                    OnFtpQueueJobEnd(this, new FtpQueueJobEndEventArgs(FtpQueue));
            }
        }

        private void BackgroundWorkerFtpQueue_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Once the queue loop ends, log output is flushed and the title text is cleared.
            DiagnosticLog.Flush();

            TitleMessage = string.Empty;
        }

        /// <summary>
        /// Close Thread when Windows Close
        /// </summary>
        protected override bool IsCancelWindowClose()
        {
            // While jobs are running, the close is held back. The worker is asked to cancel, and
            // waiting FTP steps are released so the thread can notice the request. Returning true
            // keeps the window open for now.
            if (BackgroundWorkerFtpQueue.IsBusy)
            {
                BackgroundWorkerFtpQueue.CancelAsync();

                FtpCtrlInfo.ReleaseAllManualResetEvent();

                System.Threading.Thread.Sleep(10);

                return true;
            }

            return base.IsCancelWindowClose();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Adds the Job Record tab and turns on progress reports and cancellation for the queue
        /// worker.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackgroundWorkerFtpQueue = new System.ComponentModel.BackgroundWorker();
            this.TabPageJobRecord = new System.Windows.Forms.TabPage();
            this.ListViewJobQueue = new System.Windows.Forms.ListView();
            this.ColumnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderJob = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderIpAddr = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderIpPort = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderFolder = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderNo = new System.Windows.Forms.ColumnHeader();
            this.PanelJobRecord = new System.Windows.Forms.Panel();
            this.VistaButtonJBR = new ClassLibraryBase.VistaButton();
            this.VistaButtonJBR2 = new ClassLibraryBase.VistaButton();
            this.VistaButtonJobRecordSave = new ClassLibraryBase.VistaButton();
            this.VistaButtonJobRecordClear = new ClassLibraryBase.VistaButton();
            this.VistaButtonJBR1 = new ClassLibraryBase.VistaButton();
            this.StatusStripJobRecord = new System.Windows.Forms.StatusStrip();
            this.TabControlSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownIpPort)).BeginInit();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarOpacity)).BeginInit();
            this.TabPageJobRecord.SuspendLayout();
            this.PanelJobRecord.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControlSystem
            // 
            this.TabControlSystem.Controls.Add(this.TabPageJobRecord);
            this.TabControlSystem.Controls.SetChildIndex(this.TabPageJobRecord, 0);
            // 
            // VistaButtonTmsg2
            // 
            this.VistaButtonTmsg2.Click += new System.EventHandler(this.VistaButtonTmsg2_Click);
            // 
            // TrackBarOpacity
            // 
            this.TrackBarOpacity.Size = new System.Drawing.Size(672, 14);
            // 
            // VistaButtonStayOnTop
            // 
            this.VistaButtonStayOnTop.Location = new System.Drawing.Point(572, 0);
            // 
            // BackgroundWorkerFtpQueue
            // 
            this.BackgroundWorkerFtpQueue.WorkerReportsProgress = true;
            this.BackgroundWorkerFtpQueue.WorkerSupportsCancellation = true;
            this.BackgroundWorkerFtpQueue.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerFtpQueue_DoWork);
            this.BackgroundWorkerFtpQueue.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerFtpQueue_RunWorkerCompleted);
            this.BackgroundWorkerFtpQueue.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerFtpQueue_ProgressChanged);
            // 
            // TabPageJobRecord
            // 
            this.TabPageJobRecord.Controls.Add(this.ListViewJobQueue);
            this.TabPageJobRecord.Controls.Add(this.PanelJobRecord);
            this.TabPageJobRecord.Controls.Add(this.StatusStripJobRecord);
            this.TabPageJobRecord.Location = new System.Drawing.Point(4, 22);
            this.TabPageJobRecord.Name = "TabPageJobRecord";
            this.TabPageJobRecord.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageJobRecord.Size = new System.Drawing.Size(664, 451);
            this.TabPageJobRecord.TabIndex = 1;
            this.TabPageJobRecord.Text = "Job Record";
            this.TabPageJobRecord.UseVisualStyleBackColor = true;
            // 
            // ListViewJobQueue
            // 
            this.ListViewJobQueue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeaderTime,
            this.ColumnHeaderJob,
            this.ColumnHeaderStatus,
            this.ColumnHeaderIpAddr,
            this.ColumnHeaderIpPort,
            this.ColumnHeaderFileName,
            this.ColumnHeaderFolder,
            this.ColumnHeaderNo});
            this.ListViewJobQueue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewJobQueue.Location = new System.Drawing.Point(3, 3);
            this.ListViewJobQueue.Name = "ListViewJobQueue";
            this.ListViewJobQueue.Size = new System.Drawing.Size(658, 385);
            this.ListViewJobQueue.TabIndex = 0;
            this.ListViewJobQueue.UseCompatibleStateImageBehavior = false;
            this.ListViewJobQueue.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeaderTime
            // 
            this.ColumnHeaderTime.Text = "Time";
            this.ColumnHeaderTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderTime.Width = 138;
            // 
            // ColumnHeaderJob
            // 
            this.ColumnHeaderJob.Text = "Job";
            this.ColumnHeaderJob.Width = 80;
            // 
            // ColumnHeaderStatus
            // 
            this.ColumnHeaderStatus.Text = "Status";
            this.ColumnHeaderStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderStatus.Width = 80;
            // 
            // ColumnHeaderIpAddr
            // 
            this.ColumnHeaderIpAddr.Text = "Ip Addr";
            this.ColumnHeaderIpAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderIpAddr.Width = 200;
            // 
            // ColumnHeaderIpPort
            // 
            this.ColumnHeaderIpPort.Text = "Port";
            this.ColumnHeaderIpPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderIpPort.Width = 80;
            // 
            // ColumnHeaderFileName
            // 
            this.ColumnHeaderFileName.Text = "FileName";
            this.ColumnHeaderFileName.Width = 200;
            // 
            // ColumnHeaderFolder
            // 
            this.ColumnHeaderFolder.Text = "Folder";
            this.ColumnHeaderFolder.Width = 200;
            // 
            // ColumnHeaderNo
            // 
            this.ColumnHeaderNo.Text = "Job.No.";
            this.ColumnHeaderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ColumnHeaderNo.Width = 200;
            // 
            // PanelJobRecord
            // 
            this.PanelJobRecord.Controls.Add(this.VistaButtonJBR);
            this.PanelJobRecord.Controls.Add(this.VistaButtonJBR2);
            this.PanelJobRecord.Controls.Add(this.VistaButtonJobRecordSave);
            this.PanelJobRecord.Controls.Add(this.VistaButtonJobRecordClear);
            this.PanelJobRecord.Controls.Add(this.VistaButtonJBR1);
            this.PanelJobRecord.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelJobRecord.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.PanelJobRecord.Location = new System.Drawing.Point(3, 388);
            this.PanelJobRecord.Name = "PanelJobRecord";
            this.PanelJobRecord.Size = new System.Drawing.Size(658, 38);
            this.PanelJobRecord.TabIndex = 1;
            // 
            // VistaButtonJBR
            // 
            this.VistaButtonJBR.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonJBR.BaseColor = System.Drawing.Color.Black;
            this.VistaButtonJBR.ButtonText = null;
            this.VistaButtonJBR.CornerRadius = 0;
            this.VistaButtonJBR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VistaButtonJBR.Enabled = false;
            this.VistaButtonJBR.HintText = "";
            this.VistaButtonJBR.Location = new System.Drawing.Point(12, 0);
            this.VistaButtonJBR.Name = "VistaButtonJBR";
            this.VistaButtonJBR.OptionalButtonText = null;
            this.VistaButtonJBR.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonJBR.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.VistaButtonJBR.Size = new System.Drawing.Size(484, 38);
            this.VistaButtonJBR.TabIndex = 3;
            // 
            // VistaButtonJBR2
            // 
            this.VistaButtonJBR2.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonJBR2.BaseColor = System.Drawing.Color.Black;
            this.VistaButtonJBR2.ButtonText = null;
            this.VistaButtonJBR2.CornerRadius = 0;
            this.VistaButtonJBR2.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonJBR2.Enabled = false;
            this.VistaButtonJBR2.HintText = "";
            this.VistaButtonJBR2.Location = new System.Drawing.Point(0, 0);
            this.VistaButtonJBR2.Name = "VistaButtonJBR2";
            this.VistaButtonJBR2.OptionalButtonText = null;
            this.VistaButtonJBR2.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonJBR2.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.VistaButtonJBR2.Size = new System.Drawing.Size(12, 38);
            this.VistaButtonJBR2.TabIndex = 4;
            // 
            // VistaButtonJobRecordSave
            // 
            this.VistaButtonJobRecordSave.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonJobRecordSave.BaseColor = System.Drawing.Color.Black;
            this.VistaButtonJobRecordSave.ButtonText = "Save";
            this.VistaButtonJobRecordSave.CornerRadius = 0;
            this.VistaButtonJobRecordSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonJobRecordSave.HintText = "";
            this.VistaButtonJobRecordSave.Location = new System.Drawing.Point(496, 0);
            this.VistaButtonJobRecordSave.Name = "VistaButtonJobRecordSave";
            this.VistaButtonJobRecordSave.OptionalButtonText = null;
            this.VistaButtonJobRecordSave.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonJobRecordSave.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.VistaButtonJobRecordSave.Size = new System.Drawing.Size(75, 38);
            this.VistaButtonJobRecordSave.TabIndex = 2;
            this.VistaButtonJobRecordSave.Click += new System.EventHandler(this.VistaButtonJobRecordSave_Click);
            // 
            // VistaButtonJobRecordClear
            // 
            this.VistaButtonJobRecordClear.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonJobRecordClear.BaseColor = System.Drawing.Color.Black;
            this.VistaButtonJobRecordClear.ButtonText = "Clear";
            this.VistaButtonJobRecordClear.CornerRadius = 0;
            this.VistaButtonJobRecordClear.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonJobRecordClear.HintText = "";
            this.VistaButtonJobRecordClear.Location = new System.Drawing.Point(571, 0);
            this.VistaButtonJobRecordClear.Name = "VistaButtonJobRecordClear";
            this.VistaButtonJobRecordClear.OptionalButtonText = null;
            this.VistaButtonJobRecordClear.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonJobRecordClear.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.VistaButtonJobRecordClear.Size = new System.Drawing.Size(75, 38);
            this.VistaButtonJobRecordClear.TabIndex = 1;
            this.VistaButtonJobRecordClear.Click += new System.EventHandler(this.VistaButtonJobRecordClear_Click);
            // 
            // VistaButtonJBR1
            // 
            this.VistaButtonJBR1.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonJBR1.BaseColor = System.Drawing.Color.Black;
            this.VistaButtonJBR1.ButtonText = null;
            this.VistaButtonJBR1.CornerRadius = 0;
            this.VistaButtonJBR1.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonJBR1.Enabled = false;
            this.VistaButtonJBR1.HintText = "";
            this.VistaButtonJBR1.Location = new System.Drawing.Point(646, 0);
            this.VistaButtonJBR1.Name = "VistaButtonJBR1";
            this.VistaButtonJBR1.OptionalButtonText = null;
            this.VistaButtonJBR1.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonJBR1.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.VistaButtonJBR1.Size = new System.Drawing.Size(12, 38);
            this.VistaButtonJBR1.TabIndex = 0;
            // 
            // StatusStripJobRecord
            // 
            this.StatusStripJobRecord.Location = new System.Drawing.Point(3, 426);
            this.StatusStripJobRecord.Name = "StatusStripJobRecord";
            this.StatusStripJobRecord.Size = new System.Drawing.Size(658, 22);
            this.StatusStripJobRecord.TabIndex = 2;
            this.StatusStripJobRecord.Text = "statusStrip1";
            // 
            // FormFtpQueueClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(672, 516);
            this.Name = "FormFtpQueueClient";
            this.Text = "FtpQueueClient";
            this.Load += new System.EventHandler(this.FormFtpQueueClient_Load);
            this.Controls.SetChildIndex(this.PanelTop, 0);
            this.Controls.SetChildIndex(this.TrackBarOpacity, 0);
            this.Controls.SetChildIndex(this.TabControlSystem, 0);
            this.TabControlSystem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownIpPort)).EndInit();
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarOpacity)).EndInit();
            this.TabPageJobRecord.ResumeLayout(false);
            this.TabPageJobRecord.PerformLayout();
            this.PanelJobRecord.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
    /// <summary>
    /// Event data for OnFtpQueueJobEnd, carrying the job that ended.
    /// </summary>
    public class FtpQueueJobEndEventArgs : GenericEventArgs<FtpQueueJob>
    {   
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="JobCtrl"></param>
        public FtpQueueJobEndEventArgs(FtpQueueJob JobCtrl) : base(JobCtrl)
        { }
    }
    /// <summary>
    /// Static source of job numbers; the private constructor stops instances from being made.
    /// </summary>
    public sealed class JobSerialControl
    {
        /// <summary>
        /// Zero means no number has been issued yet.
        /// </summary>
        private static long JobStart = 0;

        private JobSerialControl()
        { }

        /// <summary>
        /// The first call returns the current UTC tick count. Each later call returns the larger of
        /// previous plus one and the current ticks, so numbers strictly increase across calls.
        /// Example: first call at tick 1000 gives 1000; a second call in the same tick gives 1001;
        /// a call at tick 5000 gives 5000.
        /// </summary>
        public static long GetNewJobID()
        {
            if (JobStart == 0) JobStart = DateTime.UtcNow.Ticks;
            else
            {
                JobStart = JobStart + 1;
                JobStart = Math.Max(JobStart, DateTime.UtcNow.Ticks);
            }
            return JobStart;
        }
    }
    /// <summary>
    /// Result of an FTP step: job type, status, bytes transferred and message, plus directory
    /// listing data for directory jobs.
    /// </summary>
    public class FtpJobResultControl : EventArgs
    {
        // For Thread Status Result
        public FtpJobType JobNow;
        public FtpJobStatusType JobStatus;
        public long BytesTransferred = 0;
        public string Message = string.Empty;
        
        // For Dir Result
        public List<string> DirList = new List<string>();
        public List<string> FileList = new List<string>();
        public string NewDirectory = string.Empty;

        /// Constructor
        public FtpJobResultControl()
        { }

        /// <summary>
        /// Duplicator
        /// </summary>
        /// <param name="Info"></param>
        public FtpJobResultControl(FtpJobResultControl Info)
        {
            this.JobNow = Info.JobNow;
            this.JobStatus = Info.JobStatus;

            this.BytesTransferred = Info.BytesTransferred;
            this.Message = Info.Message;

            // The lists are assigned, not copied, so the copy and the source share the same list
            // objects, and Clear on either empties both.
            this.DirList = Info.DirList;
            this.FileList = Info.FileList;

            this.NewDirectory = Info.NewDirectory;
        }

        /// <summary>
        /// Resets counters, text and lists, but leaves JobNow and JobStatus as they are.
        /// </summary>
        public void Clear()
        {
            this.BytesTransferred = 0;
            this.Message = string.Empty;

            this.NewDirectory = string.Empty;
            this.DirList.Clear();
            this.FileList.Clear();
        }
    }
}
