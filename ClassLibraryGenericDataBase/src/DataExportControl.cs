/*
 * Stores and reads export templates that say how measured data is written to CSV and AirNow files
 * and whether it is sent by FTP or SFTP. ExportTemplateDataControl holds one template's settings
 * in public fields and builds output file paths from a folder, fixed name parts and a date-time
 * format text. Only the part of that text after a '%' is used as the .NET format.
 * ExportTemplateTableControl defines the columns of the ExportTemplate table, keyed by
 * TemplateName, and loads the table. It maps a row to and from an ExportTemplateDataControl,
 * storing enum settings as their member names and the channel list as one comma-joined string.
 * Records are found with Rows.Find on the in-memory table, so rows must be loaded, as LoadTable
 * does, before records are read, deleted or changed, and each change is written back through
 * UpdateTable.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ClassLibraryBase;

#endregion

namespace ClassLibraryGenericDataBase
{
    /// <summary>
    /// 匯出樣板資料類別
    /// </summary>
    public class ExportTemplateDataControl
    {
        /// <summary>
        /// 檔名日期格式化字串
        /// </summary>
        public static readonly string FormatAirNowFileNameDateTime = "yyyyMMddHHmm_";

        /// <summary>
        /// 紀錄日期時間格式化字串
        /// </summary>
        public static readonly string FormatAirNowRecordDateTime = "yyyyMMddTHHmm";

        /// <summary>
        /// 樣板名稱
        /// </summary>
        public string TemplateName = string.Empty;

        /// <summary>
        /// 檔名或目錄
        /// </summary>
        public string FolderName = string.Empty;

        /// <summary>
        /// FTP伺服器位址
        /// </summary>
        public string FtpAddr = string.Empty;

        /// <summary>
        /// FTP埠號
        /// </summary>
        public int FtpPort = 21;

        /// <summary>
        /// FTP伺服器路徑
        /// </summary>
        public string FtpFolder = string.Empty;

        /// <summary>
        /// FTP伺服器表帳號
        /// </summary>
        public string FtpAccountName = string.Empty;

        /// <summary>
        /// FTP伺服器帳號密碼
        /// </summary>
        public string FtpPassword = string.Empty;

        /// <summary>
        /// 資料庫表格類型
        /// </summary>
        public DataTableType TableType = DataTableType.AuxAvg;

        /// <summary>
        /// 間格時間(分鐘)
        /// </summary>
        public int Duration = 15;

        /// <summary>
        /// 是否輸出CSV檔
        /// </summary>
        public bool CsvOutPut = true;

        /// <summary>
        /// csv 檔案前置字串
        /// </summary>
        public string CsvFilePrefix = string.Empty;

        /// <summary>
        /// csv 檔案日期字串想像
        /// </summary>
        public string CsvFileDateTime = "Year Month Day Hour %yyyyMMddHH";

        /// <summary>
        /// csv 檔案後置字串
        /// </summary>
        public string CsvFilePostfix = ".CSV";

        /// <summary>
        /// csv 檔案日期時間格式基準
        /// </summary>
        public FileNameDateTimeType CsvFileNameDateTimeSource;

        /// <summary>
        /// CSV檔分隔字元
        /// </summary>
        public string DataSeparator = ','.ToString();

        /// <summary>
        /// 小數點
        /// </summary>
        public string DecimalPoint = '.'.ToString();

        /// <summary>
        /// 日期格式化字串
        /// </summary>
        public string DataDateFormat = "Year/Month/Day %yyyy/MM/dd";

        /// <summary>
        /// 資料之日期與時間之間是否有分隔字元
        /// </summary>
        public bool DataDateTimeWithSeparator;

        /// <summary>
        /// 時間格式化字串
        /// </summary>
        public string DataTimeFormat = "Hour:Minute %HH:mm";

        /// <summary>
        /// CSV檔開啟檔案模式
        /// </summary>
        public FileMode CsvFileOpenState = FileMode.Append;

        /// <summary>
        /// 記錄匯出區間
        /// </summary>
        public CsvRecordExportRangeType CsvRecordExportRange = CsvRecordExportRangeType.SinceLastExport;

        /// <summary>
        /// 紀錄匯出的起始時刻
        /// </summary>
        public DateTime FirstRecordDateTime;

        /// <summary>
        /// 紀錄匯出的結束時刻
        /// </summary>
        public DateTime LastRecordDateTime;

        /// <summary>
        /// 是否送檔至FTP主機
        /// </summary>
        public bool SendFileToFTP;

        /// <summary>
        /// 是否送檔至SFTP主機
        /// </summary>
        public bool SendFileToSFTP;

        /// <summary>
        /// Active或Passive連線模式
        /// </summary>
        public FtpConnectOptionType FtpConnectOption;

        /// <summary>
        /// 是否顯示通道名稱
        /// </summary>
        public bool ShowChannelName;

        /// <summary>
        /// 匯出的通道列表
        /// </summary>
        public string[] ChannelNameList;

        /// <summary>
        /// 通道處理設定
        /// </summary>
        public ChannelProcessor[] ChannelProcessorList;

        /// <summary>
        /// 是否輸出AirNow檔
        /// </summary>
        public bool AirNowOutPut;

        /// <summary>
        /// AirNow 檔名日期時間格式化字串
        /// </summary>
        public string AirNowFileNameDateTimeFormat = FormatAirNowFileNameDateTime;

        /// <summary>
        /// 檔名國家代碼
        /// </summary>
        public string AirNowFileNameCountryCode = string.Empty;

        /// <summary>
        /// 檔名機構代碼
        /// </summary>
        public string AirNowFileNameAgencyCode = string.Empty;

        /// <summary>
        /// 在手動匯出模式下是否匯出全部欄位
        /// </summary>
        public bool AirNowExportAllFieldsInManualMode = true;

        /// <summary>
        /// 在自動匯出模式下是否匯出全部欄位
        /// </summary>
        public bool AirNowExportAllFieldsInAutoMode;

        /// <summary>
        /// 時區偏移量
        /// </summary>
        public string AirNowTimeZoneOffset = string.Empty;

        /// <summary>
        /// AirNow GIS 基準當量
        /// </summary>
        public string AirNowGISdatum = string.Empty;

        /// <summary>
        /// AirNow 緯度
        /// </summary>
        public double AirNowLatitude;

        /// <summary>
        /// AirNow 經度
        /// </summary>
        public double AirNowLongitude;

        /// <summary>
        /// AirNow 高度
        /// </summary>
        public double AirNowElevation;

        /// <summary>
        /// AirNow Site ID
        /// </summary>
        public string AirNowSite = string.Empty;

        /// <summary>
        /// 測項別列表
        /// </summary>
        public List<AirNowItemDataControl> AirNowItemList;

        /// <summary>
        /// 取得通道數
        /// </summary>
        public int ChannelCount
        {
            get
            {
                // The count is null-safe because UpdateRecord uses it as its loop bound, so a
                // template with no channel list saves an empty string instead of throwing.
                if (ChannelNameList == null) return 0;
                return ChannelNameList.Length;
            }
        }

        /// <summary>
        /// 從格式化字串中解析出日期時間格式
        /// </summary>
        /// <param name="FormatString">原始格式化字串</param>
        /// <returns></returns>
        public static string GetDateTimeFormat(string FormatString)
        {
            string DateFormat = string.Empty;

            // Everything before the first '%' is a readable label. For example, "Year Month Day
            // Hour %yyyyMMddHH" has '%' at index 20, so Substring(21) gives "yyyyMMddHH".
            int StartPos = FormatString.IndexOf('%');

            // With no '%', the whole trimmed text is the format. This is how the AirNow constant
            // "yyyyMMddHHmm_" is used unchanged. An empty input yields an empty format, and a null
            // input throws.
            if (StartPos < 0)
            {
                DateFormat = FormatString.Trim();
            }
            else
            {
                DateFormat = FormatString.Substring(StartPos + 1).Trim();
            }

            return DateFormat;
        }


        /// <summary>
        /// 從格式化字串中解析出日期時間格式
        /// </summary>
        public static string GetDateTimeFormat(string DateFormatString, string Separator,
            string TimeFormatString)
        {
            // Joins the two extracted formats with the separator copied literally. With the
            // defaults "Year/Month/Day %yyyy/MM/dd", a Separator of " " and "Hour:Minute %HH:mm",
            // the result is "yyyy/MM/dd HH:mm". An empty separator joins them directly.
            return GetDateTimeFormat(DateFormatString) + Separator + GetDateTimeFormat(TimeFormatString);
        }       

        /// <summary>
        /// 取得Csv檔案名稱(完整路徑)
        /// </summary>
        /// <param name="DateTimeValue">紀錄日期時間</param>
        /// <returns>檔案名稱(完整路徑)</returns>
        public string GetCsvFileFullPath(DateTime DateTimeValue)
        {
            // Forwards this template's folder, CSV prefix, date-time text and postfix to the
            // static overload, which does the work.
            return GetCsvFileFullPath(FolderName, CsvFilePrefix, CsvFileDateTime,
                CsvFilePostfix, DateTimeValue);
        }

        /// <summary>
        /// 取得Csv檔完整路徑
        /// </summary>
        /// <param name="FolderName">目標資料夾</param>
        /// <param name="Prefix">檔名前置字串</param>
        /// <param name="DateTimeFormatString">日期時間格式</param>
        /// <param name="Postfix">檔名後置字串</param>
        /// <param name="DateTimeValue">日期時間</param>
        /// <returns>Csv檔完整路徑</returns>
        public static string GetCsvFileFullPath(string FolderName,
            string Prefix, string DateTimeFormatString,
            string Postfix, DateTime DateTimeValue)
        {
            // The prefix is trimmed only at its start and the postfix only at its end, so spaces
            // next to the date part are kept. The prefix is read before the try, so a null prefix
            // throws to the caller instead of reaching the fallback below.
            string FileName = Prefix.TrimStart();

            try
            {
                // An empty format adds no date part, leaving prefix plus postfix. For example,
                // prefix "ST01_", CsvFileDateTime "Year Month Day Hour %yyyyMMddHH" and postfix
                // ".CSV" give "ST01_", then ten digits for year, month, day and hour, then ".CSV".
                string DateTimeFormat = GetDateTimeFormat(DateTimeFormatString);
                if (!string.IsNullOrEmpty(DateTimeFormat))
                {
                    FileName += DateTimeValue.ToString(DateTimeFormat);
                }
                FileName += Postfix.TrimEnd();

            }
            catch (Exception ex)
            {
                // On any failure, such as a format text that DateTime.ToString rejects or a null
                // postfix, the error is shown and the name falls back to prefix plus postfix with
                // no date part. A path is therefore still returned.
                AccessoryLibrary.ShowException(ex);
                FileName = (Prefix + Postfix).Trim();
            }

            // Path.Combine places the name under the trimmed folder. An empty folder leaves just
            // the file name, which is then relative to the working directory.
            FileName = Path.Combine(FolderName.Trim(), FileName);
            return FileName;
        }

        /// <summary>
        /// 取得AirNow檔名(完整路徑)
        /// </summary>
        public string GetAirNowFileFullPath(DateTime DateTimeValue)
        {
            // Forwards the template's folder, AirNow date-time format, country code and agency
            // code to the static overload.
            return GetAirNowFileFullPath(FolderName, AirNowFileNameDateTimeFormat,
                AirNowFileNameCountryCode,
                AirNowFileNameAgencyCode, DateTimeValue);
        }

        /// <summary>
        /// 取得AirNow檔名(完整路徑)
        /// </summary>
        /// <param name="FolderName">資料夾名稱</param>
        /// <param name="DateTimeFormatString">日期時間格式化字串</param>
        /// <param name="CountryCode">國家代碼</param>
        /// <param name="AgencyCode">機構代碼</param>
        /// <param name="DateTimeValue">日期時間</param>
        /// <returns></returns>
        public static string GetAirNowFileFullPath(string FolderName,
            string DateTimeFormatString,
            string CountryCode, string AgencyCode, DateTime DateTimeValue)
        {
            string FileName = string.Empty;

            try
            {
                // The AirNow format constant has no '%', so all of it is used. The '_' is not a
                // format specifier and is copied, giving twelve digits from year to minute
                // followed by '_'.
                string DateTimeFormat = GetDateTimeFormat(DateTimeFormatString);
                if (!string.IsNullOrEmpty(DateTimeFormat))
                {
                    FileName += DateTimeValue.ToString(DateTimeFormat);
                }

                // The country and agency codes follow, joined by a dot, and no extension is added.
                // With codes "AAA" and "BBB", the name is the twelve digits, then "_AAA.BBB".
                FileName += CountryCode.Trim();
                FileName += ".";
                FileName += AgencyCode.Trim();
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);

                // The fallback puts the raw format text where the formatted time would be, so the
                // name still carries both codes.
                FileName = DateTimeFormatString.Trim() +
                           CountryCode.Trim() + "." + AgencyCode.Trim();
            }

            // As for CSV files, the name is placed under the trimmed folder with Path.Combine.
            FileName = Path.Combine(FolderName.Trim(), FileName);
            return FileName;
        }
    }

    /// <summary>
    /// 匯出樣板資料表之管理類別
    /// </summary>
    public class ExportTemplateTableControl : DataTableControl
    {
        /// <summary>
        /// 樣板名稱長度
        /// </summary>
        public const int TemplateNameLength = 40;  

        /// <summary>
        /// 資料庫與資料檔第一筆紀錄的日期時間
        /// </summary>
        public static readonly DateTime FirstRecordDateTime = new DateTime(1970, 1, 1);

        /// <summary>
        /// 密碼加解密種子
        /// </summary>
        private readonly string Seed = "<encryption-seed>";

        /// <summary>
        /// 欄位清單
        /// </summary>
        public enum FieldName
        {
            /// <summary>
            /// 樣板名稱
            /// </summary>
            TemplateName,

            /// <summary>
            /// 檔名或目錄
            /// </summary>
            FolderName,

            /// <summary>
            /// 是否送檔至FTP主機
            /// </summary>
            SendFileToFTP,

            /// <summary>
            /// 是否送檔至SFTP主機
            /// </summary>
            SendFileToSFTP,

            /// <summary>
            /// Active或Passive連線模式
            /// </summary>
            FtpConnectOption,

            /// <summary>
            /// FTP伺服器位址
            /// </summary>
            FtpAddr,

            /// <summary>
            /// FTP埠號
            /// </summary>
            FtpPort,

            /// <summary>
            /// FTP伺服器路徑
            /// </summary>
            FtpFolder,

            /// <summary>
            /// FTP伺服器表帳號
            /// </summary>
            FtpAccountName,

            /// <summary>
            /// FTP伺服器帳號密碼
            /// </summary>
            FtpPassword,

            /// <summary>
            /// 是否輸出CSV檔
            /// </summary>
            CsvOutPut,

            /// <summary>
            /// csv 檔案前置字串
            /// </summary>
            CsvFilePrefix,

            /// <summary>
            /// csv 檔案日期時間格式化字串
            /// </summary>
            CsvFileDateTime,

            /// <summary>
            /// csv 檔案後置字串
            /// </summary>
            CsvFilePostfix,

            /// <summary>
            /// csv 檔案日期時間格式基準
            /// </summary>
            CsvFileNameDateTimeSource,

            /// <summary>
            /// 資料庫表格類型
            /// </summary>
            TableType,

            /// <summary>
            /// 資料分隔字元
            /// </summary>
            DataSeparator,

            /// <summary>
            /// 小數點
            /// </summary>
            DecimalPoint,

            /// <summary>
            /// 日期格式化字串
            /// </summary>
            DataDateFormat,

            /// <summary>
            /// 資料之日期與時間之間是否有分隔字元
            /// </summary>
            DataDateTimeWithSeparator,

            /// <summary>
            /// 時間格式化字串
            /// </summary>
            DataTimeFormat,

            /// <summary>
            /// 記錄匯出區間
            /// </summary>
            CsvRecordExportRange,

            /// <summary>
            /// csv檔開啟檔案模式
            /// </summary>
            CsvFileOpenState,

            /// <summary>
            /// 紀錄匯出的結束時刻
            /// </summary>
            LastRecordDateTime,

            /// <summary>
            /// 匯出的通道列表
            /// </summary>
            ChannelNameList,

            /// <summary>
            /// 是否顯示通道名稱
            /// </summary>
            ShowChannelName,

            /// <summary>
            /// 是否輸出AirNow檔
            /// </summary>
            AirNowOutPut,

            /// <summary>
            /// 檔名國家代碼
            /// </summary>
            AirNowFileCountryCode,

            /// <summary>
            /// 檔名機構代碼
            /// </summary>
            AirNowFileAgencyCode,

            /// <summary>
            /// AirNow 檔名格式
            /// </summary>
            AirNowFileName,

            /// <summary>
            /// 手動模式輸出欄位數
            /// </summary>
            AirNowExportAllFieldsInManualMode,

            /// <summary>
            /// 自動模式輸出欄位數
            /// </summary>
            AirNowExportAllFieldsInAutoMode,

            /// <summary>
            /// 時區偏移量
            /// </summary>
            AirNowTimeZoneOffset,

            /// <summary>
            /// 緯度
            /// </summary>
            AirNowLatitude,

            /// <summary>
            /// 經度
            /// </summary>
            AirNowLongitude,

            /// <summary>
            /// 高度
            /// </summary>
            AirNowElevation,

            /// <summary>
            /// GIS 基準當量
            /// </summary>
            AirNowGISdatum,

            /// <summary>
            /// Site ID
            /// </summary>
            AirNowSite,

            AirNowDataStatus,

            AirNowActionCode,

            /// <summary>
            /// 欄位數上限
            /// </summary>
            End
        }

        /// <summary>
        /// 取得資料庫表格名稱
        /// </summary>
        /// <returns></returns>
        public static string GetTableName()
        {
            // The table name is the name of the DataTableType.ExportTemplate member, so renaming
            // that member renames the table that LoadTable queries.
            return DataTableType.ExportTemplate.ToString();
        }

        /// <summary>
        /// 建構函式
        /// </summary>
        /// <param name="DataBaseConnection">已開啟成功的資料庫連線物件</param>
        /// <param name="ThisDataSet">資料表緩衝區</param>
        public ExportTemplateTableControl(SqlConnection DataBaseConnection, DataSet ThisDataSet) :
            base(DataBaseConnection, ThisDataSet, DataTableType.ExportTemplate)
        {
            // Definitions are rebuilt from scratch, so this list alone gives the columns. Names
            // come from FieldName, so LoadRecord and UpdateRecord index the same columns. Columns
            // that are not text pass a length of 0.
            ClearFieldDefinition();

            // TemplateName is the only definition passed false as the last argument. It is also
            // the key added at the end, and its 40-character limit is TemplateNameLength.
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.TemplateName.ToString(),
                SqlDbType.NVarChar, TemplateNameLength, false));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.FolderName.ToString(),
                SqlDbType.NVarChar, 512, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.SendFileToFTP.ToString(),
                SqlDbType.Bit, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.SendFileToSFTP.ToString(),
                SqlDbType.Bit, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.FtpAddr.ToString(),
                SqlDbType.NVarChar, 256, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.FtpPort.ToString(),
                SqlDbType.Int, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.FtpFolder.ToString(),
                SqlDbType.NVarChar, 256, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.FtpAccountName.ToString(),
                SqlDbType.NVarChar, 50, true));

            // This column holds the value after Encrypt.ExecEncrypt, so its 50 characters bound
            // that stored output, not the password as typed.
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.FtpPassword.ToString(),
                SqlDbType.NVarChar, 50, true));

            // Enum settings (connect option, table type, file-name time source, export range and
            // open mode) are stored as member names in NVarChar(20) columns. LoadRecord parses
            // them back by string comparison.
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.FtpConnectOption.ToString(),
                SqlDbType.NVarChar, 20, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.TableType.ToString(),
                SqlDbType.NVarChar, 20, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.CsvOutPut.ToString(),
                SqlDbType.Bit, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.CsvFilePrefix.ToString(),
                SqlDbType.NVarChar, 50, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.CsvFileDateTime.ToString(),
                SqlDbType.NVarChar, 50, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.CsvFilePostfix.ToString(),
                SqlDbType.NVarChar, 50, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.CsvFileNameDateTimeSource.ToString(),
                SqlDbType.NVarChar, 20, true));

            // The separator and decimal point columns hold one character each.
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.DataSeparator.ToString(),
                SqlDbType.NChar, 1, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.DecimalPoint.ToString(),
                SqlDbType.NChar, 1, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.DataDateFormat.ToString(),
                SqlDbType.NVarChar, 50, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.DataDateTimeWithSeparator.ToString(),
                SqlDbType.Bit, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.DataTimeFormat.ToString(),
                SqlDbType.NVarChar, 50, true));

            // The channel list is a single comma-joined string of at most 1024 characters, built
            // by UpdateRecord.
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ChannelNameList.ToString(),
                SqlDbType.NVarChar, 1024, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.CsvRecordExportRange.ToString(),
                SqlDbType.NVarChar, 20, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.CsvFileOpenState.ToString(),
                SqlDbType.NVarChar, 20, true));

            // UpdateRecord raises any value below FirstRecordDateTime before writing this column.
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.LastRecordDateTime.ToString(),
                SqlDbType.DateTime, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ShowChannelName.ToString(),
                SqlDbType.Bit, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowOutPut.ToString(),
                SqlDbType.Bit, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowFileCountryCode.ToString(),
                SqlDbType.NVarChar, 3, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowFileAgencyCode.ToString(),
                SqlDbType.NVarChar, 10, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowExportAllFieldsInManualMode.ToString(),
                SqlDbType.Bit, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowExportAllFieldsInAutoMode.ToString(),
                SqlDbType.Bit, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowTimeZoneOffset.ToString(),
                SqlDbType.NVarChar, 5, true));

            // The coordinates are SQL float columns, which map to double and match the (double)
            // casts in LoadRecord.
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowLatitude.ToString(),
                SqlDbType.Float, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowLongitude.ToString(),
                SqlDbType.Float, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowElevation.ToString(),
                SqlDbType.Float, 0, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowGISdatum.ToString(),
                SqlDbType.NVarChar, 10, true));

            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.AirNowSite.ToString(),
                SqlDbType.NVarChar, 12, true));

            // Keying on TemplateName lets Rows.Find locate a template by name. UpdateRecord
            // therefore treats a save under an existing name as an update of that row.
            AddPrimaryKey(FieldName.TemplateName.ToString());
        }

        /// <summary>
        /// 準備資料庫表格
        /// </summary>
        /// <returns>資料庫指定表是否已經存在</returns>
        public bool PrepareTable()
        {
            // Passes the ExportTemplate table name to the base overload, using the column
            // definitions built in the constructor.
            return PrepareTable(GetTableName());
        }        

        #region [檔案映射程序區]

        /// <summary>
        /// 讀取表格
        /// </summary>
        /// <returns></returns>
        public DataTable LoadTable()
        {
            DataTable LoadedTable = null;

            try
            {
                StringBuilder Sql = new StringBuilder();

                // All columns are selected. TemplateName is passed to the base loader as the key
                // column list.
                Sql.AppendLine("SELECT *");
                Sql.AppendLine("FROM   " + GetTableName());
                LoadedTable = LoadTable(GetTableName(), Sql.ToString(),
                    new string[] { FieldName.TemplateName.ToString() }, null);
            }
            catch (Exception ex)
            {
                // On failure the error is shown and null is returned, so callers must check the
                // result before using it.
                AccessoryLibrary.ShowException(ex);
            }

            return LoadedTable;
        }

        /// <summary>
        /// 刪除指定樣板名稱之紀錄
        /// </summary>
        /// <param name="TemplateName">樣板名稱</param>
        /// <returns></returns>
        public int DeleteRecord(string TemplateName)
        {
            // Rows.Find needs the table to have a primary key. A name that is not found returns 0
            // without touching the database.
            DataRow Row = Table.Rows.Find(TemplateName);
            if (Row != null)
            {
                // Delete only marks the row. UpdateTable then sends the deletion, and its result
                // is returned.
                Row.Delete();
                return UpdateTable();
            }
            return 0;
        }       

        /// <summary>
        /// 依照指定的樣板名稱載入紀錄
        /// </summary>
        /// <param name="TemplateName">樣板名稱</param>
        /// <returns></returns>
        public ExportTemplateDataControl LoadRecord(string TemplateName)
        {
            // A null or empty name returns null before any lookup.
            if (string.IsNullOrEmpty(TemplateName)) return null;

            ExportTemplateDataControl Item = null;

            DataRow Row = Table.Rows.Find(TemplateName);
            if (Row != null)
            {
                // StuffDefault runs on the row before the direct casts below. Any column still
                // holding DBNull or another type makes a cast throw, and the catch then turns that
                // into a null result.
                StuffDefault(Row);

                try
                {
                    Item = new ExportTemplateDataControl();

                    #region [適用於所有輸出類型]

                    Item.TemplateName = (string)Row[FieldName.TemplateName.ToString()];
                    // Text columns are trimmed on load, so padding stored in the database does not
                    // reach file names or FTP settings.
                    Item.TemplateName = Item.TemplateName.Trim();

                    Item.FolderName = (string)Row[FieldName.FolderName.ToString()];
                    Item.FolderName = Item.FolderName.Trim();

                    Item.SendFileToFTP =
                        (bool)Row[FieldName.SendFileToFTP.ToString()];

                    Item.SendFileToSFTP =
                        (bool)Row[FieldName.SendFileToSFTP.ToString()];

                    Item.FtpAddr =
                        (string)Row[FieldName.FtpAddr.ToString()];
                    Item.FtpAddr = Item.FtpAddr.Trim();

                    Item.FtpPort =
                        (int)Row[FieldName.FtpPort.ToString()];
                    // A stored port of 0 or less falls back to the FTP default of 21. Positive
                    // values are kept as they are.
                    if (Item.FtpPort <= 0) Item.FtpPort = 21;

                    Item.FtpFolder =
                        (string)Row[FieldName.FtpFolder.ToString()];
                    Item.FtpFolder = Item.FtpFolder.Trim();

                    Item.FtpAccountName =
                        (string)Row[FieldName.FtpAccountName.ToString()];
                    Item.FtpAccountName = Item.FtpAccountName.Trim();

                    Item.FtpPassword =
                        (string)Row[FieldName.FtpPassword.ToString()];
                    // The stored text is passed through Encrypt.ExecEncrypt with the same Seed
                    // that UpdateRecord uses when writing it.
                    Item.FtpPassword = Encrypt.ExecEncrypt(Item.FtpPassword, Seed);

                    // The comparison is case-sensitive. Only exactly "Active" selects active mode,
                    // and any other text, including an empty string, gives Passive.
                    if (string.Compare((string)
                            Row[FieldName.FtpConnectOption.ToString()],
                        FtpConnectOptionType.Active.ToString()) == 0)
                    {
                        Item.FtpConnectOption =
                            FtpConnectOptionType.Active;
                    }
                    else
                    {
                        Item.FtpConnectOption =
                            FtpConnectOptionType.Passive;
                    }

                    Item.CsvOutPut =
                        (bool)Row[FieldName.CsvOutPut.ToString()];

                    Item.CsvFilePrefix =
                        (string)Row[FieldName.CsvFilePrefix.ToString()];
                    Item.CsvFilePrefix = Item.CsvFilePrefix.Trim();

                    Item.CsvFileDateTime =
                        (string)Row[FieldName.CsvFileDateTime.ToString()];
                    Item.CsvFileDateTime = Item.CsvFileDateTime.Trim();

                    // Unlike the prefix and the date-time text, the postfix is not trimmed here.
                    // GetCsvFileFullPath trims its end when it builds the name.
                    Item.CsvFilePostfix =
                        (string)Row[FieldName.CsvFilePostfix.ToString()];

                    // Only exactly "ByClock" selects clock time. Any other stored text gives
                    // ByLastRecord.
                    if (string.Compare((string)Row[FieldName.CsvFileNameDateTimeSource.ToString()],
                            FileNameDateTimeType.ByClock.ToString()) == 0)
                    {
                        Item.CsvFileNameDateTimeSource =
                            FileNameDateTimeType.ByClock;
                    }
                    else
                    {
                        Item.CsvFileNameDateTimeSource =
                            FileNameDateTimeType.ByLastRecord;
                    }

                    string TableType =
                        (string)Row[FieldName.TableType.ToString()];
                    // Table type is compared ignoring case, unlike the other enum fields. Only
                    // DailyAvg and HourlyAvg are recognised; every other value, including any
                    // other DataTableType name, becomes AuxAvg.
                    if (string.Compare(TableType, DataTableType.DailyAvg.ToString(), true) == 0)
                    {
                        Item.TableType = DataTableType.DailyAvg;
                    }
                    else if (string.Compare(TableType, DataTableType.HourlyAvg.ToString(), true) == 0)
                    {
                        Item.TableType = DataTableType.HourlyAvg;
                    }
                    else
                    {
                        Item.TableType = DataTableType.AuxAvg;
                    }

                    // Only exactly "LastRecordOnly" is recognised. Anything else becomes
                    // SinceLastExport.
                    if (string.Compare((string)
                        Row[FieldName.CsvRecordExportRange.ToString()],
                        CsvRecordExportRangeType.LastRecordOnly.ToString()) == 0)
                    {
                        Item.CsvRecordExportRange = CsvRecordExportRangeType.LastRecordOnly;
                    }
                    else
                    {
                        Item.CsvRecordExportRange = CsvRecordExportRangeType.SinceLastExport;
                    }

                    // Only "Create" is recognised. A saved Truncate, OpenOrCreate or any other
                    // FileMode name reads back as Append.
                    if (string.Compare((string)Row[FieldName.CsvFileOpenState.ToString()],
                        FileMode.Create.ToString()) == 0)
                    {
                        Item.CsvFileOpenState = FileMode.Create;
                    }
                    else
                    {
                        Item.CsvFileOpenState = FileMode.Append;
                    }

                    // Rows saved by UpdateRecord never hold a value earlier than
                    // FirstRecordDateTime.
                    Item.LastRecordDateTime =
                        (DateTime)Row[FieldName.LastRecordDateTime.ToString()];

                    Item.DataSeparator =
                        (string)Row[FieldName.DataSeparator.ToString()];

                    Item.DecimalPoint =
                        (string)Row[FieldName.DecimalPoint.ToString()];

                    Item.DataDateFormat =
                        (string)Row[FieldName.DataDateFormat.ToString()];

                    Item.DataDateTimeWithSeparator =
                        (bool)Row[FieldName.DataDateTimeWithSeparator.ToString()];

                    Item.DataTimeFormat =
                        (string)Row[FieldName.DataTimeFormat.ToString()];

                    Item.ShowChannelName =
                        (bool)Row[FieldName.ShowChannelName.ToString()];

                    // This column is converted with ToString rather than cast, so DBNull becomes
                    // an empty string and then an empty array. Empty pieces, such as the trailing
                    // comma UpdateRecord writes, are dropped; for example, "SO2,NO2," gives two
                    // names.
                    Item.ChannelNameList =
                        Row[FieldName.ChannelNameList.ToString()].ToString().Split(new char[] { ',' },
                            StringSplitOptions.RemoveEmptyEntries);


                    #endregion

                    #region [僅供AirNow資料匯出]

                    Item.AirNowOutPut =
                        (bool)Row[FieldName.AirNowOutPut.ToString()];

                    // The AirNow file-name format has no column and is always reset to the class
                    // constant.
                    Item.AirNowFileNameDateTimeFormat = ExportTemplateDataControl.FormatAirNowFileNameDateTime;

                    Item.AirNowFileNameCountryCode =
                        (string)Row[FieldName.AirNowFileCountryCode.ToString()];
                    Item.AirNowFileNameCountryCode = Item.AirNowFileNameCountryCode.Trim();

                    Item.AirNowFileNameAgencyCode =
                        (string)Row[FieldName.AirNowFileAgencyCode.ToString()];
                    Item.AirNowFileNameAgencyCode = Item.AirNowFileNameAgencyCode.Trim();

                    Item.AirNowExportAllFieldsInManualMode =
                        (bool)Row[FieldName.AirNowExportAllFieldsInManualMode.ToString()];

                    Item.AirNowExportAllFieldsInAutoMode =
                        (bool)Row[FieldName.AirNowExportAllFieldsInAutoMode.ToString()];

                    Item.AirNowSite =
                        (string)Row[FieldName.AirNowSite.ToString()];
                    Item.AirNowSite = Item.AirNowSite.Trim();

                    Item.AirNowGISdatum =
                        (string)Row[FieldName.AirNowGISdatum.ToString()];
                    Item.AirNowGISdatum = Item.AirNowGISdatum.Trim();

                    Item.AirNowTimeZoneOffset =
                        (string)Row[FieldName.AirNowTimeZoneOffset.ToString()];
                    Item.AirNowTimeZoneOffset = Item.AirNowTimeZoneOffset.Trim();

                    // These casts rely on the Float columns holding doubles. A DBNull left in the
                    // row throws, and the load returns null.
                    Item.AirNowLatitude =
                        (double)Row[FieldName.AirNowLatitude.ToString()];

                    Item.AirNowLongitude =
                        (double)Row[FieldName.AirNowLongitude.ToString()];

                    Item.AirNowElevation =
                        (double)Row[FieldName.AirNowElevation.ToString()];


                    #endregion                    
                }
                catch (Exception ex)
                {
                    // Any failed cast is shown and the partly filled object is discarded. Callers
                    // therefore get either a fully loaded template or null, and null also comes
                    // back when the name is not in the table.
                    AccessoryLibrary.ShowException(ex);
                    Item = null;
                }
            }

            return Item;
        }

        /// <summary>
        /// 更新資料庫表格
        /// </summary>
        /// <param name="RecordCtrl">紀錄結構</param>
        /// <returns>異動過的欄位數</returns>
        public int UpdateRecord(ExportTemplateDataControl RecordCtrl)
        {

            try
            {
                DataRow Row = Table.Rows.Find(RecordCtrl.TemplateName);

                bool NewRow = false;
                // An existing row with this name is changed in place. Otherwise a detached new row
                // is filled and added to the table only at the end.
                if (Row == null)
                {
                    NewRow = true;
                    Row = Table.NewRow();
                }

                Row[FieldName.TemplateName.ToString()] = RecordCtrl.TemplateName;

                // A default DateTime (year 1) falls below FirstRecordDateTime and is raised to it,
                // which keeps the value inside SQL Server datetime's range. The caller's object is
                // changed as well.
                if (RecordCtrl.LastRecordDateTime < FirstRecordDateTime)
                {
                    RecordCtrl.LastRecordDateTime = FirstRecordDateTime;
                }
                Row[FieldName.LastRecordDateTime.ToString()] = RecordCtrl.LastRecordDateTime;

                Row[FieldName.FolderName.ToString()] = RecordCtrl.FolderName;

                #region [FTP資訊]

                Row[FieldName.SendFileToFTP.ToString()] = RecordCtrl.SendFileToFTP;
                Row[FieldName.SendFileToSFTP.ToString()] = RecordCtrl.SendFileToSFTP;
                Row[FieldName.FtpAddr.ToString()] = RecordCtrl.FtpAddr;
                Row[FieldName.FtpPort.ToString()] = RecordCtrl.FtpPort;
                Row[FieldName.FtpFolder.ToString()] = RecordCtrl.FtpFolder;
                Row[FieldName.FtpAccountName.ToString()] = RecordCtrl.FtpAccountName;
                // The password is passed through Encrypt.ExecEncrypt with Seed before it is
                // stored. LoadRecord applies the same call when reading.
                Row[FieldName.FtpPassword.ToString()] = Encrypt.ExecEncrypt(RecordCtrl.FtpPassword, Seed);
                // Enum settings are stored by member name, matching the string comparisons in
                // LoadRecord.
                Row[FieldName.FtpConnectOption.ToString()] = RecordCtrl.FtpConnectOption.ToString();

                #endregion

                #region [CSV輸出資訊]

                Row[FieldName.TableType.ToString()] = RecordCtrl.TableType.ToString();
                Row[FieldName.CsvOutPut.ToString()] = RecordCtrl.CsvOutPut;
                Row[FieldName.CsvFilePrefix.ToString()] = RecordCtrl.CsvFilePrefix;
                Row[FieldName.CsvFileDateTime.ToString()] = RecordCtrl.CsvFileDateTime;
                Row[FieldName.CsvFilePostfix.ToString()] = RecordCtrl.CsvFilePostfix;
                Row[FieldName.CsvFileNameDateTimeSource.ToString()] = RecordCtrl.CsvFileNameDateTimeSource.ToString();
                Row[FieldName.CsvFileOpenState.ToString()] = RecordCtrl.CsvFileOpenState.ToString();
                Row[FieldName.CsvRecordExportRange.ToString()] = RecordCtrl.CsvRecordExportRange.ToString();
                Row[FieldName.DataSeparator.ToString()] = RecordCtrl.DataSeparator;
                Row[FieldName.DecimalPoint.ToString()] = RecordCtrl.DecimalPoint;
                Row[FieldName.DataDateFormat.ToString()] = RecordCtrl.DataDateFormat;
                Row[FieldName.DataDateTimeWithSeparator.ToString()] = RecordCtrl.DataDateTimeWithSeparator;
                Row[FieldName.DataTimeFormat.ToString()] = RecordCtrl.DataTimeFormat;

                Row[FieldName.ShowChannelName.ToString()] = RecordCtrl.ShowChannelName;

                // Names are trimmed, blanks are skipped and each name gets a trailing comma. For
                // example, ["SO2", " NO2 ", ""] becomes "SO2,NO2,". A name that contains a comma
                // would come back as several names.
                string ChannelList = string.Empty;
                for (int i = 0; i < RecordCtrl.ChannelCount; i++)
                {
                    string ChannelName = RecordCtrl.ChannelNameList[i].Trim();
                    if (string.IsNullOrEmpty(ChannelName) == false)
                    {
                        ChannelList += ChannelName + ",";
                    }
                }
                Row[FieldName.ChannelNameList.ToString()] = ChannelList;

                #endregion                

                #region [AirNow相關]

                Row[FieldName.AirNowOutPut.ToString()] = RecordCtrl.AirNowOutPut;
                Row[FieldName.AirNowFileCountryCode.ToString()] = RecordCtrl.AirNowFileNameCountryCode;
                Row[FieldName.AirNowFileAgencyCode.ToString()] = RecordCtrl.AirNowFileNameAgencyCode;
                Row[FieldName.AirNowExportAllFieldsInManualMode.ToString()] = RecordCtrl.AirNowExportAllFieldsInManualMode;
                Row[FieldName.AirNowExportAllFieldsInAutoMode.ToString()] = RecordCtrl.AirNowExportAllFieldsInAutoMode;
                Row[FieldName.AirNowSite.ToString()] = RecordCtrl.AirNowSite;
                Row[FieldName.AirNowGISdatum.ToString()] = RecordCtrl.AirNowGISdatum;
                Row[FieldName.AirNowTimeZoneOffset.ToString()] = RecordCtrl.AirNowTimeZoneOffset;
                Row[FieldName.AirNowLatitude.ToString()] = RecordCtrl.AirNowLatitude;
                Row[FieldName.AirNowLongitude.ToString()] = RecordCtrl.AirNowLongitude;
                Row[FieldName.AirNowElevation.ToString()] = RecordCtrl.AirNowElevation;

                #endregion

                CheckTextFieldLength(Row);

                if (NewRow)
                {
                    // A new row joins the table only after it is filled, so a failure above leaves
                    // no half-filled new row in the table.
                    Table.Rows.Add(Row);
                }
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
            }

            // UpdateTable runs even after a caught exception. Changes already made to an existing
            // row are still written, and its result is returned.
            return UpdateTable();
        }

        /// <summary>
        /// 填入樣板名稱清單
        /// </summary>
        /// <param name="ListToFill">清單控制項</param>
        public string FillTemplateNameList(object ListToFill)
        {
            // Returns the first non-empty template name in table row order. It returns empty when
            // there is none or when the target type is not supported.
            string FirstTemplateName = string.Empty;

            // Accepts a ListBox, a ComboBox or either one's item collection, and clears it first.
            // Any other object, including null, returns empty and changes nothing.
            if (ListToFill is ListBox)
            {
                (ListToFill as ListBox).Items.Clear();
            }
            else if (ListToFill is ListBox.ObjectCollection)
            {
                (ListToFill as ListBox.ObjectCollection).Clear();
            }
            else if (ListToFill is ComboBox)
            {
                (ListToFill as ComboBox).Items.Clear();
            }
            else if (ListToFill is ComboBox.ObjectCollection)
            {
                (ListToFill as ComboBox.ObjectCollection).Clear();
            }
            else
            {
                return FirstTemplateName;
            }

            try
            {
                // Names are added in table row order, and empty names are skipped.
                for (int i = 0; i < Table.Rows.Count; i++)
                {
                    string TemplateName = Table.Rows[i][FieldName.TemplateName.ToString()].ToString();
                    if (string.IsNullOrEmpty(TemplateName))
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(FirstTemplateName))
                    {
                        FirstTemplateName = TemplateName;
                    }

                    if (ListToFill is ListBox)
                    {
                        (ListToFill as ListBox).Items.Add(TemplateName);
                    }
                    else if (ListToFill is ComboBox)
                    {
                        (ListToFill as ComboBox).Items.Add(TemplateName);
                    }
                    else if (ListToFill is ListBox.ObjectCollection)
                    {
                        (ListToFill as ListBox.ObjectCollection).Add(TemplateName);
                    }
                    else if (ListToFill is ComboBox.ObjectCollection)
                    {
                        (ListToFill as ComboBox.ObjectCollection).Add(TemplateName);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops filling. Items already added stay, and the first name found
                // is still returned.
                AccessoryLibrary.ShowException(ex);
            }

            return FirstTemplateName;
        }

        #endregion       
    }
}
