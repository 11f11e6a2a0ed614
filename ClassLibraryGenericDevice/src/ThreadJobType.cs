using System;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// The jobs a device thread runs. One name per job: the names PlugInBase0020Device queues and
    /// TerminalThreadBase0010 registers. None is the zero value that a failed parse gives.
    /// </summary>
    public enum ThreadJobType
    {
        None = 0,

        // Port and queue jobs of TerminalThreadBase0010
        ClearQueue,
        OpenPortJob,
        ClosePortJob,
        SwitchPortJob,
        DialPhone,
        WaitForRedial,
        HangUp,
        StartListening,
        StopListening,
        SequentialJobList,
        StopThreadLoop,

        // Markers: they do no work and always succeed
        DummyJob,
        RetrieveJobStartDummy,

        // Instrument jobs
        WakeUpLoggerJob,
        ClearDataJob,
        ClearAlarmJob,
        GetConfigJob,
        SetConfigJob,
        RemoteJob,
        MonitorJob,
        DischargeDataFile,
        StartDevice,
        StopDevice,
        RefreshInterface,

        // Retrieval jobs lie between PrepareRetrieveRange and PrepareDummy: PlugInBase0020Device
        // shows the progress of every job type declared in this range.
        PrepareRetrieveRange,
        RetrieveSettings,
        RetrieveRecords,
        RetrieveAlarmLog,
        RetrieveFlowStatics,
        Retrieve5MinFlow,
        RetrieveDiagnostic,
        RetrieveHrConc,
        RetrieveRbam,
        ProcessTemporaryFiles,
        PrepareDummy
    }

    /// <summary>
    /// Status of a job. Processing, Done and Failed are reported around every job, Message when the
    /// job has something for the UI; the identity results are kept in ThreadJobControl.JobStatus
    /// while Message is reported.
    /// </summary>
    public enum ThreadJobStatusType
    {
        Processing = 0,
        Done,
        Failed,
        Message,

        // Identity read at wake-up
        JobFinishedWithPlugInInfoAvailable,     // changed: the host stores the new identity
        IdentificationConfirmed,                // unchanged
        JobTerminatedUnexpectedly               // mismatch: the host stops the batch
    }

    /// <summary>
    /// What the thread loop does after a job.
    /// </summary>
    public enum ExecThreadJobResult
    {
        StayInLoop,
        StopLoop
    }
}
