/*
 * Builds and runs the terminal command sequences for a BAM-1020 unit. It first works out which
 * command set the unit speaks, then uses that choice for every later job. WakeUpLogger replaces
 * the shared CmdSetBAM1020 instance and fills it from the unit's RV reply, a probe for "7500" and
 * the firmware digits. Each retrieval job wakes the unit, asks CmdSetBAM1020 for the strings to
 * send for the requested range (All, New, Last or Since), and passes them to a base-class reader
 * that writes the output file. Hourly concentration retrieval also rewrites its CSV through
 * ProcessHrConc. Until the first WakeUpLogger run, the default V324 command set is used.
 */
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;
using System;
using System.Text;

namespace PlugInBAM1020
{
    /// <summary>
    /// Handles the BAM-1020 device jobs on the terminal thread. Each registered job wakes the unit
    /// before it sends anything, and all jobs read the command-set choice held in the CmdSet field.
    /// </summary>
    public class TerminalThread : TerminalThreadBase
    {
        #region Command Set
        /// <summary>
        /// Menu keys that differ on V324 units. Only CSV switching, five-minute flow and the error
        /// log come from here, so every other report on a V324 unit falls through to the CmdSetV323
        /// keys.
        /// </summary>
        internal class CmdSetV324
        {
            #region Cmd
            /// <summary>
            /// Sent bare, with no carriage return, as the first string of a menu read. The unit is
            /// then in CSV mode before the report key that follows.
            /// </summary>
            public static readonly string SwitchToCSV = "6";

            public static readonly string FiveMinFlowAll = "7";
            public static readonly string FiveMinFlowNew = "8";

            /// <summary>
            /// V324 units answer every alarm range with this full error-log key, because the menu
            /// cannot limit the range.
            /// </summary>
            public static readonly string ErrorLog = "9";

            #endregion Cmd
        }

        /// <summary>
        /// Single-key menu selections for older units, also used as the fallback for V324. They are
        /// sent without a carriage return. Diagnostics and New are the only members used inside an
        /// escape command.
        /// </summary>
        internal class CmdSetV323
        { 
            #region Cmd
            public static readonly string Settings = "4";

            public static readonly string Alarms = "7";

            public static readonly string SwitchToCSV = "6";
            public static readonly string DataAll = "2";
            public static readonly string DataNew = "3";

            public static readonly string FlowStatisticsAll = "5";
            public static readonly string FlowStatisticsNew = "6";

            public static readonly string FiveMinFlowAll = "9";
            public static readonly string FiveMinFlowNew = "0";

            /// <summary>
            /// GetDiagnostics always wraps this in an escape prefix and a carriage return, so
            /// menu-based units also get a parameterised command for diagnostics.
            /// </summary>
            public static readonly string Diagnostics = "PR 4";
            /// <summary>
            /// Appended after Diagnostics for the New range, the same way the escape-command boards
            /// do it.
            /// </summary>
            public static readonly string New = "-1";
            #endregion Cmd
        }

        /// <summary>
        /// Escape commands for the board that WakeUpLogger finds by a "80353" line in the RV reply.
        /// Every command is sent as Escape + text + carriage return, with an optional space and
        /// argument before the carriage return.
        /// </summary>
        internal class CmdSet80350
        {
            #region Cmd
            public static readonly string ID = "80350";
            /// <summary>
            /// Since ranges are sent as fourteen digits, year first and with no separators,
            /// formatted with AccessoryLibrary.CultureInfoCtrl.
            /// </summary>
            public static readonly string DateTimeFormat = "yyyyMMddHHmmss";

            public static readonly string Settings = "PR 0";
            public static readonly string New = "-1";
            public static readonly string Data = "PR 1";
            public static readonly string Alarms = "PR 2";
            public static readonly string FlowStatistics = "PR 3";
            public static readonly string FiveMinFlow = "PR 4";
            public static readonly string Diagnostics = "PR 20";
            #endregion Cmd
        }

        /// <summary>
        /// Holds the command-set choice for one detected unit. Each Get method switches on the
        /// report range and then on the set to return the ordered strings that the base-class
        /// readers send. A null result means the range was not one of the four handled.
        /// </summary>
        internal class CmdSetBAM1020
        {
            /// <summary>
            /// Only one value is active at a time. SetFirmwareVersion and the Is7500 setter are the
            /// only code that changes it.
            /// </summary>
            enum CmdSet { Is7500, V324, V323, Board80350 }

            #region Property
            /// <summary>
            /// V324 is assumed until detection says otherwise. An instance that never sees
            /// SetFirmwareVersion therefore uses the V324 menu keys.
            /// </summary>
            private CmdSet CmdSetID = CmdSet.V324;
            /// <summary>
            /// Setting false does nothing. Once Is7500 is chosen on an instance it stays, and a
            /// fresh instance is needed to undo it, which WakeUpLogger does on every wakeup.
            /// </summary>
            public bool Is7500
            {
                get { return CmdSetID == CmdSet.Is7500; }
                set { if (value) CmdSetID = CmdSet.Is7500; }
            }
            public bool IsDiagnosticsAvailable= true;
            public bool IsFlowRecordAvailable = true;
            public bool IsRVSupported;
            public bool IsReportProcessor;

            /// <summary>
            /// Major, minor and build numbers from the last parsed firmware string. They stay 0,0,0
            /// for the Board80350 path, so IsV7andAbove is false there.
            /// </summary>
            private int[] Values = new int[3];
            public bool IsV6
            { get { return this.Values[0] == 6; } }
            /// <summary>
            /// Decides in WakeUpLogger whether the unit is asked for its serial with the SS
            /// command.
            /// </summary>
            public bool IsV7andAbove
            { get { return this.Values[0] > 6; } }
            #endregion

