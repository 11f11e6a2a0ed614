/*
 * Static helpers shared across the application: localized text lookup, split-character sets, and
 * fixed file names and formats. It also discovers plugins, converts values to enums, rounds to the
 * hour, and parses RV replies. Plugin discovery scans the executable's folder for matching DLLs,
 * loads each one, sends it an XML query, and records its model, legacy models and category. The
 * flat plugin list is built on the first read and cached. The categorized list is derived from it,
 * also on first read, and GetPlugInInfo searches it by model name.
 */
using System;
using System.Collections.Generic;
using ClassLibraryGenericDevice;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryBase;
using System.IO;
using System.Xml;

namespace TelneTec
{
    public class UtilityFunc
    {

        #region Language

        /// <summary>
        /// Passes the name and the fallback text unchanged to the language library.
        /// </summary>
        public static string GetResourceString(string Name, string DefaultValue)
        {
            return ClassLibraryLanguage.LanguageUtility.GetResourceString(Name, DefaultValue);
        }

        #endregion

        public static char[] SplitterCSV = new char[] { AccessoryLibrary.CsvSeparator };
        public static char[] SplitterCRLF = new char[] { '\r', '\n' };
        public static char[] SplitterComma = new char[] { ',' };
        public static char[] SplitterCommaSpace = new char[] { ',', ' ' };
        public static char[] SplitterCommaSpaceDash = new char[] { ',', ' ', '-' };
        public static char[] SplitterDot = new char[] { '.' };
        public static char[] SplitterDotSpace = new char[] { '.', ' ' };

        /// <summary>
        /// Data must not be empty, because the character at Length - 1 is read without a check. For
        /// example, "C:\Data" with '\\' becomes "C:\Data\", while "C:\Data\" is returned as is.
        /// </summary>
        public static string CheckLastChar(string Data, char PostFix)
        {
            if (Data[Data.Length - 1] != PostFix)
            {
                Data += PostFix.ToString();
            }
            return Data;
        }

        public static readonly string PhraseNotSupported = " Not Supported.";
        static readonly string[] PhraseUnlocked = new string[] { "UNLOCKED", "OK" };
        public static readonly string PhraseClearDataFileYorN = "Y or N";
        public static readonly string PhrasePressEnterToCancel = "Press Enter to Cancel";

