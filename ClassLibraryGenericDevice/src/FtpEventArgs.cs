using System.Collections.Generic;
using System.Xml.XPath;

using ClassLibraryBase;

/// <summary>
/// Class Display FTP Results
/// </summary>
namespace ClassLibraryGenericDevice
{
	/// <summary>
	/// Ftp Event Data Sent Between Thread for TCPJobResult Display
	/// </summary>
    public class FtpEventArgs : GenericEventArgs<FtpJobResultControl>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ResultInfo"></param>
        public FtpEventArgs(FtpJobResultControl ResultInfo) : base(ResultInfo)
        { }
    }

    /// <summary>
    /// Carries a directory listing together with the job result that produced it.
    /// </summary>
    public class FtpDirFileList
    {
        public FtpJobResultControl ResultInfo;
        public List<string> DirList;
        public List<string> FileList;

        /// <summary>
        /// Stores the given lists as they are, so later changes to them show through this object.
        /// </summary>
        public FtpDirFileList(FtpJobResultControl ResultInfo, List<string> DirList, List<string> FileList)
        {
            this.ResultInfo = ResultInfo;
            this.DirList = DirList;
            this.FileList = FileList;
        }
    }

    /// <summary>
    /// Event data for a finished directory listing, built around an FtpDirFileList.
    /// </summary>
    public class FtpDirListEventArgs : GenericEventArgs<FtpDirFileList>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DirFileList"></param>
        public FtpDirListEventArgs(FtpDirFileList DirFileList) : base(DirFileList)
        { }
    }
}
