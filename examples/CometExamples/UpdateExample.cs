using System;
using System.IO;
using System.Windows.Forms;
using QuaroTec;

namespace CometExamples
{
    /// <summary>
    /// QuaroTec.UpdateControl: reads the version text at a path or URL (a local file, or e.g.
    /// http://127.0.0.1:8000/version.txt) and compares it with this program's version (1.0.0.0).
    /// If it is newer, it offers to download DOWNLOAD-URL to SAVE-PATH and start that file.
    /// </summary>
    static class UpdateExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: CometExamples update VERSION-FILE-OR-URL [DOWNLOAD-URL] [SAVE-PATH]");
                return 2;
            }
            UpdateControl Update = new UpdateControl();
            Update.Dock = DockStyle.Fill;
            Update.versionInfoPathFTP = args[0];
            Update.downloadFilePathFTP = args.Length > 1 ? args[1] : args[0];
            Update.saveFilePath = args.Length > 2 ? args[2]
                : Path.Combine(Path.GetTempPath(), Path.GetFileName(Update.downloadFilePathFTP));

            Form Window = new Form();
            Window.Text = "Update (this version " + Application.ProductVersion + ")";
            Window.ClientSize = new System.Drawing.Size(363, 239);
            Window.Controls.Add(Update);
            Application.Run(Window);
            return 0;
        }
    }
}
