/*
 * Runs the logger jobs on a worker thread. The constructor maps each job type to a handler, and
 * each handler wakes the logger with ExecWakeUp before talking to it; most of them first require
 * an XmlItem in JobCtrl.DataTag. Commands go out through TalkToLogger, and replies are read back
 * with GetPortString into a DeviceParameterSet. Each chain of exchanges stops at the first
 * failure, and the handler then returns false.
 */
using System ;

using ClassLibraryBase ;
using TelneTec ;
using ClassLibraryGenericDevice ;

namespace PlugInModel831
{
  public class TerminalThread : TerminalThreadBase
  {
    public TerminalThread ( string Model , Object ParentCtrl )
      : base ( Model , ParentCtrl )
    {
      RegisterThreadJob ( new JobRegisterControl ( ThreadJobType.WakeUpLoggerJob , WakeUpLogger ) ) ;
      RegisterThreadJob ( new JobRegisterControl ( ThreadJobType.ClearDataJob , ClearData ) ) ;
      RegisterThreadJob ( new JobRegisterControl ( ThreadJobType.RetrieveSettings , RetrieveSettings ) ) ;
      RegisterThreadJob ( new JobRegisterControl ( ThreadJobType.RetrieveRecords , RetrieveData ) ) ;
      RegisterThreadJob ( new JobRegisterControl ( ThreadJobType.GetConfigJob , GetConfig ) ) ;
      RegisterThreadJob ( new JobRegisterControl ( ThreadJobType.SetConfigJob , SetConfig ) ) ;
    }


    #region For ThreadJobType.WakeUpLoggerJob

