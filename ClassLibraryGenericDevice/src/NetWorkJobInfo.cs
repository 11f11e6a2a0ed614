namespace ClassLibraryGenericDevice {
    /// <summary>
    /// A job for a server: where to connect, which server folder, the transfer mode and the job
    /// number shown in the job record.
    /// </summary>
    public class NetWorkJobInfo {
        public NetWorkNodeInfo ConnectionInfo = new NetWorkNodeInfo();
        public string ServerFolder = string.Empty;
        public bool FtpActiveMode = false;
        public long JobNumber = 0;

        public NetWorkJobInfo() { }
        public NetWorkJobInfo(NetWorkJobInfo Info) {
            ConnectionInfo = new NetWorkNodeInfo(Info.ConnectionInfo);
            ServerFolder = Info.ServerFolder;
            FtpActiveMode = Info.FtpActiveMode;
            JobNumber = Info.JobNumber;
        }
    }
}