        /// <summary>
        /// A case-insensitive substring test; any reply containing either phrase counts, so "Unit
        /// Unlocked" and "ok" both return true. Response must not be null.
        /// </summary>
        public static bool IsUnlocked(string Response)
        {
            bool Rslt = false;
            for (int Index = 0; Index < PhraseUnlocked.Length; Index++)
            {
                if (Response.IndexOf(PhraseUnlocked[Index], StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    Rslt = true;
                    break;
                }
            }
            return Rslt;
        }
        public static readonly string IdFolderToSkip = "$Skip";

        public static readonly string ExtensionCSV = ".CSV";
        public static readonly string ExtensionTXT = ".TXT";
        public static readonly string ExtensionCVRT = ".Converted";
        public static readonly string ExtensionRTF = ".RTF";

        public static readonly string FileNameSettings = "Settings.TXT";
        public static readonly string FileNameAlarm = "Alarm.TXT";
        public static readonly string FileNameData = "Data.CSV";
        public static readonly string FileNameRBAM = "RBAM.CSV";
        public static readonly string FileNameEvtData = "EvtData.CSV";
        public static readonly string FileNameDiagnostic = "Diagnostic.TXT";
        public static readonly string FileNameHrConc = "HrConc.CSV";
        public static readonly string FileNameFlowStatics = "FlowStatistics.CSV";
        public static readonly string FileName5MinFlow = "Flow5Min.CSV";
        public static readonly string FileNameJobLog = "JobLog.LOG";
        public static readonly string FileNameCsvExport = "$Export.CSV";

        public static readonly string FileNameDeviceXML = "Device.XML";
        /// <summary>
        /// The search pattern that CreatePlugInInfoList uses in the startup folder. PlugInTypeName
        /// is the type each plugin assembly must expose for GetPlugInControl to instantiate it.
        /// </summary>
        public static readonly string FileNamePatternPlugIn = "PlugIn*.dll";
        public static readonly string PlugInTypeName = "CometPlugIn.PlugIn";

        /// <summary>
        /// A 24-hour clock with seconds and fields ordered from largest to smallest, so the text
        /// sorts in time order.
        /// </summary>
        public static readonly string DateTimeFormatCSV = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Cleared at the start of each GetPlugInControl call. After a call it holds that load's
        /// exception message, or an empty string.
        /// </summary>
        public static string ErrMessage { get; private set; }

        public static string GetDeviceXmlFileName(string FullPath)
        {
            return Path.Combine(FullPath, FileNameDeviceXML);
        }

        /// <summary>
        /// Builds one inner list per CategoryTag value, in Enum.GetValues order, then places each
        /// plugin at the index equal to its tag's numeric value. This requires CategoryTag values
        /// to run 0, 1, 2… with no gaps; a plugin whose tag is 2 lands in the third inner list.
        /// </summary>
        private static List<List<PlugInInfoType>> CreateCategorizedPlugInInfoList()
        {
            List<List<PlugInInfoType>> PlugInInfoListCategorized = new List<List<PlugInInfoType>>();
            Array CategoryObjectArray = Enum.GetValues(typeof(CategoryTag));
            List<CategoryTag> CategoryTagList = new List<CategoryTag>();
            for (int Index = 0; Index < CategoryObjectArray.Length; Index++)
            {
                PlugInInfoListCategorized.Add(new List<PlugInInfoType>());
                CategoryTagList.Add((CategoryTag)CategoryObjectArray.GetValue(Index));
            }
            // Reading PlugInInfoList here triggers the plugin folder scan if it has not run yet.
            for (int Index = 0; Index < PlugInInfoList.Count; Index++)
            {
                PlugInInfoType Info = PlugInInfoList[Index];
                foreach (CategoryTag Item in CategoryTagList)
                {
                    if (Info.Category == Item)
                    {
                        PlugInInfoListCategorized[(int)Item].Add(Info);
                        break;
                    }
                }
            }
            return PlugInInfoListCategorized;
        }

        /// <summary>
        /// Built once and never rebuilt, so it mirrors the flat list as it stood at the first read.
        /// </summary>
        static List<List<PlugInInfoType>> _CategorizedPlugInInfoList = null;
        public static List<List<PlugInInfoType>> CategorizedPlugInInfoList
        {
            get
            {
                if (_CategorizedPlugInInfoList == null)
                {
                    _CategorizedPlugInInfoList = CreateCategorizedPlugInInfoList();
                }
                return _CategorizedPlugInInfoList;
            }
        }

        /// <summary>
        /// Builds one query with empty Model, LegacyModel and Category elements under Query and
        /// sends the same string to every plugin. It reads each answer's values under its Response
        /// element, and a missing category falls back to CategoryTag.None. A file that fails to
        /// load is skipped. An exception escaping the loop ends the scan of the remaining files,
        /// but entries gathered up to that point are still returned.
        /// </summary>
        static List<PlugInInfoType> CreatePlugInInfoList()
        {
            ShortMessageWithBusyBar.Show("Loading PlugIn...");
            List<PlugInInfoType> Rslt = new List<PlugInInfoType>();
            XmlControl QueryDevice = new XmlControl(XmlTag.Root);
            XmlNode QueryNode = QueryDevice.UpdateXmlElement(null, XmlTag.Query, null);
            QueryDevice.UpdateXmlElement(QueryNode, XmlTag.Model, null);
            QueryDevice.UpdateXmlElement(QueryNode, XmlTag.LegacyModel, null);
            QueryDevice.UpdateXmlElement(QueryNode, XmlTag.Category, null);
            string Query = QueryDevice.ToString();

            try
            {
                // Only files in the executable's own folder that match the PlugIn*.dll pattern are
                // considered.
                string[] TheFiles = Directory.GetFiles(Application.StartupPath, FileNamePatternPlugIn);
                if (TheFiles != null)
                {
                    foreach (string item in TheFiles)
                    {
                        InterfacePlugIn PlugIn = GetPlugInControl(item);
                        if (PlugIn != null)
                        {
                            XmlControl Response = XmlControl.ReadXmlString(PlugIn.Query(Query, null));
                            XmlNode ResponseNode = Response.Search(null, XmlTag.Response, true);
                            string Model = XmlControlBase.GetItemValue(Response.Search(ResponseNode, XmlTag.Model, true));
                            string LegacyModel = XmlControlBase.GetItemValue(Response.Search(ResponseNode, XmlTag.LegacyModel, true));
                            CategoryTag Category = XmlControl.GetItemValue(Response.Search(ResponseNode, XmlTag.Category, true), CategoryTag.None);
                            Rslt.Add(new PlugInInfoType(item, Model, LegacyModel, Category));
                        }
                        // Pumps pending UI messages after every file, loaded or not, so the busy
                        // bar keeps repainting during a long scan.
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception Ex)
            {
                // Reports the failure and keeps the partial list instead of rethrowing.
                ReportMQTT.ShowExceptionAndPostMqtt(Ex);
            }
            finally
            {
                // Runs on both success and failure, so the busy bar shown at the start is always
                // closed.
                ShortMessageWithBusyBar.Close();
            }
            return Rslt;
        }
        /// <summary>
        /// A scan that finds nothing still caches an empty list, so no later read rescans the
        /// folder.
        /// </summary>
        static List<PlugInInfoType> _PlugInInfoList = null;
        public static List<PlugInInfoType> PlugInInfoList
        {
            get
            {
                if (_PlugInInfoList == null)
                {
                    _PlugInInfoList = CreatePlugInInfoList();
                }
                return _PlugInInfoList;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against each entry's model and then its '|'-separated legacy
        /// models. The first entry that matches wins. Returns null when none match.
        /// </summary>
        public static PlugInInfoType GetPlugInInfo(string Model)
        {
            for (int Index = 0; Index < PlugInInfoList.Count; Index++)
            {
                if (PlugInInfoList[Index].ModelString == Model)
                {
                    return PlugInInfoList[Index];
                }
                // Legacy names are split on '|'. "A1|A2" matches "A2" but not "a2" or "A1|A2". An
                // empty legacy string splits to one empty item, so an empty Model matches such an
                // entry.
                if (Array.IndexOf(PlugInInfoList[Index].LegacyModelString.Split('|'), Model) >= 0)
                {
                    return PlugInInfoList[Index];
                }
            }
            return null;
        }

        /// <summary>
        /// Loads the assembly, looks up the fixed type name and creates an instance. If the type
        /// exists but does not implement InterfacePlugIn, the "as" cast gives null without an
        /// exception. If the type is missing, CreateInstance receives null and throws. That
        /// exception, like any other failure, is stored in ErrMessage, reported over MQTT, and
        /// results in null.
        /// </summary>
        public static InterfacePlugIn GetPlugInControl(string DllFileName)
        {
            ErrMessage = string.Empty;
            InterfacePlugIn Rslt = null;
            try
            {
                Rslt = Activator.CreateInstance(Assembly.LoadFrom(DllFileName).GetType(PlugInTypeName)) as InterfacePlugIn;
            }
            catch (Exception Ex)
            {
                ErrMessage = Ex.Message;
                ReportMQTT.ShowExceptionAndPostMqtt(Ex);
                Rslt = null;
            }
            return Rslt;
        }

        public static ThreadJobType ToThreadJobType(object Item)
        {
            ThreadJobType Rslt = ThreadJobType.None;
            // The parse is case-sensitive and also accepts numeric text such as "3". On failure
            // TryParse writes the enum's zero value over the None preset.
            Enum.TryParse<ThreadJobType>(Item.ToString(), out Rslt);
            return Rslt;
        }

        /// <summary>
        /// Equals here matches only a boxed ThreadJobType, so the string "RetrieveRecords" skips
        /// the special mapping and is parsed by name instead. Any other value is matched by name,
        /// ignoring case, so "model" gives XmlTag.Model. Unmatched text yields the zero value
        /// written by TryParse.
        /// </summary>
        public static XmlTag ToXmlTag(object Item)
        {
            XmlTag Rslt = XmlTag.None;
            // The data and alarm downloads answer under the Retrieve tags their Func offers.
            if (ThreadJobType.RetrieveRecords.Equals(Item))
                return XmlTag.RetrieveData;
            if (ThreadJobType.RetrieveAlarmLog.Equals(Item))
                return XmlTag.RetrieveAlarm;
            Enum.TryParse<XmlTag>(Item.ToString(), true, out Rslt);
            return Rslt;
        }

        /// <summary>
        /// Minutes 0–5 round down to the current hour, and anything later goes to the next hour;
        /// seconds are dropped. For example, 10:05:59 becomes 10:00, 10:06 becomes 11:00, and 23:30
        /// becomes 00:00 of the following day because AddHours(24) rolls the date.
        /// </summary>
        public static DateTime NextTopOfHour(DateTime TimeValue)
        {
            if (TimeValue.Minute <= 5)
            {
                TimeValue = TimeValue.Date.AddHours(TimeValue.Hour);
            }
            else
            {
                TimeValue = TimeValue.Date.AddHours(TimeValue.Hour + 1);
            }
            return TimeValue;
        }


        /// <summary>
        /// Text after a case-insensitive "RV 1 " is parsed. A reply that lacks it but contains "RV
        /// 2 " is rejected. A reply with neither prefix is parsed whole. The ref outputs are
        /// written only when true is returned.
        /// </summary>
        public static bool ParseRV(string Data, ref string ProductName, ref string PartNumber, ref string FirmwareVersion)
        {
            string Prod = string.Empty;
            string Part = string.Empty;
            string Firm = string.Empty;
            int Index = Data.IndexOf("RV 1 ", StringComparison.OrdinalIgnoreCase);
            if (Index >= 0)
            {
                Data = Data.Substring(Index + "RV 1 ".Length);
            }
            else
            {
                Index = Data.IndexOf("RV 2 ", StringComparison.OrdinalIgnoreCase);
                if (Index >= 0)
                {
                    return false;
                }
            }
            Index = Data.IndexOf(',');
            // With a comma after the first character, the product is everything before it, so it
            // may contain spaces. For "RV 1 Model X, 123-45 v1.2 b3": product "Model X", remaining
            // items ["123-45","v1.2","b3"], part "123-45", firmware "v1.2 b3".
            if (Index > 0)
            {
                Prod = Data.Substring(0, Index).Trim();
                Data = Data.Substring(Index);
                string[] Items = Data.Split(SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
                if (Items.Length > 0)
                {
                    Part = Items[0];
                    if (Items.Length > 1)
                    {
                        Firm = string.Empty;
                        for (int N = 1; N < Items.Length; N++)
                        {
                            Firm += Items[N] + " ";
                        }
                        ProductName = Prod.Trim();
                        PartNumber = Part.Trim();
                        FirmwareVersion = Firm.Trim();
                        return true;
                    }
                }
            }
            else
            {
                // With no comma, or a leading comma, at least three items are needed. For "ABC 123
                // 1.0 r2": product "ABC", part "123", firmware "1.0 r2".
                string[] Items = Data.Split(SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
                if (Items.Length > 2)
                {
                    ProductName = Items[0];
                    PartNumber = Items[1];
                    FirmwareVersion = string.Empty;
                    for (int N = 2; N < Items.Length; N++)
                    {
                        Firm += Items[N] + " ";
                    }
                    FirmwareVersion = Firm.Trim();
                    return true;
                }
            }
            return false;
        }
    }
}