            #region method
            #region Public
            /// <summary>
            /// Splits the version on dots into at most three numeric parts and keeps them in
            /// Values. It drops to V323 when the combined number is below the threshold. It never
            /// moves the set back to V324, so it relies on being called on a fresh instance.
            /// </summary>
            public void SetFirmwareVersion(string FirmwareVersion)
            {
                // The Board80350 sentinel returns before any parsing, so Values keep their zeros.
                if (FirmwareVersion == CmdSet80350.ID)
                {
                    CmdSetID = CmdSet.Board80350;
                    return; 
                }
                int Count = 0;
                // Each part starts as "0" so that an empty part still parses. For example, "3..1"
                // gives "03", "0" and "01", which become 3, 0 and 1.
                string[] Versions = new string[] { "0", "0", "0" };
                for (int i = 0; i < FirmwareVersion.Length; i++)
                {
                    char ch = FirmwareVersion[i];
                    if (ch == '.')
                    {
                        Count++;
                        if (Count >= Versions.Length)
                            break;
                    }
                    else if (ch == ' ')
                    {
                        // A space ends the version, so trailing text such as a build label after a
                        // space is ignored.
                        break;
                    }
                    else if (ch >= '0' && ch <= '9')
                    {
                        // Any other non-digit character is skipped without ending the current
                        // part. For example, "3a.2" still yields 3 and 2.
                        Versions[Count] += ch.ToString();
                    }
                }
                // A part too long for int fails TryParse and leaves a 0 in that slot.
                int.TryParse(Versions[0], out this.Values[0]);
                int.TryParse(Versions[1], out this.Values[1]);
                int.TryParse(Versions[2], out this.Values[2]);
                // Packs the parts as major*1000000 + minor*1000 + build. For example, "3.2.3"
                // gives 3002003, which is below 3002004 and selects V323. "3.2.4" equals the
                // threshold and keeps the current set, and an empty string gives 0 and selects
                // V323. A minor or build part of 1000 or more spills into the next field.
                if (this.Values[0] * 1000000 + this.Values[1] * 1000 + this.Values[2] < 3002004)
                {
                    CmdSetID = CmdSet.V323;
                }
            }
            #region Settings
            /// <summary>
            /// Settings has no range, so only the command set decides the single string sent.
            /// </summary>
            public string[] GetSettings()
            {
                switch (CmdSetID)
                {
                    case CmdSet.Is7500:
                        return new string[] { CmdSet7500PR.Settings + "\r" };
                    case CmdSet.Board80350:
                        // The Escape character is cast from ConsoleKey.Escape and placed directly
                        // before the command text.
                        return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Settings + "\r" };
                    case CmdSet.V324:
                    case CmdSet.V323:
                    default:
                        // Menu units get one bare key with no carriage return.
                        return new string[] { CmdSetV323.Settings };
                }
            }
            #endregion
            #region Alarms
            /// <summary>
            /// Builds the alarm request for the chosen range. Menu-based units cannot limit the
            /// range, so every range returns the same full-log commands. RangeValue must be an int
            /// for Last and a DateTime for Since, or the cast throws. Any other range
            /// returns null.
            /// </summary>
            public string[] GetAlarms(XmlTag DataRange, object RangeValue)
            {
                switch (DataRange)
                {
                    case XmlTag.All:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.Alarms + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Alarms + "\r" };
                            case CmdSet.V324:
                                // The V324 error log is read in CSV mode, unlike V323, which sends
                                // its alarm key alone.
                                return new string[] { CmdSetV324.SwitchToCSV, CmdSetV324.ErrorLog };
                            case CmdSet.V323:
                            default:
                                return new string[] { CmdSetV323.Alarms };
                        }
                        break;
                    case XmlTag.New:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.Alarms + " " + CmdSet7500PR.New + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Alarms + " " + CmdSet80350.New + "\r" };
                            case CmdSet.V324:
                                return new string[] { CmdSetV324.SwitchToCSV, CmdSetV324.ErrorLog };
                            case CmdSet.V323:
                            default:
                                return new string[] { CmdSetV323.Alarms };
                        }
                        break;
                    case XmlTag.Last:
                        {
                            // The cast comes before the set switch, so a non-int RangeValue throws
                            // even for menu units that ignore the count.
                            int iRangeValue = (int)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    return new string[] { CmdSet7500PR.Alarms + " " + iRangeValue + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Alarms + " " + iRangeValue + "\r" };
                                case CmdSet.V324:
                                    return new string[] { CmdSetV324.SwitchToCSV, CmdSetV324.ErrorLog };
                                case CmdSet.V323:
                                default:
                                    return new string[] { CmdSetV323.Alarms };
                            }
                        }
                        break;
                    case XmlTag.Since:
                        {
                            DateTime dtRangeValue = (DateTime)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    // The date is formatted with AccessoryLibrary.CultureInfoCtrl
                                    // so that the digits do not depend on the thread culture.
                                    return new string[] { CmdSet7500PR.Alarms + " " + dtRangeValue.ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Alarms + " " + dtRangeValue.ToString(CmdSet80350.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.V324:
                                    return new string[] { CmdSetV324.SwitchToCSV, CmdSetV324.ErrorLog };
                                case CmdSet.V323:
                                default:
                                    return new string[] { CmdSetV323.Alarms };
                            }
                        }
                        break;
                }
                return null;
            }
            #endregion
            #region Data
            /// <summary>
            /// Builds the data request. For Last and Since the menu-based units first send
            /// an escape command with the count, then wake the unit again (IdExecWakeUp), then
            /// switch to CSV and pick the "new" report. The count therefore has to be set before
            /// the menu read, and this order must be kept.
            /// </summary>
            public string[] GetData(XmlTag DataRange, object RangeValue)
            {
                switch (DataRange)
                {
                    case XmlTag.All:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.Data + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Data + "\r" };
                            case CmdSet.V324:
                            case CmdSet.V323:
                            default:
                                // V324 and V323 share the same data keys: the CSV switch first,
                                // then the all-records key.
                                return new string[] { CmdSetV323.SwitchToCSV, CmdSetV323.DataAll };
                        }
                        break;
                    case XmlTag.New:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.Data + " " + CmdSet7500PR.New + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Data + " " + CmdSet80350.New + "\r" };
                            case CmdSet.V324:
                            case CmdSet.V323:
                            default:
                                return new string[] { CmdSetV323.SwitchToCSV, CmdSetV323.DataNew };
                        }
                        break;
                    case XmlTag.Last:
                        {
                            int iRangeValue = (int)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    return new string[] { CmdSet7500PR.Data + " " + iRangeValue + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Data + " " + iRangeValue + "\r" };
                                case CmdSet.V324:
                                case CmdSet.V323:
                                default:
                                    // Four strings in order: the escape command carrying the
                                    // count, the IdExecWakeUp marker, the CSV switch, then the New
                                    // key. The count here is a record count passed straight
                                    // through from RangeValue.
                                    return new string[] { ((char)ConsoleKey.Escape)
                                        + CmdSetV323.DataNew + " " + iRangeValue + "\r", IdExecWakeUp, CmdSetV323.SwitchToCSV, CmdSetV323.DataNew };
                            }
                        }
                        break;
                    case XmlTag.Since:
                        {
                            DateTime dtRangeValue = (DateTime)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    return new string[] { CmdSet7500PR.Data + " " + dtRangeValue.ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Data + " " + dtRangeValue.ToString(CmdSet80350.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.V324:
                                case CmdSet.V323:
                                default:
                                    // Menu units take an hour count instead of a date. For
                                    // example, a start 26.5 hours ago gives (int)26.5 + 1 = 27,
                                    // which rounds up to cover the partial hour. A start 30
                                    // minutes in the future gives (int)-0.5 + 1 = 1.
                                    TimeSpan ts = DateTime.Now - dtRangeValue;
                                    int iNH = (int)ts.TotalHours + 1;
                                    return new string[] { ((char)ConsoleKey.Escape)
                                        + CmdSetV323.DataNew + " " + iNH + "\r", IdExecWakeUp, CmdSetV323.SwitchToCSV, CmdSetV323.DataNew };
                            }
                        }
                        break;
                }
                return null;
            }
            #endregion
            #region Flow Stat
            /// <summary>
            /// Uses the same four-range pattern as GetData. Menu units use the flow-statistics
            /// keys, and for Last and Since they use the escape-then-wake sequence.
            /// </summary>
            public string[] GetFlowStatistics(XmlTag DataRange, object RangeValue)
            {
                switch (DataRange)
                {
                    case XmlTag.All:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.FlowStatistics + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.FlowStatistics + "\r" };
                            case CmdSet.V324:
                            case CmdSet.V323:
                            default:
                                return new string[] { CmdSetV323.SwitchToCSV, CmdSetV323.FlowStatisticsAll };
                        }
                        break;
                    case XmlTag.New:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.FlowStatistics + " " + CmdSet7500PR.New + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.FlowStatistics + " " + CmdSet80350.New + "\r" };
                            case CmdSet.V324:
                            case CmdSet.V323:
                            default:
                                return new string[] { CmdSetV323.SwitchToCSV, CmdSetV323.FlowStatisticsNew };
                        }
                        break;
                    case XmlTag.Last:
                        {
                            int iRangeValue = (int)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    return new string[] { CmdSet7500PR.FlowStatistics + " " + iRangeValue + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.FlowStatistics + " " + iRangeValue + "\r" };
                                case CmdSet.V324:
                                case CmdSet.V323:
                                default:
                                    // The escape command reuses the FlowStatisticsNew key value as
                                    // its text, followed by the count.
                                    return new string[] { ((char)ConsoleKey.Escape)
                                        + CmdSetV323.FlowStatisticsNew + " " + iRangeValue + "\r", IdExecWakeUp, CmdSetV323.SwitchToCSV, CmdSetV323.FlowStatisticsNew };
                            }
                        }
                        break;
                    case XmlTag.Since:
                        {
                            DateTime dtRangeValue = (DateTime)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    return new string[] { CmdSet7500PR.FlowStatistics + " " + dtRangeValue.ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.FlowStatistics + " " + dtRangeValue.ToString(CmdSet80350.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.V324:
                                case CmdSet.V323:
                                default:
                                    // The hour count is worked out exactly as in GetData: whole
                                    // hours since the start plus one.
                                    TimeSpan ts = DateTime.Now - dtRangeValue;
                                    int iNH = (int)ts.TotalHours + 1;
                                    return new string[] { ((char)ConsoleKey.Escape)
                                        + CmdSetV323.FlowStatisticsNew + " " + iNH + "\r", IdExecWakeUp, CmdSetV323.SwitchToCSV, CmdSetV323.FlowStatisticsNew };
                            }
                        }
                        break;
                }
                return null;
            }
            #endregion
            #region 5 Minute Flow
            /// <summary>
            /// The only report whose menu keys differ between V324 and V323. Each branch picks its
            /// own set's CSV switch and five-minute-flow keys.
            /// </summary>
            public string[] GetFiveMinFlow(XmlTag DataRange, object RangeValue)
            {
                switch (DataRange)
                {
                    case XmlTag.All:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.FiveMinFlow + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.FiveMinFlow + "\r" };
                            case CmdSet.V324:
                                // V324 uses its own five-minute-flow key. V323 uses a different
                                // key value for the same report.
                                return new string[] { CmdSetV324.SwitchToCSV, CmdSetV324.FiveMinFlowAll };
                            case CmdSet.V323:
                            default:
                                return new string[] { CmdSetV323.SwitchToCSV, CmdSetV323.FiveMinFlowAll };
                        }
                        break;
                    case XmlTag.New:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.FiveMinFlow + " " + CmdSet7500PR.New + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.FiveMinFlow + " " + CmdSet80350.New + "\r" };
                            case CmdSet.V324:
                                return new string[] { CmdSetV324.SwitchToCSV, CmdSetV324.FiveMinFlowNew };
                            case CmdSet.V323:
                            default:
                                return new string[] { CmdSetV323.SwitchToCSV, CmdSetV323.FiveMinFlowNew };
                        }
                        break;
                    case XmlTag.Last:
                        {
                            int iRangeValue = (int)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    return new string[] { CmdSet7500PR.FiveMinFlow + " " + iRangeValue + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.FiveMinFlow + " " + iRangeValue + "\r" };
                                case CmdSet.V324:
                                    // Same escape, wake, CSV, New order as GetData, but built from
                                    // the V324 keys.
                                    return new string[] { ((char)ConsoleKey.Escape)
                                        + CmdSetV324.FiveMinFlowNew + " " + iRangeValue + "\r", IdExecWakeUp, CmdSetV324.SwitchToCSV, CmdSetV324.FiveMinFlowNew };
                                case CmdSet.V323:
                                default:
                                    return new string[] { ((char)ConsoleKey.Escape)
                                        + CmdSetV323.FiveMinFlowNew + " " + iRangeValue + "\r", IdExecWakeUp, CmdSetV323.SwitchToCSV, CmdSetV323.FiveMinFlowNew };
                            }
                        }
                        break;
                    case XmlTag.Since:
                        {
                            DateTime dtRangeValue = (DateTime)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    return new string[] { CmdSet7500PR.FiveMinFlow + " " + dtRangeValue.ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.FiveMinFlow + " " + dtRangeValue.ToString(CmdSet80350.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.V324:
                                    {
                                        // Hours since the start plus one. This is computed
                                        // separately in each branch because each branch uses a
                                        // different key table.
                                        TimeSpan ts = DateTime.Now - dtRangeValue;
                                        int iNH = (int)ts.TotalHours + 1;
                                        return new string[] { ((char)ConsoleKey.Escape)
                                        + CmdSetV324.FiveMinFlowNew + " " + iNH + "\r", IdExecWakeUp, CmdSetV324.SwitchToCSV, CmdSetV324.FiveMinFlowNew };
                                    }
                                case CmdSet.V323:
                                default:
                                    {
                                        TimeSpan ts = DateTime.Now - dtRangeValue;
                                        int iNH = (int)ts.TotalHours + 1;
                                        return new string[] { ((char)ConsoleKey.Escape)
                                        + CmdSetV323.FiveMinFlowNew + " " + iNH + "\r", IdExecWakeUp, CmdSetV323.SwitchToCSV, CmdSetV323.FiveMinFlowNew };
                                    }
                            }
                        }
                        break;
                }
                return null;
            }
            #endregion

            #region Diagnostics
            /// <summary>
            /// Diagnostics is always an escape command, even on menu-based units. For them, New
            /// sends "-1" and Since sends an hour count worked out as in GetData.
            /// </summary>
            public string[] GetDiagnostics(XmlTag DataRange, object RangeValue)
            {
                switch (DataRange)
                {
                    case XmlTag.All:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.Diagnostics + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Diagnostics + "\r" };
                            case CmdSet.V324:
                            case CmdSet.V323:
                            default:
                                // Unlike the menu reports, this is a single escape string ending
                                // in a carriage return, with no CSV switch.
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSetV323.Diagnostics + "\r" };
                        }
                        break;
                    case XmlTag.New:
                        switch (CmdSetID)
                        {
                            case CmdSet.Is7500:
                                return new string[] { CmdSet7500PR.Diagnostics + " " + CmdSet7500PR.New + "\r" };
                            case CmdSet.Board80350:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Diagnostics + " " + CmdSet80350.New + "\r" };
                            case CmdSet.V324:
                            case CmdSet.V323:
                            default:
                                return new string[] { ((char)ConsoleKey.Escape) + CmdSetV323.Diagnostics + " " + CmdSetV323.New + "\r" };
                        }
                        break;
                    case XmlTag.Last:
                        {
                            int iRangeValue = (int)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    return new string[] { CmdSet7500PR.Diagnostics + " " + iRangeValue + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Diagnostics + " " + iRangeValue + "\r" };
                                case CmdSet.V324:
                                case CmdSet.V323:
                                default:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSetV323.Diagnostics + " " + iRangeValue + "\r" };
                            }
                        }
                        break;
                    case XmlTag.Since:
                        {
                            DateTime dtRangeValue = (DateTime)RangeValue;
                            switch (CmdSetID)
                            {
                                case CmdSet.Is7500:
                                    return new string[] { CmdSet7500PR.Diagnostics + " " + dtRangeValue.ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.Board80350:
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSet80350.Diagnostics + " " + dtRangeValue.ToString(CmdSet80350.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r" };
                                case CmdSet.V324:
                                case CmdSet.V323:
                                default:
                                    TimeSpan ts = DateTime.Now - dtRangeValue;
                                    int iNH = (int)ts.TotalHours + 1;
                                    // The hour count is computed as in GetData but sent without
                                    // the wake and CSV steps.
                                    return new string[] { ((char)ConsoleKey.Escape) + CmdSetV323.Diagnostics + " " + iNH + "\r" };
                            }
                        }
                        break;
                }
                return null;
            }
            #endregion
            #endregion
            #endregion
        }
        #endregion

        /// <summary>
        /// Shared by every job on this thread. WakeUpLogger replaces it, so all later jobs build
        /// their commands from the most recent detection.
        /// </summary>
        private CmdSetBAM1020 CmdSet = new CmdSetBAM1020();

        /// <summary>
        /// Each job type is bound to one handler. The base class dispatches jobs to these handlers
        /// by type.
        /// </summary>
        public TerminalThread(string Model, object ParentCtrl)
            : base(Model, ParentCtrl)
        {
            // Wakeup is the job that fills CmdSet. Jobs that run before any wakeup use the default
            // V324 command set.
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.WakeUpLoggerJob, WakeUpLogger));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearDataJob, ClearData));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearAlarmJob, ClearAlarm));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveSettings, RetrieveSettings));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveAlarmLog, RetrieveAlarm));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveDiagnostic, RetrieveDiagnostic));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveRecords, RetrieveData));            
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveHrConc, RetrieveHrConc));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.Retrieve5MinFlow, Retrieve5MinFlow));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveFlowStatics, RetrieveFlowStatics));
        }

        #region ThreadJob

        /// <summary>
        /// Starts from a fresh command set and wakes the unit. It then sends RV and reads the reply
        /// to choose Board80350, or it parses the firmware and probes for "7500". It asks for the
        /// station code (7500 only) and the serial (SS, major version 7 and above). Finally it
        /// compares the results with JobCtrl and reports either a mismatch, new identity data or a
        /// confirmed identity.
        /// </summary>
        protected virtual bool WakeUpLogger(ThreadJobControl JobCtrl)
        {
            // Replacing the instance clears any earlier Is7500 or V323 choice, which neither
            // setter can undo.
            CmdSet = new CmdSetBAM1020();
            string sModelResult = string.Empty, sPartNumber = string.Empty, sFirmware = string.Empty, sFirmware2 = string.Empty, sStationCode = string.Empty;
            // A failed wakeup or a pending cancel or interrupt ends the job with false before RV
            // is sent.
            bool bTemp = ExecWakeUp();
            if (!bTemp || this.IsCancelThreadWorkerPending || this.IsInterruptJobPending)
                return false;
            // RV is sent with Escape and a carriage return. The reply is kept in the port buffer
            // so it can be split into lines below.
            CmdSet.IsRVSupported = this.TerminalCtrl.TalkToLogger((char)ConsoleKey.Escape + "RV" + CtrlString.CR, base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
            // Without an RV reply the job returns true and reports nothing, so CmdSet stays V324
            // and JobCtrl is left unchanged.
            if (!CmdSet.IsRVSupported)
                return bTemp;
            // The whole buffered reply is split on CR/LF, and each line is checked separately.
            string[] strs2 = this.TerminalCtrl.GetPortString().Split(UtilityFunc.SplitterCRLF);
            foreach (string s in strs2)
            {
                // A line containing "80353" marks the Board80350 set. Firmware, part number and
                // station code then stay empty.
                if (s.IndexOf("80353") >= 0)
                {
                    CmdSet.IsReportProcessor = true;
                    CmdSet.SetFirmwareVersion(CmdSet80350.ID);
                    break;
                }
            }
            // The first line that UtilityFunc.ParseRV accepts supplies the model, part number and
            // firmware. Later matching lines are ignored.
            if (!CmdSet.IsReportProcessor)
            {
                foreach (string s in strs2)
                {
                    // ParseRV fills the ref strings. They start empty, so with no accepted line
                    // the identity fields compared below are empty.
                    if (UtilityFunc.ParseRV(s, ref sModelResult, ref sPartNumber, ref sFirmware))
                    {
                        CmdSet.SetFirmwareVersion(sFirmware);
                        // Runs after SetFirmwareVersion, so a 7500 answer overrides any V323
                        // choice that the version check made.
                        CmdSet.Is7500 = this.TerminalCtrl.TalkToLogger((char)ConsoleKey.Escape + "#\r", "7500", base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
                        break;
                    }
                }
            }
            // Only 7500 units are asked for a station code. On any other unit sStationCode stays
            // empty.
            if (CmdSet.Is7500)
            {
                // ExecGetCmdResponse sends the escape ID command and returns the response for the
                // "ID" tag.
                sStationCode = base.ExecGetCmdResponse((char)ConsoleKey.Escape + "ID\r", "ID");
                if (this.IsCancelThreadWorkerPending || this.IsInterruptJobPending)
                    return false;
            }
            // Units below major version 7 skip SS, so sFirmware2 stays empty and the serial check
            // below cannot fail.
            if (CmdSet.IsV7andAbove)
            {
                // The SS reply is treated as the station serial number. It is compared with and
                // stored into JobCtrl.SerialNumber.
                sFirmware2 = base.ExecGetCmdResponse((char)ConsoleKey.Escape + "SS\r", "SS");
                if (this.IsCancelThreadWorkerPending || this.IsInterruptJobPending)
                    return false;
            }
            // A mismatch is raised only when both serial numbers are known. It is reported as a
            // JobTerminatedUnexpectedly status through a Message result, and the job then returns
            // false so later steps do not run against the wrong station.
            if (!string.IsNullOrEmpty(JobCtrl.SerialNumber) && !string.IsNullOrEmpty(sFirmware2)
                && JobCtrl.SerialNumber != sFirmware2)
            {
                this.TerminalCtrl.LineFeedTerminal();
                this.TerminalCtrl.SendToTerminal("Station Serial Number not matched");
                this.TerminalCtrl.LineFeedTerminal();

                JobCtrl.JobStatus = ThreadJobStatusType.JobTerminatedUnexpectedly;
                base.ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
                bTemp = false;
            }
            else
            {
                // Each identity field that differs from JobCtrl is copied in. Any change marks the
                // job as having new plug-in information.
                bool bNewModel = false;
                // When no serial was read, sFirmware2 is empty. A stored serial is then
                // overwritten with an empty string, and the change counts as new information.
                if (JobCtrl.SerialNumber != sFirmware2)
                {
                    JobCtrl.SerialNumber = sFirmware2;
                    bNewModel = true;
                }
                if (JobCtrl.StationCode != sStationCode)
                {
                    JobCtrl.StationCode = sStationCode;
                    bNewModel = true;
                }
                if (JobCtrl.PartNumber != sPartNumber)
                {
                    JobCtrl.PartNumber = sPartNumber;
                    bNewModel = true;
                }
                if (JobCtrl.FirmwareVersion != sFirmware)
                {
                    JobCtrl.FirmwareVersion = sFirmware;
                    bNewModel = true;
                }
                // JobFinishedWithPlugInInfoAvailable tells the caller the stored identity changed.
                // IdentificationConfirmed means all four fields matched.
                if (bNewModel)
                {
                    JobCtrl.JobStatus = ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable;
                }
                else
                    JobCtrl.JobStatus = ThreadJobStatusType.IdentificationConfirmed;
                // The status is sent as a Message result, and the call waits for the progress
                // report to be handled before the job returns.
                base.ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
            }
            return bTemp;
        }

        /// <summary>
        /// Clears the data log. The password comes from the XmlItem value. 7500 units use an escape
        /// command after UserUnlock, and menu units walk a prompt dialog. Any failed step skips the
        /// rest and returns false.
        /// </summary>
        protected virtual bool ClearData(ThreadJobControl JobCtrl)
        {
            bool bTemp = false;
            // A non-XmlItem tag ends the job before the unit is woken.
            if (!(JobCtrl.DataTag is XmlItem))
                return bTemp;
            XmlItem paraXmlItem = JobCtrl.DataTag as XmlItem;
            // Uses the Is7500 state left by the last WakeUpLogger run.
            if (CmdSet.Is7500)
            {
                bTemp = this.ExecWakeUp();
                if (bTemp)
                    bTemp = base.UserUnlock(paraXmlItem.Value.ToString());
                if (bTemp)
                {
                    // "C Y" is sent with Escape and a carriage return, and the reply must contain
                    // the same text for success.
                    string sToCmd = "C Y";
                    bTemp = this.TerminalCtrl.TalkToLogger((char)ConsoleKey.Escape + sToCmd + "\r", sToCmd, base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
                }
            }
            else
            {
                bTemp = this.ExecWakeUp();
                // The current terminal receive state is saved so it can be restored after the
                // dialog, whether or not the dialog succeeds.
                bool bState = this.TerminalCtrl.TerminalReceiveData;
                if (bTemp)
                {
                    this.TerminalCtrl.TerminalReceiveData = false;
                    // Each step waits for the next prompt: "Enter Password", then "(Y) or (N)?",
                    // then "Complete". A missing prompt stops the sequence.
                    bTemp = this.TerminalCtrl.TalkToLogger("c", "Enter Password", base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
                }
                // The password from the XmlItem value is typed into the menu prompt, followed by a
                // carriage return.
                if (bTemp)
                    bTemp = this.TerminalCtrl.TalkToLogger(paraXmlItem.Value.ToString() + "\r", "(Y) or (N)?", base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
                if (bTemp)
                    bTemp = this.TerminalCtrl.TalkToLogger("Y\r", "Complete", base.LongWaitFirstByte, base.LongWaitNextByte, PortRecordingType.Buffer);
                // Runs on every menu-path exit, so the receive state set aside above is always put
                // back.
                this.TerminalCtrl.TerminalReceiveData = bState;
            }
            return bTemp;
        }

        /// <summary>
        /// Only 7500 units support clearing alarms. Other units get the not-supported phrase on the
        /// terminal, and the job returns false.
        /// </summary>
        protected virtual bool ClearAlarm(ThreadJobControl JobCtrl)
        {
            bool bTemp = false;
            if (!this.CmdSet.Is7500)
            {
                this.TerminalCtrl.SendToTerminal(UtilityFunc.PhraseNotSupported);
                this.TerminalCtrl.LineFeedTerminal();
                return bTemp;
            }
            // The tag check comes first, so a wrong tag skips the wakeup. The password is then
            // taken from the XmlItem value.
            bTemp = (JobCtrl.DataTag is XmlItem) && this.ExecWakeUp();
            if (bTemp)
            {
                XmlItem paraXmlItem = JobCtrl.DataTag as XmlItem;
                bTemp = base.UserUnlock(paraXmlItem.Value.ToString());
            }
            if (bTemp)
            {
                // Sent with Escape and CtrlString.CR. The echoed "CA Y" confirms success.
                string sToCmd = "CA Y";
                bTemp = this.TerminalCtrl.TalkToLogger((char)ConsoleKey.Escape + sToCmd + CtrlString.CR, sToCmd, base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
            }
            return bTemp;
        }

        /// <summary>
        /// Settings need no range argument. The wakeup alone decides whether the read runs.
        /// </summary>
        protected virtual bool RetrieveSettings(ThreadJobControl JobCtrl)
        {
            bool bTemp = this.ExecWakeUp();
            if (bTemp)
            {
                // StartingID is set just before the base reader runs, and the reader uses it for
                // this output.
                this.StartingID = "BAM";
                bTemp = base.ExecGetTXT(CmdSet.GetSettings(), JobCtrl.OutPutFile.FullFileName);
            }
            return bTemp;
        }

        /// <summary>
        /// Reads the alarm log into a text file. The XmlItem name picks the range and its value
        /// supplies the count or date.
        /// </summary>
        protected virtual bool RetrieveAlarm(ThreadJobControl JobCtrl)
        {
            bool bTemp = (JobCtrl.DataTag is XmlItem) && this.ExecWakeUp();
            if (bTemp)
            {
                this.StartingID = "Alarm";
                XmlItem paraXmlItem = JobCtrl.DataTag as XmlItem;
                // GetAlarms returns null for any range other than All, New, Last or Since. That
                // null goes straight to ExecGetTXT.
                bTemp = base.ExecGetTXT(CmdSet.GetAlarms(paraXmlItem.XmlName, paraXmlItem.Value), JobCtrl.OutPutFile.FullFileName);
            }
            return bTemp;
        }

        /// <summary>
        /// Reads data records as CSV through the base reader. The command order comes from GetData,
        /// including the wake marker for Last and Since.
        /// </summary>
        protected virtual bool RetrieveData(ThreadJobControl JobCtrl)
        {
            bool bTemp = (JobCtrl.DataTag is XmlItem) && this.ExecWakeUp();
            if (bTemp)
            {
                XmlItem paraXmlItem = JobCtrl.DataTag as XmlItem;
                this.StartingID = IdCsvTitle.Time.ToString();
                // The trailing 1 is passed through to ExecGetCSV unchanged. Retrieve5MinFlow and
                // RetrieveFlowStatics pass the same value.
                bTemp = base.ExecGetCSV(CmdSet.GetData(paraXmlItem.XmlName, paraXmlItem.Value), JobCtrl, 1);
            }
            return bTemp;
        }

        /// <summary>
        /// Reads diagnostics after a factory unlock, saving them to two files, then rewrites the
        /// main file as hourly concentration CSV. If the unlock or the second wakeup fails, the
        /// terminal shows the not-supported phrase and the job returns false.
        /// </summary>
        protected virtual bool RetrieveHrConc(ThreadJobControl JobCtrl)
        {
            this.StartingID = IdCsvTitle.Time.ToString();
            bool bTemp = false;
            bool RcvState = this.TerminalCtrl.TerminalReceiveData;
            if (JobCtrl.DataTag is XmlItem && this.ExecWakeUp())
            {
                try
                {
                    // The unlock code depends on whether the unit answered as a 7500.
                    bTemp = this.FactoryUnlock(CmdSet.Is7500);
                    // The unit is woken a second time after unlocking, before the diagnostics
                    // request is sent.
                    if (bTemp && this.ExecWakeUp())
                    {
                        XmlItem paraXmlItem = JobCtrl.DataTag as XmlItem;
                        // Uses the diagnostics command for the requested range. OutPutFile2 and
                        // OutPutFile both go to the base reader, and the main file is then
                        // reprocessed below.
                        bTemp = base.ExecGetBase64TXT(CmdSet.GetDiagnostics(paraXmlItem.XmlName, paraXmlItem.Value), JobCtrl.OutPutFile2.FullFileName, JobCtrl.OutPutFile.FullFileName, true);
                        if (bTemp)
                        {
                            // The file is read back and rebuilt in place, so on success its
                            // original content is replaced by the ProcessHrConc output.
                            string sPortRcv = FileReadWriteUtility.ReadAsString(JobCtrl.OutPutFile.FullFileName);
                            sPortRcv = this.ProcessHrConc(sPortRcv);
                            bTemp = FileReadWriteUtility.WriteToFile(JobCtrl.OutPutFile.FullFileName, sPortRcv);
                        }
                    }
                    else
                    {
                        this.TerminalCtrl.SendToTerminal(UtilityFunc.PhraseNotSupported);
                        this.TerminalCtrl.LineFeedTerminal();
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are reported with the model name and are not rethrown, and the
                    // job returns whatever bTemp held at that point.
                    ReportMQTT.ShowExceptionAndPostMqtt(this.Model, ex);
                }
            }
            return bTemp;
        }

        /// <summary>
        /// Reads diagnostics for the requested range into one text file. 7500 units first get a PW
        /// exchange with terminal receive turned off. The replies to that exchange are not checked.
        /// </summary>
        protected virtual bool RetrieveDiagnostic(ThreadJobControl JobCtrl)
        {
            bool bTemp = false;
            if ((JobCtrl.DataTag is XmlItem) && this.ExecWakeUp())
            {
                // Receive is switched off for the two sends and then set to true, not restored to
                // its earlier value.
                if (CmdSet.Is7500)
                {
                    this.TerminalCtrl.TerminalReceiveData = false;
                    this.TerminalCtrl.TalkToLogger("PW", "PW", base.ShortWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
                    this.TerminalCtrl.TalkToLogger(CtrlString.CR, base.ShortWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
                    this.TerminalCtrl.TerminalReceiveData = true;
                }
                XmlItem paraXmlItem = JobCtrl.DataTag as XmlItem;
                // The last argument is true for every unit except the 7500, and it is passed to
                // ExecGetBase64TXT unchanged.
                bTemp = base.ExecGetBase64TXT(CmdSet.GetDiagnostics(paraXmlItem.XmlName, paraXmlItem.Value), JobCtrl.OutPutFile.FullFileName, null, !CmdSet.Is7500);
            }
            return bTemp;
        }
        /// <summary>
        /// Chooses between two fixed unlock codes by the Is7500 flag and returns the UserUnlock
        /// result.
        /// </summary>
        protected bool FactoryUnlock(bool Is7500)
        {
            if (Is7500)
                return base.UserUnlock("17111");
            else
                return base.UserUnlock("7111");
        }

        /// <summary>
        /// Turns a raw report into a CSV of time plus one or two concentration columns. It starts
        /// at the first "Time" header, maps the CONC columns from that header, then writes one row
        /// per parsable data line. It returns an empty string on empty input, a missing header,
        /// missing CONC1 or CONC2 columns, or a pending cancel.
        /// </summary>
        private string ProcessHrConc(string Data)
        {
            if (string.IsNullOrEmpty(Data))
                return string.Empty;
            // The search ignores case, so a header written as "TIME" is also found.
            int istart = Data.IndexOf(IdCsvTitle.Time.ToString(), StringComparison.OrdinalIgnoreCase);
            if (istart < 0)
                return string.Empty;
            // Everything before the first header is dropped, so preamble lines never reach the
            // data parser.
            Data = Data.Substring(istart);
            // Blank lines are removed, so CRLF pairs do not produce empty rows.
            string[] strs = Data.Split(UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder sb = new StringBuilder();
            int iPosConc1 = -1, iPosConc2 = -1, iPosConc1S = -1, iPosConc2S = -1;
            bool bDataFlag = false;
            foreach (string str in strs)
            {
                // Checked on every line, so a long report can be abandoned partway, and the
                // partial output is discarded.
                if (this.IsCancelThreadWorkerPending || this.IsInterruptJobPending)
                    return string.Empty;
                if (bDataFlag)
                {
                    // Data rows are split on commas, and the first field is taken as the
                    // timestamp.
                    string[] strTemps = str.Split(UtilityFunc.SplitterComma);
                    // Rows with too few fields to reach the CONC2 column are skipped without
                    // output.
                    if (strTemps.Length > iPosConc2)
                    {
                        DateTime dt;
                        // Timestamps are parsed with US culture. Rows whose first field is not a
                        // date, such as repeated headers, add nothing.
                        if (DateTime.TryParse(strTemps[0], AccessoryLibrary.CultureUS, System.Globalization.DateTimeStyles.None, out dt))
                        {
                            // The parsed time goes through UtilityFunc.NextTopOfHour before it is
                            // formatted with the CSV date format.
                            dt = UtilityFunc.NextTopOfHour(dt);
                            string sTemp = dt.ToString(UtilityFunc.DateTimeFormatCSV);
                            sb.Append(sTemp + AccessoryLibrary.CsvSeparator);
                            try
                            {
                                double dTimp1 = 0;
                                // A failed parse leaves 0. The CONC2 value is read first and acts
                                // as the deciding value.
                                double.TryParse(strTemps[iPosConc2], System.Globalization.NumberStyles.Float, AccessoryLibrary.CultureUS, out dTimp1);
                                // When CONC2 is above 0.05, the CONC1 value is written instead.
                                // For example, CONC2 0.2 and CONC1 0.0123 write 0.012, while CONC2
                                // 0.03 writes 0.03. A CONC1 that fails to parse writes 0.
                                if (dTimp1 > 0.05D && iPosConc1 > 0)
                                    double.TryParse(strTemps[iPosConc1], System.Globalization.NumberStyles.Float, AccessoryLibrary.CultureUS, out dTimp1);
                                // Rounded to three decimals before output. The number is written
                                // with the current culture's ToString.
                                dTimp1 = Math.Round(dTimp1, 3);
                                sb.Append(dTimp1.ToString() + AccessoryLibrary.CsvSeparator);

                                // The S column is written only when a CONC2S or CONCS header was
                                // found. It follows the same 0.05 rule, using CONC1S as the
                                // replacement value.
                                if (iPosConc2S > 0)
                                {
                                    double dTimp2 = 0;
                                    double.TryParse(strTemps[iPosConc2S], System.Globalization.NumberStyles.Float, AccessoryLibrary.CultureUS, out dTimp2);
                                    if (dTimp2 > 0.05D && iPosConc1S > 0)
                                        double.TryParse(strTemps[iPosConc1S], System.Globalization.NumberStyles.Float, AccessoryLibrary.CultureUS, out dTimp2);
                                    dTimp2 = Math.Round(dTimp2, 3);
                                    sb.Append(dTimp2.ToString() + AccessoryLibrary.CsvSeparator);
                                }
                            }
                            catch { }
                            // Any index or parse exception in the value block is swallowed, and
                            // the row is still ended. A row can therefore hold only its time, or
                            // only part of its values.
                            sb.AppendLine();
                        }
                    }
                }
                else if (str.IndexOf(IdCsvTitle.Time.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Builds the column map from the header line. Names are matched after
                    // upper-casing, and CONC and CONCS count as CONC2 and CONC2S.
                    string[] strTemps = str.Split(UtilityFunc.SplitterComma);
                    for (int i = 0; i < strTemps.Length; i++)
                    {
                        string s = strTemps[i].ToUpper();
                        // If a name appears more than once, the last position wins.
                        if (s == "CONC1")
                            iPosConc1 = i;
                        else if (s == "CONC2" || s == "CONC")
                            iPosConc2 = i;
                        else if (s == "CONC1S")
                            iPosConc1S = i;
                        else if (s == "CONC2S" || s == "CONCS")
                            iPosConc2S = i;
                    }
                    // Both CONC1 and CONC2 must be present in the header, or the whole result is
                    // empty.
                    if (iPosConc1 < 0 || iPosConc2 < 0)
                        return string.Empty;
                    // The output header has Time, one concentration column, and the S column only
                    // when it exists. Each value is followed by the CSV separator, including the
                    // last one.
                    sb.Append(IdCsvTitle.Time.ToString() + AccessoryLibrary.CsvSeparator);
                    sb.Append("Conc (mg/m3)" + AccessoryLibrary.CsvSeparator);
                    if (iPosConc2S > 0)
                        sb.Append("Conc S (mg/m3)" + AccessoryLibrary.CsvSeparator);
                    sb.AppendLine();
                    // Only lines after the mapped header are treated as data. A later line
                    // containing "Time" is then parsed as data, not as a new header.
                    bDataFlag = true;
                }

            }
            // The rebuilt text is returned to RetrieveHrConc, which writes it over the original
            // file.
            return sb.ToString();
        }

        /// <summary>
        /// Reads five-minute flow records as CSV. The commands come from GetFiveMinFlow, which is
        /// the only report using separate V324 and V323 keys.
        /// </summary>
        protected virtual bool Retrieve5MinFlow(ThreadJobControl JobCtrl)
        {
            bool bTemp = (JobCtrl.DataTag is XmlItem) && this.ExecWakeUp();
            if (bTemp)
            {
                XmlItem paraXmlItem = JobCtrl.DataTag as XmlItem;
                this.StartingID = IdCsvTitle.Time.ToString();
                // The same XmlItem name and value pattern as RetrieveData picks the range and
                // supplies its count or date.
                bTemp = base.ExecGetCSV(CmdSet.GetFiveMinFlow(paraXmlItem.XmlName, paraXmlItem.Value), JobCtrl, 1);
            }
            return bTemp;
        }
        /// <summary>
        /// Reads flow statistics as CSV, following the same wake, StartingID and ExecGetCSV steps
        /// as RetrieveData.
        /// </summary>
        protected virtual bool RetrieveFlowStatics(ThreadJobControl JobCtrl)
        {
            bool bTemp = (JobCtrl.DataTag is XmlItem) && this.ExecWakeUp();
            if (bTemp)
            {
                XmlItem paraXmlItem = JobCtrl.DataTag as XmlItem;
                this.StartingID = IdCsvTitle.Time.ToString();
                // For Last and Since on menu units, GetFlowStatistics includes the wake marker
                // between the escape command and the CSV switch.
                bTemp = base.ExecGetCSV(CmdSet.GetFlowStatistics(paraXmlItem.XmlName, paraXmlItem.Value), JobCtrl, 1);
            }
            return bTemp;
        }
        #endregion ThreadJob
    }
}
