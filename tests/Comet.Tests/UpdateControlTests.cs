using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QuaroTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// QuaroTec.UpdateControl reads a version file and compares it with Application.ProductVersion.
    /// </summary>
    public class UpdateControlTests
    {
        private static string Check(string VersionText)
        {
            string VersionFile = Path.Combine(Path.GetTempPath(), "version-" + Guid.NewGuid().ToString("N") + ".txt");
            // Written as a Windows editor saves it: a UTF-8 byte order mark first.
            if (VersionText != null)
                File.WriteAllText(VersionFile, VersionText, Encoding.UTF8);

            // Declines the "update available" question, if the control asks it (Yes would download
            // and start the installer, then end this process).
            Timer Answerer = new Timer();
            Answerer.Interval = 200;
            Answerer.Tick += (sender, e) =>
            {
                foreach (Form Open in new ArrayList(Application.OpenForms))
                    if (Open.Modal && Open.Text == "Update Available")
                        Open.DialogResult = DialogResult.No;
            };
            Answerer.Start();
            try
            {
                using (UpdateControl Update = new UpdateControl())
                {
                    Update.versionInfoPathFTP = VersionFile;
                    Update.downloadFilePathFTP = VersionFile;
                    Update.saveFilePath = VersionFile + ".setup";
                    Update.init_updateContrl();
                    return Update.Controls.Find("labelInfo", true)[0].Text;
                }
            }
            finally
            {
                Answerer.Dispose();
                File.Delete(VersionFile);
            }
        }

        /// <summary>
        /// The version the control compares with: Application.ProductVersion as Mono reads it for
        /// the control's own code. Under the test runner there is no entry assembly, so it is the
        /// informational or assembly version of the assembly that asks, QuaroTec.
        /// </summary>
        private static Version Current
        {
            get
            {
                Assembly Asking = Assembly.GetEntryAssembly() ?? typeof(UpdateControl).Assembly;
                AssemblyInformationalVersionAttribute Info = Asking.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
                return new Version(Info != null ? Info.InformationalVersion : Asking.GetName().Version.ToString());
            }
        }

        [Fact]
        public void SameVersionWithMarkAndNewLine_IsUpToDate()
        {
            string Text = Current.ToString();
            Assert.Equal("Program is up to date! (" + Text + ")", Check(Text + "\r\n"));
        }

        [Fact]
        public void NewerVersion_IsOfferedAndDeclined()
        {
            string Text = new Version(Current.Major + 1, 0).ToString();
            Assert.Equal("New Version Available (" + Text + ")", Check(Text + "\n"));
        }

        [Fact]
        public void UnreadableVersionFile_ReportsNoConnection()
        {
            Assert.Equal("No internet connection available!", Check(null));
        }
    }
}
