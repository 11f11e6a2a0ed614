using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>
    /// Program-wide constants and helpers: CSV separator, cultures, default port wait times, the
    /// exception report and the system INI file.
    /// </summary>
    public static class AccessoryLibrary
    {
        public enum ShowExceptionType
        {
            Message
        }

        public static readonly char CsvSeparator = ',';

        public static readonly CultureInfo CultureUS = CultureInfo.GetCultureInfo("en-US");
        public static readonly CultureInfo CultureInfoCtrl = CultureInfo.InvariantCulture;

        public static readonly string FormatDateHourMinuteSecond = "yyyy-MM-dd HH:mm:ss";

        // Port wait times in milliseconds: the wait for the first byte of a reply and the gap
        // allowed between the following bytes. The long pair is for slow replies.
        public static readonly int DefaultWaitFirstByte = 3000;
        public static readonly int DefaultWaitNextByte = 300;
        public static readonly int DefaultLongWaitFirstByte = 10000;
        public static readonly int DefaultLongWaitNextByte = 3000;

        /// <summary>
        /// Prefix of the program's own files (diagnostic log names).
        /// </summary>
        public static string DefaultProjectPrefix { get; set; } = "Project";

        /// <summary>
        /// The program's system INI file, loaded at start and saved at quit.
        /// </summary>
        public static readonly SystemIniControl SystemIniCtrl = new SystemIniControl();

        /// <summary>
        /// Version of the main program (the entry assembly).
        /// </summary>
        public static string MainProgramVersion
        {
            get
            {
                Assembly MainAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                return MainAssembly.GetName().Version.ToString();
            }
        }

        public static string ShowException(Exception ExceptObj)
        {
            return ShowException(ExceptObj, ShowExceptionType.Message);
        }

        /// <summary>
        /// Writes the exception to the diagnostic log, shows it as a message and returns the text
        /// shown.
        /// </summary>
        public static string ShowException(Exception ExceptObj, ShowExceptionType ResponseInfo)
        {
            string Text = ExceptObj.Message + CtrlString.CR + CtrlString.LF + CtrlString.CR + CtrlString.LF + ExceptObj.StackTrace;

            DiagnosticLog.WriteTitle(ExceptObj.GetType().FullName);
            DiagnosticLog.WriteLine(Text);
            DiagnosticLog.Flush();

            switch (ResponseInfo)
            {
                case ShowExceptionType.Message:
                    MessageBox.Show(Text, ExceptObj.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            return Text;
        }
    }
}
