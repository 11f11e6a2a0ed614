using System;
using System.IO;
using System.Collections.Generic;
using ClassLibraryBase;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// What every queued job carries, whatever its job type.
    /// </summary>
    public class GenericThreadJobControl0000<TJobType>
    {
        public GenericThreadJobControl0000(TJobType JobToDo)
        {
            this.JobToDo = JobToDo;
        }

        public TJobType JobToDo { get; private set; }

        /// <summary>
        /// The caller's own data (an XmlItem in the plug-ins); the thread passes it back untouched.
        /// </summary>
        public object DataTag { get; set; }
    }

    /// <summary>
    /// One job for a device thread: what to do, where to connect, where to write and what was read.
    /// </summary>
    public class ThreadJobControl : GenericThreadJobControl0000<ThreadJobType>
    {
        public class OutPutFileInfo
        {
            public string FolderName = string.Empty;
            public string FileName = string.Empty;

            public string FullFileName
            {
                get { return Path.Combine(FolderName, FileName); }
            }
        }

        public class DataRetrievalInfo
        {
            public DateTime StartDateTime;
            public DateTime EndDateTime;
        }

        public class SequentialJobInfo
        {
            public string JobName = string.Empty;
            public List<ThreadJobControl> JobList = null;
            // When set and run earlier in the same list, its status decides whether this job runs.
            public ThreadJobControl KeyJob = null;
            public bool RequirePreviousJobDone = false;
        }

        public ThreadJobControl(ThreadJobType JobToDo)
            : base(JobToDo)
        {
            JobName = JobToDo.ToString();
            JobStatus = ThreadJobStatusType.Processing;
            ShowMessage = true;
            ClearDisplay = false;
            ReportMessage = false;
            OutPutFile = new OutPutFileInfo();
            OutPutFile2 = new OutPutFileInfo();
            DataRetrievalJob = new DataRetrievalInfo();
            SequentialJob = new SequentialJobInfo();
            SerialNumber = string.Empty;
            StationCode = string.Empty;
            PartNumber = string.Empty;
            FirmwareVersion = string.Empty;
            TimeZoneID = string.Empty;
        }

        public string JobName { get; set; }
        public ThreadJobStatusType JobStatus { get; set; }

        // Connection used by the port jobs
        public ConnectInfoType ConnectInfo { get; set; }

        // Terminal output of the job
        public bool ShowMessage { get; set; }
        public bool ClearDisplay { get; set; }
        public bool ReportMessage { get; set; }

        // Output files
        public OutPutFileInfo OutPutFile { get; private set; }
        public OutPutFileInfo OutPutFile2 { get; private set; }

        // Retrieval range, and the time zone of the dates read
        public DataRetrievalInfo DataRetrievalJob { get; private set; }
        public string TimeZoneID { get; set; }

        public SequentialJobInfo SequentialJob { get; private set; }

        // Identity of the instrument: what the station expects before the job, what was read after
        public string SerialNumber { get; set; }
        public string StationCode { get; set; }
        public string PartNumber { get; set; }
        public string FirmwareVersion { get; set; }
    }
}
