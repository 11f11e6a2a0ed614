using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ClassLibraryBase
{
    /// <summary>
    /// Whole-file text reads and writes (UTF-8).
    /// </summary>
    public static class FileReadWriteUtility
    {
        /// <summary>
        /// Writes the text as the whole file. False when the file cannot be written.
        /// </summary>
        public static bool WriteToFile(string FileName, string Text)
        {
            try
            {
                File.WriteAllText(FileName, Text, Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                DiagnosticLog.WriteLine("WriteToFile " + FileName + " : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The file's text; empty when it cannot be read.
        /// </summary>
        public static string ReadAsString(string FileName)
        {
            try
            {
                return File.ReadAllText(FileName, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                DiagnosticLog.WriteLine("ReadAsString " + FileName + " : " + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// The file's lines; an empty list when it cannot be read.
        /// </summary>
        public static List<string> ReadAsStringList(string FileName)
        {
            try
            {
                return new List<string>(File.ReadAllLines(FileName, Encoding.UTF8));
            }
            catch (Exception ex)
            {
                DiagnosticLog.WriteLine("ReadAsStringList " + FileName + " : " + ex.Message);
                return new List<string>();
            }
        }
    }
}
