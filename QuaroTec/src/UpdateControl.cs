/*
 * Checks whether a newer version of the running application is published and, if the user agrees,
 * downloads the installer and runs it. On load, init_updateContrl picks a source. It uses the
 * T-drive paths when CheckTDrive is set and both T-drive files exist, and the FTP paths otherwise.
 * The chosen check reads a version string, compares it with Application.ProductVersion, and either
 * shows a status in labelInfo or asks the user to update. The download runs asynchronously through
 * currentWebClient, and its handlers drive the progress bar and, on success, start the saved file
 * and end this process. The path properties must be set before the control loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace QuaroTec
{
	public partial class UpdateControl : UserControl
	{
		/// <summary>
		/// Keeps the latest download client so the exit handler can cancel a download that is still
		/// running; each update replaces the reference.
		/// </summary>
		private WebClient currentWebClient;

        public bool CheckTDrive { get; set; }
        public string versionInfoPathFTP { get; set; }
        public string downloadFilePathFTP { get; set; }
        public string versionInfoPathTDrive { get; set; }
        public string downloadFilePathTDrive { get; set; }
        public string saveFilePath { get; set; }

		public UpdateControl()
		{
			InitializeComponent();
		}

        /// <summary>
        /// If either T-drive file is missing, the check falls back to the FTP paths without telling
        /// the user.
        /// </summary>
        public void init_updateContrl()
        {
			//filename label
			labelFileName.Text = Path.GetFileName(downloadFilePathFTP);

            if (CheckTDrive) 
            {
                if(File.Exists (versionInfoPathTDrive) && File.Exists(downloadFilePathTDrive))
                {
                    check_TDrive();
                } else {
                    check_FTP();
                }
            } 
            else 
            {
                check_FTP();
            }
        }

		//Update Check
		private void check_FTP()
		{
            string client_str2;
            string elm;

			WebClient client = new WebClient();
			client_str2 = Application.ProductVersion.Replace(".*", "");

			try
			{
                byte[] data = client.DownloadData(versionInfoPathFTP);

                string func_str = System.Text.Encoding.UTF8.GetString(data);

                elm = func_str.Trim().TrimStart('\uFEFF');
				Version newVersion = new Version(elm);
				Version currentVersion = new Version(client_str2);

				int t = currentVersion.CompareTo(newVersion);
                if (t < 0)
					do_update_FTP(elm);
                else if (t == 0)
                    labelInfo.Text = "Program is up to date! (" + elm.ToString() + ")";
                else
                    labelInfo.Text = "Current version is the latest!";

                client.Dispose();
			}
			catch (Exception ex)
			{
			    // Every failure lands here, including an unreadable path or an unparsable version
			    // string, and each shows the same message.
			    labelInfo.Text = "No internet connection available!";
                Console.WriteLine(ex.ToString());
			}
        }

        private void check_TDrive()
        {
            string client_str2;
            string elm;

            WebClient client = new WebClient();
            client_str2 = Application.ProductVersion.Replace(".*", "");
            try
            {
                byte[] data = client.DownloadData(versionInfoPathTDrive);

                string func_str = System.Text.Encoding.UTF8.GetString(data);

                elm = func_str.Trim().TrimStart('\uFEFF');
                Version newVersion = new Version(elm);
                Version currentVersion = new Version(client_str2);

                int t = currentVersion.CompareTo(newVersion);
                if (t < 0)
                    do_update_TDrive(elm);
                else if (t == 0)
                    labelInfo.Text = "Program is up to date! (" + elm.ToString() + ")";
                else
                    labelInfo.Text = "Current version is the latest!";

                client.Dispose();
            }
            catch (Exception ex)
            {
                labelInfo.Text = "No internet connection available!";
                Console.WriteLine(ex.ToString());
            }
        }

        private void UpdateControl_Load(object sender , EventArgs e)
        {
            init_updateContrl();
        }

		//updating process
		private void do_update_FTP(string version)
		{
			//ask for update
			DialogResult dialogResult = MessageBox.Show("There is a new update available (" + version + "), would you like to download and install it now?", "Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			// This is set after the dialog closes, whatever the answer, so choosing No leaves just
			// this notice.
			labelInfo.Text = "New Version Available (" + version + ")";

			if (dialogResult == DialogResult.Yes)
			{

				WebClient download = new WebClient();
				this.currentWebClient = download;
                download.DownloadFileCompleted += new AsyncCompletedEventHandler(Downloader_DownloadFileCompleted);
                download.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Downloader_DownloadProgressChanged);
                // The call returns at once; progress and completion arrive later through the two
                // handlers.
                download.DownloadFileAsync(new Uri(downloadFilePathFTP), saveFilePath);
			}
		}

        private void do_update_TDrive(string version)
        {
            //ask for update
            DialogResult dialogResult = MessageBox.Show("There is a new update available (" + version + "), would you like to download and install it now?", "Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            labelInfo.Text = "New Version Available (" + version + ")";

            if (dialogResult == DialogResult.Yes)
            {

                WebClient download = new WebClient();
                this.currentWebClient = download;
                download.DownloadFileCompleted += new AsyncCompletedEventHandler(Downloader_DownloadFileCompleted);
                download.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Downloader_DownloadProgressChanged);
                download.DownloadFileAsync(new Uri(downloadFilePathTDrive), saveFilePath);
            }
        }

		//track progress
		void Downloader_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			// The percentage is bytes received over the total times 100, so 512 of 2048 gives 25.
			double bytesIn = double.Parse(e.BytesReceived.ToString());
			double totalBytes = double.Parse(e.TotalBytesToReceive.ToString());
			double percentage = bytesIn / totalBytes * 100;
			labelDownload.Text = "Downloaded " + e.BytesReceived + " of " + e.TotalBytesToReceive + "\n";
			// A total of zero or less, as when the size is unknown, leaves the bar unchanged;
			// Math.Min keeps the value within the bar's 0–100 range.
			if (totalBytes > 0)
				progressBarDownload.Value = Math.Min(100, int.Parse(Math.Truncate(percentage).ToString()));
		}

		//Wrap up Download
		private void Downloader_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// An error takes precedence. A cancelled download without an error changes nothing, so
			// nothing is installed.
			if (e.Error != null)
			{
				labelInfo.Text = e.Error.Message;
			} else if (!e.Cancelled)
			{
			    labelInfo.Text = "Download Complete!  Installation will begin.";

				Begin_Installation();
			}
		}

		//Install the installer
		void Begin_Installation()
		{
			// The saved file is started as a separate process, and Kill then ends this one at
			// once, so no later code or cleanup here runs.
			Process.Start(saveFilePath);
			Process.GetCurrentProcess().Kill();
		}

		//Exit
		void buttonExit_Click(object sender, EventArgs e)
		{
			// Cancelling raises the completion handler with Cancelled set, which skips the
			// installation.
			if (currentWebClient != null && currentWebClient.IsBusy)
			{
				currentWebClient.CancelAsync();
			}

			this.Dispose();
		}
	}
}
