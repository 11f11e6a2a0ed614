using System;
using System.Reflection;
using System.Windows.Forms;

// The update example compares the version file with this program's version.
[assembly: AssemblyVersion("1.0.0.0")]

namespace CometExamples
{
    /// <summary>
    /// One example per library part that the program itself never opens:
    ///   CometExamples login
    ///   CometExamples update VERSION-FILE-OR-URL [DOWNLOAD-URL] [SAVE-PATH]
    ///   CometExamples ftp LOCAL-FOLDER [HOST] [PORT] [USER] [PASSWORD] [SERVER-FOLDER]
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string Example = args.Length > 0 ? args[0] : string.Empty;
            string[] Rest = new string[Math.Max(0, args.Length - 1)];
            if (Rest.Length > 0)
                Array.Copy(args, 1, Rest, 0, Rest.Length);
            switch (Example)
            {
                case "login": return LoginExample.Run(Rest);
                case "update": return UpdateExample.Run(Rest);
                case "ftp": return FtpExample.Run(Rest);
            }
            Console.WriteLine("usage: CometExamples login | update VERSION-FILE-OR-URL [DOWNLOAD-URL] [SAVE-PATH]"
                + " | ftp LOCAL-FOLDER [HOST] [PORT] [USER] [PASSWORD] [SERVER-FOLDER]");
            return 2;
        }
    }
}