    /// <summary>
    /// Identifies the connected logger. It reads the version, ID and serial, checks the serial
    /// against the one stored in JobCtrl, then copies the logger's identity into JobCtrl and
    /// reports it.
    /// </summary>
    protected virtual Boolean WakeUpLogger ( ThreadJobControl JobCtrl )
    {
      Boolean Result = ExecWakeUp ( ) ;

      // A failed wake-up, or a pending cancel or interrupt, ends the job before any command is
      // sent.
      if ( ( ! Result ) || IsCancelThreadWorkerPending || IsInterruptJobPending )
        return false ;

      DeviceParameterSet PS = new DeviceParameterSet ( ) ;

      // Each query is sent with short waits and its reply is buffered. The following ParseRV or
      // Push reads that buffered reply, so each send must stay paired with its parse.
      if ( Result )
        Result = TerminalCtrl.TalkToLogger ( "RV" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( Result )
        PS.ParseRV ( TerminalCtrl.GetPortString ( ) ) ;

      if ( Result )
        Result = TerminalCtrl.TalkToLogger ( "ID" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( Result )
        PS.Push ( TerminalCtrl.GetPortString ( ) ) ;

      if ( Result )
        Result = TerminalCtrl.TalkToLogger ( "SS" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( Result )
        PS.Push ( TerminalCtrl.GetPortString ( ) ) ;
      
      // Cancellation is checked again after the three exchanges, so a cancel requested during them
      // stops the job before JobCtrl is changed.
      if ( ( ! Result ) || IsCancelThreadWorkerPending || IsInterruptJobPending )
        return false ;

      Boolean IfUpdate = false ;

      // The mismatch check needs both serials to be non-empty. An empty stored serial is not
      // treated as a mismatch; it is simply replaced by the logger's serial below.
      if ( ( ( ! String.IsNullOrEmpty ( JobCtrl.SerialNumber ) ) && ( ! String.IsNullOrEmpty ( PS.SS ) ) ) && ( JobCtrl.SerialNumber != PS.SS ) )
      {
        TerminalCtrl.LineFeedTerminal ( ) ;
        TerminalCtrl.SendToTerminal ( "Station Serial Number not matched" ) ;
        TerminalCtrl.LineFeedTerminal ( ) ;
        JobCtrl.JobStatus = ThreadJobStatusType.JobTerminatedUnexpectedly ;
        ReportProgressAndWait ( 0 , new ThreadResultControl ( JobCtrl.JobToDo , ThreadJobStatusType.Message , JobCtrl ) ) ;

        // The job stops here: the mismatching values must not replace the station's.
        return false ;
      }

      if ( JobCtrl.SerialNumber != PS.SS )
      {
        JobCtrl.SerialNumber = PS.SS ;
        IfUpdate = true ;
      }

      // The station code is the ID padded to three digits, so ID 7 is stored as "007".
      if ( JobCtrl.StationCode != PS.ID.ToString ( "000" ) )
      {
        JobCtrl.StationCode = PS.ID.ToString ( "000" ) ;
        IfUpdate = true ;
      }

      if ( JobCtrl.PartNumber != PS.PartNumber )
      {
        JobCtrl.PartNumber = PS.PartNumber ;
        IfUpdate = true ;
      }

      if ( JobCtrl.FirmwareVersion != PS.FirmwareVersion )
      {
        JobCtrl.FirmwareVersion = PS.FirmwareVersion ;
        IfUpdate = true ;
      }

      // JobFinishedWithPlugInInfoAvailable means at least one stored field changed;
      // IdentificationConfirmed means everything already matched.
      if ( IfUpdate )
        JobCtrl.JobStatus = ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable ;
      else
        JobCtrl.JobStatus = ThreadJobStatusType.IdentificationConfirmed ;

      // Reports JobCtrl with its new status through ReportProgressAndWait; Result is true at this
      // point.
      ReportProgressAndWait ( 0 , new ThreadResultControl ( JobCtrl.JobToDo , ThreadJobStatusType.Message , JobCtrl ) ) ;

      return Result ;
    }

    #endregion


    #region For All Other ThreadJobType

    /// <summary>
    /// Erases the logger's data by sending "C" and then "Y" to confirm, both with a long first-byte
    /// wait. "Y" is sent only if the "C" exchange succeeded.
    /// </summary>
    protected virtual Boolean ClearData ( ThreadJobControl JobCtrl )
    {
      if ( ! ( ( JobCtrl.DataTag is XmlItem ) && ExecWakeUp ( ) ) )
        return false ;

      // The terminal echo flag is saved here and restored afterwards, whether or not either
      // exchange succeeded.
      Boolean IfTerminalEcho = TerminalCtrl.TerminalReceiveData ;

      Boolean IfSucceed = TerminalCtrl.TalkToLogger ( "C\r" , LongWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;
      
      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "Y\r" , LongWaitFirstByte , LongWaitNextByte , PortRecordingType.Buffer ) ;

      TerminalCtrl.TerminalReceiveData = IfTerminalEcho ;

      return IfSucceed ;
    }


    /// <summary>
    /// Reads the current settings into a new DeviceParameterSet. It sends the queries RV, SS, ID
    /// and SK1 to SK5 in that order, and each query is followed by parsing its buffered reply.
    /// </summary>
    protected virtual Boolean GetConfig( ThreadJobControl JobCtrl )
    {
      if ( ! ( ( JobCtrl.DataTag is XmlItem ) && ExecWakeUp ( ) ) )
        return false ;

      DeviceParameterSet PS = new DeviceParameterSet ( ) ;

      Boolean IfSucceed = true ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "RV" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        PS.ParseRV ( TerminalCtrl.GetPortString ( ) ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SS" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        PS.Push ( TerminalCtrl.GetPortString ( ) ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "ID" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        PS.Push ( TerminalCtrl.GetPortString ( ) ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK1" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        PS.Push ( TerminalCtrl.GetPortString ( ) ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK2" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        PS.Push ( TerminalCtrl.GetPortString ( ) ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK3" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        PS.Push ( TerminalCtrl.GetPortString ( ) ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK4" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        PS.Push ( TerminalCtrl.GetPortString ( ) ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK5" + CtrlString.CR , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        PS.Push ( TerminalCtrl.GetPortString ( ) ) ;

      // DataTag's Value is replaced only when every exchange succeeded; after any failure it keeps
      // its previous content.
      if ( IfSucceed )
        ( JobCtrl.DataTag as XmlItem ).Value = PS ;

      return IfSucceed ;
    }


    /// <summary>
    /// Writes the settings held in DataTag's Value back to the logger. SS and the version are only
    /// read elsewhere and are never sent here.
    /// </summary>
    protected virtual Boolean SetConfig ( ThreadJobControl JobCtrl )
    {
      if ( ! ( ( JobCtrl.DataTag is XmlItem ) && ( ( JobCtrl.DataTag as XmlItem ).Value is DeviceParameterSet ) && ExecWakeUp ( ) ) )
        return false ;

      DeviceParameterSet PS = ( JobCtrl.DataTag as XmlItem ).Value as DeviceParameterSet ;

      Boolean IfSucceed = true ;

      // The ID goes out unpadded, so ID 7 is sent as "ID 7\r".
      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "ID " + PS.ID.ToString ( ) + "\r" , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      // The numbers use a point as the decimal separator, whatever the PC's culture.
      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK1 " + PS.SK1.ToString ( AccessoryLibrary.CultureUS ) + "\r" , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK2 " + PS.SK2.ToString ( AccessoryLibrary.CultureUS ) + "\r" , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK3 " + PS.SK3.ToString ( AccessoryLibrary.CultureUS ) + "\r" , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK4 " + PS.SK4.ToString ( AccessoryLibrary.CultureUS ) + "\r" , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      if ( IfSucceed )
        IfSucceed = TerminalCtrl.TalkToLogger ( "SK5 " + PS.SK5.ToString ( AccessoryLibrary.CultureUS ) + "\r" , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      // When Sync is set, the logger clock is set to the PC's local time as fourteen digits, year
      // first, formatted with CultureInfoCtrl.
      if ( IfSucceed && PS.Sync )
        IfSucceed = TerminalCtrl.TalkToLogger ( "DT " + DateTime.Now.ToString ( "yyyyMMddHHmmss" , AccessoryLibrary.CultureInfoCtrl ) + "\r" , ShortWaitFirstByte , ShortWaitNextByte , PortRecordingType.Buffer ) ;

      return IfSucceed ;
    }


    /// <summary>
    /// Fetches the settings as text with command "1" and writes them to the job's output file.
    /// Unlike most other handlers, it does not look at DataTag.
    /// </summary>
    protected virtual Boolean RetrieveSettings ( ThreadJobControl JobCtrl )
    {
      Boolean IfSucceed = ExecWakeUp ( ) ;

      if ( IfSucceed )
      {
        StartingID = "Settings" ;
        IfSucceed = ExecGetTXT ( "1\r" , JobCtrl.OutPutFile.FullFileName ) ;
      }

      return IfSucceed ;
    }


    protected virtual Boolean RetrieveData ( ThreadJobControl JobCtrl )
    {
      if ( ! ( ( JobCtrl.DataTag is XmlItem ) && ExecWakeUp ( ) ) )
        return false ;

      // StartingID is set to the name of IdCsvTitle.Time before the CSV transfer starts.
      StartingID = IdCsvTitle.Time.ToString ( ) ;

      XmlItem DataSet = JobCtrl.DataTag as XmlItem ;

      // The tag's name picks the command: All sends "2", New sends "3", and Last sends "4" with a
      // count. For example, a Value of 50 gives "4 50\r".
      switch ( DataSet.XmlName )
      {
        case XmlTag.All :
          return ExecGetCSV ( "2\r" , JobCtrl , 1 ) ;

        case XmlTag.New :
          return ExecGetCSV ( "3\r" , JobCtrl , 1 ) ;

        case XmlTag.Last :
          // Value must hold a boxed int here, or the cast throws InvalidCastException.
          return ExecGetCSV ( "4 " + ( ( int ) DataSet.Value ).ToString ( ) + "\r" , JobCtrl , 1 ) ;
      }

      // Any other tag name transfers nothing and still reports success.
      return true ;
    }

    #endregion
  }
}
