namespace ClassLibraryGenericDevice {
    /// <summary>
    /// Steps the FTP queue runs: FtpJobQueueControl.AddQueue takes each one, and an FtpQueueJob
    /// carries UpLoadFile, DownLoadFile or ListDir.
    /// </summary>
    public enum FtpJobType {
        Close,
        Connect,
        Login,
        ChangeDir,
        ListDir,
        UpLoadFile,
        DownLoadFile
    }

    /// <summary>
    /// State of a queued FTP job: Processing until the worker reports it done or failed.
    /// </summary>
    public enum FtpJobStatusType {
        Processing,
        JobDone,
        JobFailed
    }
}
