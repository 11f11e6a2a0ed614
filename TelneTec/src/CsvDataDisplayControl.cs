/*
 * Shows one CSV file as a read-only grid and a line chart, optionally with a second "event" CSV
 * whose selected row limits the data grid to a time window. Both LoadCsv overloads fill grids
 * through LoadToDataGridView, which finds a header line, builds typed columns and then parses each
 * row into DateTime, double or string cells; SetChartItems then adds a toolbar button for each
 * numeric column and plots the first one. Button clicks and data-column header clicks go through
 * ProcessChartList, which keeps the chart selection as a header fore color and hands the chosen
 * columns to PlotChart. IsLoading is shared by the loader and the event-grid selection handler so
 * that events raised while rows are rebuilt are ignored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibraryBase;

namespace TelneTec
{
    [ToolboxItem(false)]
    public partial class CsvDataDisplayControl : UserControl, InterfaceGlobalizeText
    {

        /// <summary>
        /// Files of at least this many bytes (1 MiB) are loaded with the grid hidden and a busy
        /// message shown; a 2,000,000-byte file takes that path, a 500,000-byte one does not.
        /// </summary>
        const Int64 LengthThreshold = 1048576;
        #region Variables
        /// <summary>
        /// Default English text for the busy message; GlobalizeText may replace it.
        /// </summary>
        private string StrProcessingCsvFiles = "Processing CSV Files";
        private List<DataGridViewColumn> ItemList = new List<DataGridViewColumn>();
        private bool _MultipleChart = false;
        /// <summary>
        /// True for the whole of LoadToDataGridView and reset in its finally block; the event-grid
        /// selection handler returns early while it is set.
        /// </summary>
        private bool IsLoading = false;
        /// <summary>
        /// Used as the BorderWidth of every chart series.
        /// </summary>
        const int LinePenWidth = 2;
        #endregion
        #region Constructors
        public CsvDataDisplayControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Enum
        /// <summary>
        /// The names of these values are stored in each column's DataPropertyName to mark its role:
        /// Time for parsed date columns, DataCount for the row-counter column added when a file has
        /// no time header, Data for value columns. PlotChart and ProcessChartList compare against
        /// these strings.
        /// </summary>
        private enum FieldID { Time, DataCount, Data }
        #endregion

        #region Functions
        /// <summary>
        /// Each lookup passes the current text as the fallback, so an absent resource key leaves
        /// the text unchanged.
        /// </summary>
        public void GlobalizeText()
        {
            StrProcessingCsvFiles = UtilityFunc.GetResourceString("PRCSVF", StrProcessingCsvFiles);
            TabPageTable.Text = UtilityFunc.GetResourceString("DATBL", TabPageTable.Text);
            TabPageChart.Text = UtilityFunc.GetResourceString("TCHRT", TabPageChart.Text);
        }

        /// <summary>
        /// Empties the chart, the toolbar buttons and both grids; the stored file names in the grid
        /// Tags are left as they were.
        /// </summary>
        public void Clear()
        {
            ChartCtrl.ClearChart(true);
            ChartCtrl.Chart.Titles[0].Text = string.Empty;
            ToolStripCtrl.Items.Clear();

            // A later two-file load attaches the handler again.
            DataGridViewEventCtrl.SelectionChanged -= DataGridViewEventCtrl_SelectionChanged;
            DataGridViewEventCtrl.Rows.Clear();
            DataGridViewEventCtrl.Columns.Clear();
            DataGridViewDataCtrl.Rows.Clear();
            DataGridViewDataCtrl.Columns.Clear();
        }

        /// <summary>
        /// The file names are kept in the grid Tags so the selection handler can later reload the
        /// data file with a time filter. The handler is removed before the event file loads and
        /// added only after ClearSelection, so neither the load nor the cleared selection starts a
        /// filtered reload. Removing it first also keeps repeated calls from subscribing it twice.
        /// </summary>
        public void LoadCsv(string EventFileName, string DataFileName)
        {
            DataGridViewEventCtrl.Tag = EventFileName;
            DataGridViewDataCtrl.Tag = DataFileName;

            GroupBoxEvent.Visible = true;
            SplitterDataGridView.Visible = true;
            // Docked controls are laid out in reverse z-order, so the splitter is brought forward
            // here and GroupBoxData, docked Fill, is brought to the very front later so it docks
            // last and takes the space left over.
            SplitterDataGridView.BringToFront();

            DataGridViewEventCtrl.SelectionChanged -= DataGridViewEventCtrl_SelectionChanged;
            LoadToDataGridView(EventFileName, DataGridViewEventCtrl, false, DateTime.MinValue, DateTime.MaxValue);
            DataGridViewEventCtrl.ClearSelection();
            DataGridViewEventCtrl.SelectionChanged += DataGridViewEventCtrl_SelectionChanged;
            // Width only matters when the event box is docked to a side. It grows by the total
            // column width minus the current grid width plus 4: columns of 150 and 150 in a
            // 276-wide grid add 28.
            if ((GroupBoxEvent.Dock == DockStyle.Left)
                || (GroupBoxEvent.Dock == DockStyle.Right))
            {
                int W = 0;
                foreach (DataGridViewColumn DGVC in DataGridViewEventCtrl.Columns)
                {
                    W += DGVC.Width;
                }
                GroupBoxEvent.Width += W - DataGridViewEventCtrl.Width + 4;
            }
            GroupBoxData.BringToFront();
            // The data grid is loaded with HideSelected true, so selected cells look the same as
            // unselected ones there.
            LoadToDataGridView(DataFileName, DataGridViewDataCtrl, true, DateTime.MinValue, DateTime.MaxValue);

            SetChartItems(DataGridViewDataCtrl);
        }

        /// <summary>
        /// Single-file mode: the event panel is hidden and the selection handler detached so the
        /// empty event grid never drives a reload.
        /// </summary>
        public void LoadCsv(string DataFileName)
        {
            DataGridViewEventCtrl.Tag = null;
            DataGridViewDataCtrl.Tag = DataFileName;

            DataGridViewEventCtrl.Columns.Clear();

            GroupBoxEvent.Visible = false;
            SplitterDataGridView.Visible = false;

            DataGridViewEventCtrl.SelectionChanged -= DataGridViewEventCtrl_SelectionChanged;
            GroupBoxData.BringToFront();
            GroupBoxData.Text = string.Empty;
            LoadToDataGridView(DataFileName, DataGridViewDataCtrl, true, DateTime.MinValue, DateTime.MaxValue);

            SetChartItems(DataGridViewDataCtrl);
        }

        /// <summary>
        /// With no row selected (for example after Clear Select) the whole data file is reloaded.
        /// Otherwise the first two cells of the first selected row are taken as start and end; they
        /// hold DateTime values only when the event file had two recognised time columns, and in
        /// any other case nothing is reloaded.
        /// </summary>
        private void DataGridViewEventCtrl_SelectionChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            string FileName = (string)DataGridViewDataCtrl.Tag;
            if (DataGridViewEventCtrl.SelectedRows.Count == 0)
            {
                LoadToDataGridView(FileName, DataGridViewDataCtrl, true, DateTime.MinValue, DateTime.MaxValue);
                SetChartItems(DataGridViewDataCtrl);
                return;
            }
            object Date1 = DataGridViewEventCtrl.SelectedRows[0].Cells[0].Value;
            object Date2 = DataGridViewEventCtrl.SelectedRows[0].Cells[1].Value;
            if ((Date1 is DateTime) && (Date2 is DateTime))
            {
                DateTime StartTime = (DateTime)Date1;
                DateTime EndTime = (DateTime)Date2;
                LoadToDataGridView(FileName, DataGridViewDataCtrl, true, StartTime, EndTime);
                SetChartItems(DataGridViewDataCtrl);
            }
        }

        /// <summary>
        /// Clearing raises SelectionChanged with no selected rows, which reloads the unfiltered
        /// data.
        /// </summary>
        private void ButtonClearSelect_Click(object sender, EventArgs e)
        {
            DataGridViewEventCtrl.ClearSelection();
        }

        /// <summary>
        /// Works in two passes over one reader: first it scans lines until a header is accepted and
        /// builds the columns, then it reads the remaining lines as rows. A missing file leaves the
        /// grid with no rows or columns. StartTime and EndTime bound the rows by the first field
        /// only when that field is a time column.
        /// </summary>
        private void LoadToDataGridView(string FileName, DataGridView DataGridCtrl, bool HideSelected, DateTime StartTime, DateTime EndTime)
        {
            StreamReader SR = null;
            DataGridCtrl.Rows.Clear();
            DataGridCtrl.Columns.Clear();

            if (!File.Exists(FileName))
            {
                return;
            }
            try
            {
                IsLoading = true;
                SR = new StreamReader(FileName, Encoding.UTF8);
                // Auto-sizing is switched off while rows are added and set back to AllCells once
                // the fill is done.
                DataGridCtrl.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                DataGridCtrl.Visible = (SR.BaseStream.Length < LengthThreshold);
                if (DataGridCtrl.Visible == false)
                {
                    ShortMessageWithBusyBar.Show(StrProcessingCsvFiles);
                }
                bool TimeColumnIncluded = false;
                List<bool> IsDateTimeCol = new List<bool>();
                while (!SR.EndOfStream)
                {
                    string Str = SR.ReadLine().Trim();

                    // Lines containing "=~" are never taken as the header.
                    if (Str.IndexOf("=~") >= 0)
                        continue;

                    // When a NUL character is present, CtrlString.NULL occurrences are removed
                    // before the line is split.
                    if (Str.IndexOf('\0') >= 0)
                        Str = Str.Replace(CtrlString.NULL, string.Empty);
                    // Empty fields are dropped only while looking for the header; data rows are
                    // split without that option so their fields stay aligned with the columns.
                    string[] Strs = Str.Split(UtilityFunc.SplitterCSV, StringSplitOptions.RemoveEmptyEntries);
                    if (Strs.Length > 0)
                    {
                        // Rebuilt for each candidate header line with one entry per field; only
                        // the first and second entries can ever become true.
                        IsDateTimeCol.Clear();
                        for (int i = 0; i < Strs.Length; ++i)
                        {
                            IsDateTimeCol.Add(false);
                        }
                        int k = 0;

                        // The first field is a time column if it contains the Time, Start or Begin
                        // names of IdCsvTitle, ignoring case. For the header "Start Time,End
                        // Time,Temp (C)", fields 0 and 1 become Time columns and field 2 becomes a
                        // Data column headed "Temp" and "(C)" on two lines.
                        IsDateTimeCol[k] = (Strs[k].IndexOf(IdCsvTitle.Time.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                         || (Strs[k].IndexOf(IdCsvTitle.Start.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                          || (Strs[k].IndexOf(IdCsvTitle.Begin.ToString(), StringComparison.OrdinalIgnoreCase) >= 0);

                        if (IsDateTimeCol[k])
                        {
                            TimeColumnIncluded = true;
                            AddColumn(DataGridCtrl, FieldID.Data.ToString() + k.ToString(), FieldID.Time.ToString(),
                                Strs[k], 150, DataGridViewAutoSizeColumnMode.None, HideSelected);
                            ++k;

                            if (k >= Strs.Length)
                                break;

                            // The second field is checked against Time, Stop and End; if it does
                            // not match, it and every later field become Data columns.
                            IsDateTimeCol[k] =
                                (Strs[k].IndexOf(IdCsvTitle.Time.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                                || (Strs[k].IndexOf(IdCsvTitle.Stop.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                                || (Strs[k].IndexOf(IdCsvTitle.End.ToString(), StringComparison.OrdinalIgnoreCase) >= 0);

                            if (IsDateTimeCol[k])
                            {
                                AddColumn(DataGridCtrl, FieldID.Data.ToString() + k.ToString(), FieldID.Time.ToString(),
                                    Strs[k], 150, DataGridViewAutoSizeColumnMode.None, HideSelected);
                                ++k;
                            }
                            while(k < Strs.Length)
                            {
                                AddColumn(DataGridCtrl, FieldID.Data.ToString() + k.ToString(), FieldID.Data.ToString(),
                                    Strs[k].Replace(" (", "\n("), 80, DataGridViewAutoSizeColumnMode.None, HideSelected);
                                ++k;
                            }
                        }

                        // With no time header, a first field that is not a number marks the line
                        // as the header and a DataCount column is put in front of all fields. A
                        // line whose first field parses as a number is passed over and the scan
                        // moves on to the next line.
                        if (!TimeColumnIncluded)
                        {
                            double D = 0;
                            if (!double.TryParse(Strs[0], out D))
                            {
                                TimeColumnIncluded = true;
                                AddColumn(DataGridCtrl, FieldID.DataCount.ToString(), FieldID.DataCount.ToString(),
                                    FieldID.DataCount.ToString(), 150, DataGridViewAutoSizeColumnMode.None, HideSelected);
                                for (int i = 0; i < Strs.Length; ++i)
                                {
                                    AddColumn(DataGridCtrl, FieldID.Data.ToString() + i.ToString(), FieldID.Data.ToString(), Strs[i].Replace(" (", "\n("), 80, DataGridViewAutoSizeColumnMode.None, HideSelected);
                                }
                            }
                        }
                        // Only the first accepted header is used; the row pass carries on from the
                        // next line.
                        if (TimeColumnIncluded)
                            break;
                    }
                }

                // If no header was found, the grid keeps no columns and no rows.
                if (TimeColumnIncluded)
                {
                    int cnt = 0;
                    int Cnt2 = 0;
                    while (!SR.EndOfStream)
                    {
                        string Str = SR.ReadLine();
                        if (Str.IndexOf('\0') >= 0)
                            Str = Str.Replace(CtrlString.NULL, string.Empty);
                        string[] Strs = Str.Split(UtilityFunc.SplitterCSV);
                        // Rows with fewer fields than the header are skipped.
                        if (Strs != null && Strs.Length >= IsDateTimeCol.Count)
                        {
                            int i = 0;
                            DateTime DT = default(DateTime);
                            // In time mode a row is kept only if its first field parses and lies
                            // from StartTime to EndTime inclusive; the default MinValue and
                            // MaxValue keep every parseable row.
                            if (IsDateTimeCol[i])
                            {
                                if ((!DateTime.TryParse(Strs[i], out DT)) || (DT > EndTime))
                                    continue;
                                if (DT < StartTime)
                                    continue;
                            }
                            else
                            {
                                // In count mode the counter goes up only for rows that are added,
                                // so they are numbered 1, 2, 3 and so on.
                                Cnt2 += 1;
                            }
                            int k = DataGridCtrl.Rows.Add();
                            int j = 0;
                            // In time mode field 0 fills column 0. In count mode the counter fills
                            // column 0, i stays 0, and field 0 goes to column 1, so every field is
                            // shifted one column right.
                            if (IsDateTimeCol[i])
                            {
                                DataGridCtrl[j, k].Value = DT;
                                ++i;
                                ++j;
                            }
                            else
                            {
                                DataGridCtrl[j, k].Value = Cnt2;
                                ++j;
                            }
                            // Copying stops when either the fields or the columns run out, so
                            // extra fields are dropped. The cell type matters later: SetChartItems
                            // charts only columns whose first cell holds a double.
                            while (i < Strs.Length && j < DataGridCtrl.ColumnCount)
                            {
                                double dbl = 0;
                                if (IsDateTimeCol[i] && DateTime.TryParse(Strs[i], out DT))
                                {
                                    DataGridCtrl[j, k].Value = DT;
                                }
                                else if (double.TryParse(Strs[i], out dbl))
                                {
                                    DataGridCtrl[j, k].Value = dbl;
                                }
                                else
                                {
                                    DataGridCtrl[j, k].Value = Strs[i];
                                }
                                ++i;
                                ++j;
                            }
                            // The counter passes 500 on the 501st row added, so DoEvents runs once
                            // every 501 rows to keep the window and busy bar painting. Events
                            // delivered here are why IsLoading guards the selection handler.
                            cnt++;
                            if (cnt > 500)
                            {
                                cnt = 0;
                                Application.DoEvents();
                            }
                        }
                    }

                }
                DataGridCtrl.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                foreach (DataGridViewColumn DGVC in DataGridCtrl.Columns)
                {
                    DGVC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
            catch (Exception Ept)
            {
                // Any failure is reported through ReportMQTT. Rows added before the failure stay
                // in the grid, and the finally block still clears IsLoading and shows the grid.
                ReportMQTT.ShowExceptionAndPostMqtt(Ept);
            }
            finally
            {
                IsLoading = false;
                ShortMessageWithBusyBar.Close();
                DataGridCtrl.Visible = true;
                if (SR != null)
                    SR.Close();
            }
        }

        /// <summary>
        /// A column qualifies for charting when its header has none of Location, Status or Stat and
        /// its row-0 cell holds a double, which leaves out Time columns (DateTime) and the
        /// DataCount column (int). Each qualifying column gets a toolbar button and a separator.
        /// The column's Tag and the button's Tag point at each other, which links header clicks and
        /// button clicks. The first qualifying column is plotted.
        /// </summary>
        public void SetChartItems(DataGridView DataGridCtrl)
        {
            ChartCtrl.ClearChart(true);
            ChartCtrl.Chart.Titles[0].Text = string.Empty;
            ToolStripCtrl.Items.Clear();

            if (DataGridCtrl.Columns.Count > 0 && DataGridCtrl.Rows.Count > 0)
            {
                int index = -1;
                for (int i = 0; i < DataGridCtrl.Columns.Count; ++i)
                {
                    if (DataGridCtrl.Columns[i].HeaderText.IndexOf("Location", StringComparison.OrdinalIgnoreCase) < 0
                        && DataGridCtrl.Columns[i].HeaderText.IndexOf("Status", StringComparison.OrdinalIgnoreCase) < 0
                         && DataGridCtrl.Columns[i].HeaderText.IndexOf("Stat", StringComparison.OrdinalIgnoreCase) < 0
                            && (DataGridCtrl[i, 0].Value is double))
                    {
                        ToolStripButton TSB = new ToolStripButton(DataGridCtrl.Columns[i].HeaderText);
                        TSB.Tag = DataGridCtrl.Columns[i];
                        TSB.Click += new EventHandler(Item_Click);
                        ToolStripCtrl.Items.Add(TSB);
                        ToolStripSeparator TSS = new ToolStripSeparator();
                        ToolStripCtrl.Items.Add(TSS);
                        if (index < 0)
                        {
                            index = i;
                        }
                        DataGridCtrl.Columns[i].Tag = TSB;
                    }
                }
                if (index >= 0)
                {
                    ProcessChartList(DataGridCtrl, DataGridCtrl.Columns[index]);
                }
            }
        }

        /// <summary>
        /// When true, each click adds a column to a combined chart or takes it out. Setting false
        /// replots the first entry of ItemList if it has any.
        /// </summary>
        public bool MultipleChart
        {
            get { return _MultipleChart; }
            set
            {
                _MultipleChart = value;
                if (!value)
                {
                    if (ItemList.Count > 0)
                        ProcessChartList(DataGridViewDataCtrl, ItemList[0]);
                }
            }
        }

        /// <summary>
        /// The column comes from the button's Tag set in SetChartItems; any exception is swallowed.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton TSB = sender as ToolStripButton;
                if (TSB.Tag is DataGridViewColumn)
                {
                    DataGridViewColumn Column = TSB.Tag as DataGridViewColumn;
                    ProcessChartList(Column.DataGridView, Column);
                }
            }
            catch { }
        }

        /// <summary>
        /// Only columns given a button by SetChartItems react to a header click.
        /// </summary>
        private void DataGridViewDataCtrl_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridView DataGridCtrl = sender as DataGridView;
                if (DataGridCtrl.Columns[e.ColumnIndex].Tag is ToolStripButton)
                {
                    ProcessChartList(DataGridCtrl, DataGridViewDataCtrl.Columns[e.ColumnIndex]);
                }

            }
            catch { }
        }

        /// <summary>
        /// Adds a read-only, unsortable column and returns its index. Width is also used as
        /// FillWeight. With HideSelected the selection colors are set equal to the normal window
        /// colors, so selected cells look unselected.
        /// </summary>
        protected int AddColumn(DataGridView DataGridCtrl, string Name, string DataPropertyName, string Text,
            int Width, DataGridViewAutoSizeColumnMode Mode, bool HideSelected)
        {
            int Ind = DataGridCtrl.Columns.Add(Name, Text);
            DataGridCtrl.Columns[Ind].Width = Width;
            DataGridCtrl.Columns[Ind].FillWeight = Width;
            DataGridCtrl.Columns[Ind].AutoSizeMode = Mode;
            DataGridCtrl.Columns[Ind].DataPropertyName = DataPropertyName;
            DataGridCtrl.Columns[Ind].SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridCtrl.Columns[Ind].ReadOnly = true;
            DataGridCtrl.Columns[Ind].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (HideSelected)
            {
                DataGridCtrl.Columns[Ind].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DataGridCtrl.Columns[Ind].DefaultCellStyle.ForeColor = SystemColors.WindowText;
                DataGridCtrl.Columns[Ind].DefaultCellStyle.BackColor = SystemColors.Window;
                DataGridCtrl.Columns[Ind].DefaultCellStyle.SelectionForeColor = SystemColors.WindowText;
                DataGridCtrl.Columns[Ind].DefaultCellStyle.SelectionBackColor = SystemColors.Window;
            }

            return Ind;
        }

        /// <summary>
        /// Errors, such as a column name that is not present, are reported through ReportMQTT
        /// rather than thrown; SetFrozen and SetVisible below work the same way.
        /// </summary>
        private void SetFormat(DataGridView DataGridCtrl, string ColName, string Format)
        {
            try
            {
                DataGridCtrl.Columns[ColName].DefaultCellStyle.Format = Format;
            }
            catch (Exception Ept)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Ept);
            }
        }

        private void SetFrozen(DataGridView DataGridCtrl, string ColName, bool Frozen)
        {
            try
            {
                DataGridCtrl.Columns[ColName].Frozen = Frozen;
            }
            catch (Exception Ept)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Ept);
            }
        }

        private void SetVisible(DataGridView DataGridCtrl, string ColName, bool Visible)
        {
            try
            {
                DataGridCtrl.Columns[ColName].Visible = Visible;
            }
            catch (Exception Ept)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Ept);
            }
        }

        /// <summary>
        /// The x values come from the first column marked Time (DateTime axis) or DataCount (Int32
        /// axis). If neither is found, the chart is left unchanged. Only visible rows are plotted.
        /// A point that fails to add is reported and the rest still plot. The legend shows only
        /// with two or more series, and a single series puts its header in the title with line
        /// breaks turned into spaces.
        /// </summary>
        private void PlotChart(DataGridView DataGridCtrl, List<DataGridViewColumn> ItemList)
        {
            if (ItemList.Count == 0)
            {
                ChartCtrl.ClearChart(true);
                ChartCtrl.Chart.Titles[0].Text = string.Empty;
                return;
            }
            bool DateMode = false;
            int TimeCol = -1;
            for (int i = 0; i < DataGridCtrl.Columns.Count; ++i)
            {
                if (DataGridCtrl.Columns[i].DataPropertyName == FieldID.Time.ToString())
                {
                    TimeCol = i;
                    DateMode = true;
                    break;
                }
                else if (DataGridCtrl.Columns[i].DataPropertyName == FieldID.DataCount.ToString())
                {
                    TimeCol = i;
                    DateMode = false;
                    break;
                }
            }
            if (TimeCol >= 0)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    ChartCtrl.ClearChart(DateMode);
                    foreach (DataGridViewColumn DGVC in ItemList)
                    {

                        Series S = new Series();
                        S.Name = DGVC.HeaderText;
                        S.ChartType = SeriesChartType.Line;
                        S.BorderWidth = LinePenWidth;
                        S.IsVisibleInLegend = ItemList.Count > 1;
                        if (DateMode)
                        {
                            S.XValueType = ChartValueType.DateTime;
                        }
                        else
                        {
                            S.XValueType = ChartValueType.Int32;
                        }
                        S.YValueType = ChartValueType.Double;
                        int YCol = DGVC.Index;
                        for (int row = 0; row < DataGridCtrl.Rows.Count; ++row)
                        {
                            if (DataGridCtrl.Rows[row].Visible)
                            {
                                try
                                {
                                    S.Points.AddXY(DataGridCtrl.Rows[row].Cells[TimeCol].Value, DataGridCtrl.Rows[row].Cells[YCol].Value);
                                }
                                catch(Exception Ex)
                                {
                                    ReportMQTT.ShowExceptionAndPostMqtt(Ex);
                                }
                            }
                        }
                        ChartCtrl.Chart.Series.Add(S);
                    }
                    if (ItemList.Count == 1)
                    {
                        ChartCtrl.Chart.Titles[0].Text = ItemList[0].HeaderText.Replace('\n', ' ');
                    }
                    else
                    {
                        ChartCtrl.Chart.Titles[0].Text = string.Empty;
                    }
                }
                catch (Exception Ept)
                {
                    ReportMQTT.ShowExceptionAndPostMqtt(Ept);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// A column counts as selected for the chart exactly when its header fore color equals
        /// SelectedColor; no other record of the selection is kept.
        /// </summary>
        private bool IsColumnFocused(DataGridViewColumn Column)
        {
            bool Yes = false;
            try
            {
                Yes = (Column.HeaderCell.Style.ForeColor == SelectedColor);
            }
            catch (Exception Ept)
            {
                Yes = false;
                ReportMQTT.ShowExceptionAndPostMqtt(Ept);
            }
            return Yes;
        }

        /// <summary>
        /// Marks both the header and its linked toolbar button, so the two always show the same
        /// state.
        /// </summary>
        private void SetColumnFocus(DataGridViewColumn Column)
        {
            try
            {
                Column.HeaderCell.Style.ForeColor = SelectedColor;
                Column.HeaderCell.Style.SelectionForeColor = SelectedColor;
                if (Column.Tag is ToolStripButton)
                {
                    (Column.Tag as ToolStripButton).ForeColor = SelectedColor;
                }
            }
            catch (Exception Ept)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Ept);
            }
        }

        /// <summary>
        /// Undoes SetColumnFocus on both the header and its button.
        /// </summary>
        private void ResetColumnFocus(DataGridViewColumn Column)
        {
            try
            {
                Column.HeaderCell.Style.ForeColor = SystemColors.WindowText;
                Column.HeaderCell.Style.SelectionForeColor = SystemColors.WindowText;

                if (Column.Tag is ToolStripButton)
                {
                    (Column.Tag as ToolStripButton).ForeColor = SystemColors.WindowText;
                }
            }
            catch (Exception Ept)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Ept);
            }
        }

        /// <summary>
        /// Compared by IsColumnFocused. Changing it while columns are marked would make those
        /// columns read as unmarked.
        /// </summary>
        private Color SelectedColor = Color.Blue;

        /// <summary>
        /// Always works on the data grid field, whatever grid ProcessChartList was given.
        /// </summary>
        private void ResetAllColumnFocus()
        {
            for (int i = 0; i < DataGridViewDataCtrl.Columns.Count; ++i)
            {
                ResetColumnFocus(DataGridViewDataCtrl.Columns[i]);
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the column loop below reads the grid
        /// passed in, while ResetAllColumnFocus reads the field.
        /// </summary>
        private void ProcessChartList(DataGridView DataGridViewDataCtrl, DataGridViewColumn Column)
        {
            List<DataGridViewColumn> MyList = new List<DataGridViewColumn>();

            // A Time or DataCount column clears every mark and empties the chart instead of
            // plotting.
            if (Column.DataPropertyName != FieldID.Data.ToString())
            {
                ResetAllColumnFocus();
                ChartCtrl.ClearChart(true);
                ChartCtrl.Chart.Titles[0].Text = string.Empty;
                return;
            }

            // Multiple mode toggles the clicked column, then gathers every marked column in grid
            // order. For example, clicking columns 3 then 2 plots 2 before 3.
            if (MultipleChart)
            {
                if (IsColumnFocused(Column))
                {
                    ResetColumnFocus(Column);
                }
                else
                {
                    SetColumnFocus(Column);
                }

                foreach (DataGridViewColumn DGVC in DataGridViewDataCtrl.Columns)
                {
                    if (IsColumnFocused(DGVC))
                    {
                        MyList.Add(DGVC);
                    }
                }
            }
            else
            {
                // Single mode clears all marks so only the clicked column is charted and shown as
                // selected.
                ResetAllColumnFocus();

                SetColumnFocus(Column);

                MyList.Add(Column);
            }

            PlotChart(DataGridViewDataCtrl, MyList);
        }

        #endregion
    }
}
