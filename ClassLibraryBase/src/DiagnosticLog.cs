/*
 * Appends time-stamped lines to a per-day UTF-8 log file in the diagnostic folder, through one
 * shared writer that every public method reaches under a single lock. GetWriter rebuilds the day's
 * file name on each write. When the date has changed, it disposes the old writer and opens the new
 * file, so a run that crosses midnight moves to the next file by itself. Text stays in the
 * writer's buffer until Flush. After CloseAndClearOldHistoryFiles, the next write simply opens the
 * file again.
 */
using System;
using System.IO;
using System.Text;

namespace ClassLibraryBase
{
    /// <summary>
    /// The program's diagnostic log: one text file per day in the diagnostic folder, named
    /// &lt;prefix&gt;_&lt;date&gt;.log. Lines are buffered until Flush or Close.
    /// </summary>
    public static class DiagnosticLog
    {
        // History files older than this are removed when the program closes the log.
        private const int KeepHistoryDays = 30;

        /// <summary>
        /// Guards Writer and WriterFileName; GetWriter is only reached from methods already holding
        /// it.
        /// </summary>
        private static readonly object LogLock = new object();
        private static StreamWriter Writer;
        /// <summary>
        /// Full path of the file Writer has open, compared on each write to notice a change of day.
        /// </summary>
        private static string WriterFileName;

        private static string FilePrefix
        {
            get { return AccessoryLibrary.DefaultProjectPrefix + "_"; }
        }

        /// <summary>
        /// Callers must hold LogLock. Reading DefaultDiagnosticFolder also creates the folder when
        /// it is missing.
        /// </summary>
        private static StreamWriter GetWriter()
        {
            string FileName = Path.Combine(DirectoryFunc.DefaultDiagnosticFolder,
                                           FilePrefix + DirectoryFunc.GetVersionID(DateTime.Now) + ".log");
            // A new writer is opened on the first write and whenever the date stamp in the name no
            // longer matches the open file.
            if (Writer == null || WriterFileName != FileName)
            {
                if (Writer != null)
                    Writer.Dispose();
                // Append keeps the day's earlier lines across restarts, and ReadWrite sharing lets
                // other programs open the file while it is being written.
                FileStream Stream = new FileStream(FileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                Writer = new StreamWriter(Stream, Encoding.UTF8);
                WriterFileName = FileName;
            }
            return Writer;
        }

        public static void WriteLine(string Text)
        {
            lock (LogLock)
            {
                // Each line starts with the time of day to the millisecond, for example
                // 14:03:07.250.
                GetWriter().WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + Text);
            }
        }

        public static void WriteTitle(string Title)
        {
            lock (LogLock)
            {
                StreamWriter LogWriter = GetWriter();
                // The blank line sets each titled block apart from the lines before it.
                LogWriter.WriteLine();
                LogWriter.WriteLine("===== " + Title + " ===== " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        public static void LineFeed()
        {
            lock (LogLock)
            {
                GetWriter().WriteLine();
            }
        }

        public static void Flush()
        {
            lock (LogLock)
            {
                // Before the first write, or after closing, there is nothing to flush, and no file
                // is opened.
                if (Writer != null)
                    Writer.Flush();
            }
        }

        /// <summary>
        /// Closes the log file and deletes the project's log files not written for
        /// KeepHistoryDays days.
        /// </summary>
        public static void CloseAndClearOldHistoryFiles()
        {
            lock (LogLock)
            {
                if (Writer != null)
                {
                    Writer.Dispose();
                    // Clearing both fields makes the next write go through GetWriter and reopen
                    // the day's file.
                    Writer = null;
                    WriterFileName = null;
                }

                DateTime Oldest = DateTime.Now.AddDays(-KeepHistoryDays);
                // The pattern matches only this prefix's log files, so other files in the folder
                // are left alone.
                foreach (string FileName in Directory.GetFiles(DirectoryFunc.DefaultDiagnosticFolder, FilePrefix + "*.log"))
                {
                    // Age is judged by last write time, so a file still being appended to is kept.
                    if (File.GetLastWriteTime(FileName) < Oldest)
                        File.Delete(FileName);
                }
            }
        }
    }
}
