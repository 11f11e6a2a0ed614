using System;
using System.IO;
using System.Linq;

namespace ClassLibraryBase
{
    /// <summary>
    /// The project's folders. They lie under the user's local application data folder, in
    /// &lt;company&gt;\&lt;project&gt; as registered with RegistryLibrary.RegisterProject.
    /// </summary>
    public static class DirectoryFunc
    {
        /// <summary>
        /// How date stamps in the project's file names are written.
        /// </summary>
        public enum VersionID
        {
            VerID_YMD
        }

        public static VersionID FuncVersionID { get; set; } = VersionID.VerID_YMD;

        /// <summary>
        /// The date stamp for a file name, in the form chosen by FuncVersionID.
        /// </summary>
        internal static string GetVersionID(DateTime Time)
        {
            switch (FuncVersionID)
            {
                case VersionID.VerID_YMD:
                default:
                    return Time.ToString("yyyyMMdd");
            }
        }

        private static string ProjectFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                    RegistryLibrary.CompanyName, RegistryLibrary.ProjectName);
            }
        }

        /// <summary>
        /// True when the folder exists, creating it (with its parents) when it does not. False when
        /// it cannot be created.
        /// </summary>
        public static bool CheckFolderExists(string Folder)
        {
            try
            {
                if (!Directory.Exists(Folder))
                {
                    Directory.CreateDirectory(Folder);
                }
                return Directory.Exists(Folder);
            }
            catch
            {
                return false;
            }
        }

        public static string DefaultDiagnosticFolder
        {
            get
            {
                string Folder = Path.Combine(ProjectFolder, "Diagnostic");
                CheckFolderExists(Folder);
                return Folder;
            }
        }

        public static string DefaultFileOutPutFolder
        {
            get
            {
                string Folder = Path.Combine(ProjectFolder, "Output");
                CheckFolderExists(Folder);
                return Folder;
            }
        }

        public static string GetProjectUserIniFolder(string SubFolder, bool CreateFolder)
        {
            string Folder = Path.Combine(ProjectFolder, "INI", SubFolder);
            if (CreateFolder)
                CheckFolderExists(Folder);
            return Folder;
        }

        public static string GetProjectDataFolder(string SubFolder, bool CreateFolder)
        {
            string Folder = Path.Combine(ProjectFolder, "Data", SubFolder);
            if (CreateFolder)
                CheckFolderExists(Folder);
            return Folder;
        }

        // The characters Windows refuses in a file name, so a name is valid on every system the
        // data folders are copied to.
        private static readonly char[] InvalidFileNameChars =
            "\\/:*?\"<>|".ToCharArray().Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

        /// <summary>
        /// True when the text can be used as a file or folder name: not blank and without a
        /// character that a file name cannot hold.
        /// </summary>
        public static bool IsValidFileName(string FileName)
        {
            if (string.IsNullOrWhiteSpace(FileName))
                return false;
            return FileName.IndexOfAny(InvalidFileNameChars) < 0;
        }
    }
}
