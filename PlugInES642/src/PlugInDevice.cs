/*
 * Provides the ES-642 settings and monitor panel on top of PlugInBase0020Device, and attaches a
 * TerminalThread to it as the job runner. When a GetConfig job completes, it hands back a
 * MetRecDataSet. That set is kept in the channel grid's Tag, shown as one row per named channel,
 * and copied into the ID, SK, SS, AR, SPA and AV boxes. SetConfig copies the boxes back into that
 * same object and passes it to the base. Clicking a row loads that channel's units into the unit
 * list, and a unit choice updates both the row and the channel object. RefreshInterface results
 * rewrite the monitor text with a timestamp, channel values and a recording status line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;


namespace PlugInES642
    {
	/// <summary>
	/// Settings panel for one monitor model. Channel rows, unit choice and the parameter boxes are
	/// all filled from the data set returned by GetConfig and written back to it by SetConfig.
	/// ToolboxItem(false) keeps the control out of the designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class PlugInDevice : PlugInBase0020Device
        {
        #region "Format#"
		/// <summary>
		/// These values are cell indexes and must follow the column order given to Columns.AddRange
		/// in InitializeComponent. Reordering either one alone puts values under the wrong headers.
		/// </summary>
		private enum ChannelFieldLoc
			{
			FieldNumber = 0,
			FieldName = 1,
			MeasureType = 2,
			/// <summary>
			/// Unit is the only column changed after loading. The unit list writes the new unit
			/// here, and CellClick reads it back to preselect the matching entry.
			/// </summary>
			Unit = 3,
			Precision = 4,
			Math = 5,
			MaxValue = 6,
			MinValue = 7
			}

        /// <summary>
        /// These are minimum widths for the monitor text. PadRight never truncates, so a longer
        /// name or unit pushes its line out of alignment.
        /// </summary>
        private const int NameFieldLength = 10;
        /// <summary>
        /// With a width of 6, a 2-character unit gets 4 trailing spaces before the tab. A
        /// 6-character or longer unit gets none.
        /// </summary>
        private const int UnitFieldLength = 6;
        #endregion

        private IContainer components;
        private GroupBox GroupBoxChannel;
        /// <summary>
        /// The grid's Tag holds the loaded data set and each row's Tag holds its channel object.
        /// These tags are the panel's only link from the controls back to the data.
        /// </summary>
        private DataGridView DataGridViewChannel;
        private DataGridViewTextBoxColumn FieldNumber;
        private DataGridViewTextBoxColumn FieldName;
        private DataGridViewTextBoxColumn FieldType;
        private DataGridViewTextBoxColumn FieldUnit;
        private DataGridViewTextBoxColumn FieldPrecision;
        private DataGridViewTextBoxColumn FieldMath;
        private DataGridViewTextBoxColumn FieldMaxValue;
        private DataGridViewTextBoxColumn FieldMinValue;
        private GroupBox GroupBoxChannelUnits;
        /// <summary>
        /// Items are the MetRecUnitOption objects of the selected channel only. The list is rebuilt
        /// each time a row is clicked.
        /// </summary>
        private ComboBox ComboBoxChannelUnit;
        private Label LabelChannelName;
        /// <summary>
        /// This is the row index that a unit choice applies to. CellClick sets it, and -1 means no
        /// channel is targeted.
        /// </summary>
        private int CurrentRow = -1;
        private Panel PanelDeviceID;
        /// <summary>
        /// The serial number is read-only and only ever filled from the data set. SetConfig does
        /// not copy it back.
        /// </summary>
        private MaskedTextBox SS;
        private Label LabelSS;
        /// <summary>
        /// The box allows 0..999. Once the handlers are attached, each change is written into the
        /// data set at once, and SetConfig copies it again.
        /// </summary>
        private NumericUpDown ID;
        private Label LabelID;
        private GroupBox GroupBoxParameters;
        private Label LabelARunit;
        private Label LabelSPAunit;
        private NumericUpDown SPA;
        private Label LabelSPA;
        private NumericUpDown AR;
        private Label LabelAR;
        /// <summary>
        /// The position in the list is the value stored in the data set, not the text shown.
        /// </summary>
        private ComboBox AV;
        private Label LabelAV;
        private NumericUpDown SK;
        private Label LabelSK;
        private Label LabelDACdescription;

        public PlugInDevice() : base()
            {
            // InitializeComponent works on inherited pages such as TabPageSetUp and
            // TabPageConnect. It depends on the base constructor, which runs first, having created
            // them, and it adds GroupBoxChannel and PanelDeviceID to the setup page.
            InitializeComponent();

            //-> PlugInBase
            Model = "ES-642";
            LegacyModel = "ES-642";
            Category = CategoryTag.Nephelometer;
            }

        /// <summary>
        /// Runs the base text update first, then looks up each label and header of this panel. The
        /// English designer text is passed as the second argument of each lookup.
        /// </summary>
        protected override void GlobalizeText()
            {
            base.GlobalizeText();

            this.LabelSS.Text = UtilityFunc.GetResourceString("SS", this.LabelSS.Text);
            this.LabelID.Text = UtilityFunc.GetResourceString("ID", this.LabelID.Text);

            // The "#" header and the two unit labels next to AR and SPA are not looked up, so they
            // keep their designer text in every language.
            this.GroupBoxChannel.Text = UtilityFunc.GetResourceString("ChnlDptr", this.GroupBoxChannel.Text);
            this.FieldName.HeaderText = UtilityFunc.GetResourceString("Name", this.FieldName.HeaderText);
            this.FieldType.HeaderText = UtilityFunc.GetResourceString("Type", this.FieldType.HeaderText);
            this.FieldUnit.HeaderText = UtilityFunc.GetResourceString("Unit", this.FieldUnit.HeaderText);
            this.FieldPrecision.HeaderText = UtilityFunc.GetResourceString("Prec", this.FieldPrecision.HeaderText);
            this.FieldMath.HeaderText = UtilityFunc.GetResourceString("Math", this.FieldMath.HeaderText);
            this.FieldMaxValue.HeaderText = UtilityFunc.GetResourceString("Max", this.FieldMaxValue.HeaderText);
            this.FieldMinValue.HeaderText = UtilityFunc.GetResourceString("Min", this.FieldMinValue.HeaderText);
            this.GroupBoxChannelUnits.Text = UtilityFunc.GetResourceString("SCU", this.GroupBoxChannelUnits.Text);
            this.LabelChannelName.Text = UtilityFunc.GetResourceString("SC", this.LabelChannelName.Text);
            this.LabelDACdescription.Text = UtilityFunc.GetResourceString("DacMsg", this.LabelDACdescription.Text);
            this.LabelSPA.Text = UtilityFunc.GetResourceString("SPA", this.LabelSPA.Text);
            this.LabelAR.Text = UtilityFunc.GetResourceString("AR", this.LabelAR.Text);
            this.LabelAV.Text = UtilityFunc.GetResourceString("AV", this.LabelAV.Text);
            this.LabelSK.Text = UtilityFunc.GetResourceString("KFCT", this.LabelSK.Text);
            }

        //--------------------------------------------
        //-> PlugInBase0030Func.cs
        //--------------------------------------------

        // This installs the DeviceButtons on the device and adds the Setup
        protected override String GetFuncXmlString()
            {
            // Create a New Collection
            XmlControl XmlCol = new XmlControl(XmlTag.Func);

            // Add from default definition
            XmlCol.UpdateXmlElement(null, XmlTag.DefaultRows, true); // Rows
            // XmlCol starts as an empty Func collection, and each call adds one default entry. The
            // resulting XML lists rows, terminal page, setup page and command line in that order.
            XmlCol.UpdateXmlElement(null, XmlTag.DefaultTerminalPage, true);
            XmlCol.UpdateXmlElement(null, XmlTag.DefaultSetupPage, true);
            XmlCol.UpdateXmlElement(null, XmlTag.DefaultCommandLine, true);

            return XmlCol.ToString();
            }

        //--------------------------------------------
        //-> PlugInBase0010Func.cs
        //--------------------------------------------

        // add thread control at this entity
        protected override void Init()
            {
            // The TerminalThread is built with the Model value current at this call, so Model must
            // already be assigned. The constructor sets it to ES-642.
            base.Init();

            // Thread control must be initialized after InitializeComponent
            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
            }

        //------------------------------------
        //-> PlugInBase0040Func.cs
        //------------------------------------
        protected override void SetConfig(PlugInMsgCarrier Carrier)
            {
            // This needs a successful GetConfig first, because only that stores the data set in
            // the grid Tag. The UI values are copied into that same object, which then travels as
            // the carrier's DataTag.
            var RecDataSet = DataGridViewChannel.Tag as MetRecDataSet;
            // The box has no decimal places, so a Location of 12 is stored as the text "12". The
            // GetConfig refill parses that same form back into an int.
            RecDataSet.ID = ID.Value.ToString();
            // The decimal-to-double casts keep the shown precision. For example, a K factor shown
            // as 1.250 becomes 1.25.
            RecDataSet.SK = (double)this.SK.Value;
            RecDataSet.AR = (double)this.AR.Value;
            // The index 0..2 follows the list "2.0 V", "5.0 V", "10.0 V". It is -1 when nothing is
            // selected.
            RecDataSet.AV = this.AV.SelectedIndex;
            RecDataSet.SPA = (double)this.SPA.Value;
            // The carrier gets the very object the grid holds, so edits made through the grid and
            // the unit list travel with it as well.
            Carrier.DataTag = RecDataSet;

            // Go Base
            base.SetConfig(Carrier);
            }

        //-------------------------------------------------------
        //--> PlugInThread0000.cs
        //-------------------------------------------------------
        protected override void TerminalDeviceCtrl_OnMessageAvailable(Object sender, ThreadResultControl e)
            {
            // Go Base
            base.TerminalDeviceCtrl_OnMessageAvailable(sender, e);

            // Only RefreshInterface results refresh the monitor text. Other jobs leave it as it was.
            if (e.JobToDo == ThreadJobType.RefreshInterface && e.JobCtrl != null)
                {
                // This stays null unless one of the two tag forms below matches.
                MetRecDataSet RecDataSet = null;
                // The data set may arrive directly or wrapped in an XmlItem. Any other tag leaves
                // RecDataSet null and nothing is shown.
                if (e.JobCtrl.DataTag is MetRecDataSet)
                    {
                    RecDataSet = e.JobCtrl.DataTag as MetRecDataSet;
                    }
                else if(e.JobCtrl.DataTag is XmlItem)
                    {
                    XmlItem DataItem = e.JobCtrl.DataTag as XmlItem;
                    if(DataItem.Value is MetRecDataSet)
                        {
                        RecDataSet = DataItem.Value as MetRecDataSet;
                        }
                    }

                if (RecDataSet != null)
                    {
                    // Assigning Text clears the previous reading. Everything after this is
                    // appended.
                    RichTextBoxMonitorData.Text = "Time".PadRight(NameFieldLength) + "\t" + DateTime.Now.ToString(UtilityFunc.DateTimeFormatCSV);
                    // The two line feeds leave a blank line between the timestamp line and the
                    // channel lines. The timestamp is the PC's time when the result is shown.
                    RichTextBoxMonitorData.AppendText(CtrlString.LF);
                    RichTextBoxMonitorData.AppendText(CtrlString.LF);

                    //-> Message
                    foreach (MetRecChannelValue RecValue in RecDataSet.ChannelDef)
                        {
                        // Format Output Meassage
                        RichTextBoxMonitorData.AppendText(RecValue.FieldName.PadRight(NameFieldLength) + "\t" + RecValue.Unit.PadRight(UnitFieldLength) + "\t");
                        // Every channel in ChannelDef is printed, including ones with an empty
                        // name that the grid skips. The value uses its default ToString, so the
                        // channel's Precision setting is not applied here.
                        RichTextBoxMonitorData.AppendText(RecValue.Value.ToString() + "\n");
                        }
                    RichTextBoxMonitorData.AppendText(CtrlString.LF);
                    RichTextBoxMonitorData.AppendText(CtrlString.LF);

                    //-> Status line display
                    if (RecDataSet.MaxRecCount > 0)
                        {
                        // MaxRecCount picks the status text. For example, RecCount 40 with
                        // MaxRecCount 1000 gives "Recording: 40 / 1000", any negative value gives
                        // "Not Recording", and 0 gives "Recording" with no counts.
                        RichTextBoxMonitorData.AppendText("Recording: " + RecDataSet.RecCount + " / " + RecDataSet.MaxRecCount);
                        }
                    else if (RecDataSet.MaxRecCount < 0)
                        {
                        RichTextBoxMonitorData.AppendText("Not Recording");
                        }
                    else
                        {
                        RichTextBoxMonitorData.AppendText("Recording");
                        }
                    }
                }
            }

        //-------------------------------------------------------
        //-> PlugInThread0010.cs
        //-------------------------------------------------------

        // This is called when job finish to process data
        // This should implement by each conversion device inherit    
        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
            {
            // Failures of SetConfig and GetConfig are reported here. The GetConfig branch below
            // then skips the refill because the status is not Done.
            switch (e.JobStatus)
                {
                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                        {
                        case ThreadJobType.SetConfigJob:
                            // With no translated strings, this reads "Set Config Failed, Please
                            // Try Again.". Failures of any other job type show no message from
                            // this panel.
                            MessageBox.Show(UtilityFunc.GetResourceString("SCFG", "Set Config") + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", " + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                        case ThreadJobType.GetConfigJob:
                            MessageBox.Show(UtilityFunc.GetResourceString("GCFG", "Get Config") + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", " + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                        }

                    break;
                }

            // This second switch runs for every status. Only a GetConfig that finished as Done
            // does any work.
            switch (e.JobToDo)
                {
                case ThreadJobType.GetConfigJob:
                    if (e.JobStatus == ThreadJobStatusType.Done)
                        {
                        // The handlers are detached while the controls are filled from code, so
                        // the refill does not write values back into the data set or channels. The
                        // finally block reattaches them even if filling throws.
                        ID.ValueChanged -= new EventHandler(ID_ValueChanged);
                        ComboBoxChannelUnit.SelectedIndexChanged -= new EventHandler(ComboBoxChannelUnit_SelectedIndexChanged);
                        DataGridViewChannel.CellClick -= new DataGridViewCellEventHandler(DataGridViewChannel_CellClick);
                        // If DataTag is not an XmlItem, the first line throws and nothing is
                        // changed. If it holds no MetRecDataSet, the unit list, label and rows are
                        // cleared and the grid Tag becomes null before the loop throws.
                        try
                            {
                            // Setup Channel
                            var RecDataSet = (e.JobCtrl.DataTag as XmlItem).Value as MetRecDataSet;

                            // Fill Channel
                            ComboBoxChannelUnit.Items.Clear();
                            // This resets the label. The forced first-row click below sets it
                            // again when there is at least one row.
                            LabelChannelName.Text = "Select a Channel..";
                            DataGridViewChannel.Rows.Clear();
                            // The grid Tag becomes the single data set that later edits and
                            // SetConfig work on.
                            DataGridViewChannel.Tag = RecDataSet;

                            foreach (MetRecChannelValue RecValue in RecDataSet.ChannelDef)
                                {
                                // Channels with an empty name get no row, so a row index can
                                // differ from the position in ChannelDef. Each row keeps its own
                                // channel in Tag for that reason.
                                if (!String.IsNullOrEmpty(RecValue.FieldName))
                                    {
                                    // Rows.Add returns the new row's index, which is then used to
                                    // fill the cells.
                                    int NewRow = DataGridViewChannel.Rows.Add();
                                    DataGridViewChannel.Rows[NewRow].Tag = RecValue;
                                    // Each cell is addressed through ChannelFieldLoc, so these
                                    // assignments depend on the column order set in
                                    // InitializeComponent.
                                    DataGridViewChannel.Rows[NewRow].Cells[(int)ChannelFieldLoc.FieldNumber].Value = RecValue.FieldNumber;
                                    DataGridViewChannel.Rows[NewRow].Cells[(int)ChannelFieldLoc.FieldName].Value = RecValue.FieldName;
                                    DataGridViewChannel.Rows[NewRow].Cells[(int)ChannelFieldLoc.MeasureType].Value = RecValue.MeasureType;
                                    DataGridViewChannel.Rows[NewRow].Cells[(int)ChannelFieldLoc.Unit].Value = RecValue.Unit;
                                    DataGridViewChannel.Rows[NewRow].Cells[(int)ChannelFieldLoc.Precision].Value = RecValue.Precision;
                                    DataGridViewChannel.Rows[NewRow].Cells[(int)ChannelFieldLoc.Math].Value = RecValue.Math;
                                    DataGridViewChannel.Rows[NewRow].Cells[(int)ChannelFieldLoc.MaxValue].Value = RecValue.MaxValue;
                                    DataGridViewChannel.Rows[NewRow].Cells[(int)ChannelFieldLoc.MinValue].Value = RecValue.MinValue;
                                    }
                                }

                            // Show / Hide Panels
                            GroupBoxChannelUnits.Visible = RecDataSet.IsMultipleUnits();

                            // Docked controls are laid out from the back of the z-order to the
                            // front. Bringing the fill-docked group and grid to the front makes
                            // them take the space left after the top panel and the bottom-docked
                            // boxes. When the unit box is hidden, the grid grows into its place.
                            GroupBoxChannel.BringToFront();
                            DataGridViewChannel.BringToFront();

                            // Force first row selection
                            if (DataGridViewChannel.Rows.Count > 0)
                                {
                                // The handler is called directly because CellClick is detached at
                                // this point. This fills the unit list for row 0 and sets
                                // CurrentRow.
                                DataGridViewChannel_CellClick(DataGridViewChannel, new DataGridViewCellEventArgs(0, 0));
                                }

                            // Every assignment below runs inside the try. If one throws, for
                            // example a value outside a NumericUpDown's range (ID and SK allow
                            // 0..999) or an AV index outside -1..2, the empty catch swallows it
                            // and the fields after it keep their old values.
                            int IDvalue = 0;
                            // The data set keeps ID as text, and the box needs a number.
                            ParsingUtility.IntTryParse(RecDataSet.ID, out IDvalue);
                            this.ID.Value = IDvalue;
                            this.SK.Value = (decimal)RecDataSet.SK;
                            // The serial number is shown exactly as received, with no parsing.
                            this.SS.Text = RecDataSet.SS;
                            this.AR.Value = (decimal)RecDataSet.AR;
                            this.SPA.Value = (decimal)RecDataSet.SPA;
                            // An index of -1 clears the DAC voltage selection. Indexes 0 to 2
                            // select one of the three entries.
                            this.AV.SelectedIndex = RecDataSet.AV;
                            }
                        catch
                            {
                            }
                        finally
                            {
                            // InitializeComponent wires none of these three handlers, so this
                            // block is the first place they are subscribed. Before the first
                            // completed GetConfig, clicks, unit choices and ID edits do nothing.
                            // The earlier -= calls then had nothing to remove.
                            ID.ValueChanged += new EventHandler(ID_ValueChanged);
                            ComboBoxChannelUnit.SelectedIndexChanged += new EventHandler(ComboBoxChannelUnit_SelectedIndexChanged);
                            DataGridViewChannel.CellClick += new DataGridViewCellEventHandler(DataGridViewChannel_CellClick);
                            }
                        }

                    break;
                }

            // The base handler runs last, after this panel has updated its own controls.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
            }

        //-------------------------------------------------------
        //-> Local methods
        //-------------------------------------------------------        
        private void ID_ValueChanged(object sender, EventArgs e)
            {
            // Changing the location number writes straight into the loaded data set. Before a
            // GetConfig there is no data set and nothing is stored.
            if (DataGridViewChannel.Tag is MetRecDataSet)
                {
                (DataGridViewChannel.Tag as MetRecDataSet).ID = ID.Value.ToString();
                }
            }

        /// <summary>
        /// This only runs for a user's choice, because CellClick detaches it while it rebuilds and
        /// preselects the list.
        /// </summary>
        private void ComboBoxChannelUnit_SelectedIndexChanged(object sender, EventArgs e)
            {
            // Update Display Unit on the selected Row
            if (CurrentRow >= 0 && DataGridViewChannel.Rows[CurrentRow].Tag is MetRecChannelValue)
                {
                var ChannelValue = DataGridViewChannel.Rows[CurrentRow].Tag as MetRecChannelValue;
                // The grid cell and the channel's current unit are changed together. CellClick
                // later matches the cell text to preselect the unit.
                DataGridViewChannel.Rows[CurrentRow].Cells[(int)ChannelFieldLoc.Unit].Value = ComboBoxChannelUnit.SelectedItem.ToString();
                // The cell gets the option's ToString text, but CellClick matches options by
                // UnitName. The chosen unit is preselected again only if these two give the same
                // text.
                ChannelValue.UpdateCurrentUnit(ComboBoxChannelUnit.SelectedItem.ToString());
                }
            }

        /// <summary>
        /// This runs on user clicks and also directly from the GetConfig refill with row 0.
        /// </summary>
        private void DataGridViewChannel_CellClick(object sender, DataGridViewCellEventArgs e)
            {
            // Clicking a column header gives RowIndex -1. That is skipped, so the current unit
            // list stays as it is.
            if (e.RowIndex >= 0)
                {
                // The handler is detached so that clearing and refilling the unit list does not
                // count as a user unit change on the channel.
                ComboBoxChannelUnit.SelectedIndexChanged -= new EventHandler(ComboBoxChannelUnit_SelectedIndexChanged);
                // If any step throws, for example a null Unit cell value when the string is
                // compared, the empty catch leaves the list partly filled. The handler is still
                // reattached.
                try
                    {
                    ComboBoxChannelUnit.Items.Clear();

                    // CurrentRow is cleared first so that a row without a channel Tag leaves no
                    // previous row selected as the target.
                    CurrentRow = -1;
                    if (DataGridViewChannel.Rows[e.RowIndex].Tag is MetRecChannelValue)
                        {
                        CurrentRow = e.RowIndex;
                        var ChannelValue = DataGridViewChannel.Rows[e.RowIndex].Tag as MetRecChannelValue;
                        LabelChannelName.Text = ChannelValue.FieldName;

                        int SelPos = -1;
                        // Options are added in AvailableUnit order. Items.Add returns each
                        // option's position, which is kept when it matches the cell's unit.
                        foreach (MetRecUnitOption UnitDef in ChannelValue.AvailableUnit)
                            {
                            int CurPos = ComboBoxChannelUnit.Items.Add(UnitDef);
                            // This is a case-sensitive string comparison. If no unit name matches,
                            // SelPos stays -1 and the list shows no selection.
                            if (String.Compare(UnitDef.UnitName, DataGridViewChannel.Rows[e.RowIndex].Cells[(int)ChannelFieldLoc.Unit].Value.ToString()) == 0)
                                {
                                SelPos = CurPos;
                                }
                            }
                        // This runs while the change handler is detached, so preselecting a unit
                        // does not change the channel.
                        ComboBoxChannelUnit.SelectedIndex = SelPos;
                        }
                    }
                catch
                    {
                    }
                finally
                    {
                    // The new delegate equals the one removed above because it wraps the same
                    // method on the same object. Each click therefore leaves exactly one
                    // subscription.
                    ComboBoxChannelUnit.SelectedIndexChanged += new EventHandler(ComboBoxChannelUnit_SelectedIndexChanged);
                    }
                }
            }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            // The base cleanup runs whether or not disposing is true, and after this panel's own
            // components are released.
            base.Dispose(disposing);
            }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GroupBoxChannel = new System.Windows.Forms.GroupBox();
            this.DataGridViewChannel = new System.Windows.Forms.DataGridView();
            this.FieldNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldMath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldMaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldMinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupBoxChannelUnits = new System.Windows.Forms.GroupBox();
            this.ComboBoxChannelUnit = new System.Windows.Forms.ComboBox();
            this.LabelChannelName = new System.Windows.Forms.Label();
            this.GroupBoxParameters = new System.Windows.Forms.GroupBox();
            this.LabelARunit = new System.Windows.Forms.Label();
            this.LabelDACdescription = new System.Windows.Forms.Label();
            this.LabelSPAunit = new System.Windows.Forms.Label();
            this.SPA = new System.Windows.Forms.NumericUpDown();
            this.LabelSPA = new System.Windows.Forms.Label();
            this.AR = new System.Windows.Forms.NumericUpDown();
            this.LabelAR = new System.Windows.Forms.Label();
            this.AV = new System.Windows.Forms.ComboBox();
            this.LabelAV = new System.Windows.Forms.Label();
            this.SK = new System.Windows.Forms.NumericUpDown();
            this.LabelSK = new System.Windows.Forms.Label();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.GroupBoxChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewChannel)).BeginInit();
            this.GroupBoxChannelUnits.SuspendLayout();
            this.GroupBoxParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK)).BeginInit();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.SuspendLayout();
            // 
            // TabPageConnect
            // 
            this.TabPageConnect.Size = new System.Drawing.Size(623, 492);
            // 
            // TabCtrlDevice
            // 
            this.TabCtrlDevice.Size = new System.Drawing.Size(617, 486);
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.GroupBoxChannel);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            this.TabPageSetUp.Size = new System.Drawing.Size(609, 460);
            // 
            // TabCtrlPlugIn
            // 
            this.TabCtrlPlugIn.Size = new System.Drawing.Size(650, 500);
            // 
            // GroupBoxChannel
            // 
            this.GroupBoxChannel.Controls.Add(this.DataGridViewChannel);
            this.GroupBoxChannel.Controls.Add(this.GroupBoxChannelUnits);
            this.GroupBoxChannel.Controls.Add(this.GroupBoxParameters);
            this.GroupBoxChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxChannel.Location = new System.Drawing.Point(3, 39);
            this.GroupBoxChannel.Name = "GroupBoxChannel";
            this.GroupBoxChannel.Size = new System.Drawing.Size(603, 418);
            this.GroupBoxChannel.TabIndex = 47;
            this.GroupBoxChannel.TabStop = false;
            this.GroupBoxChannel.Text = "Channel Descriptors";
            // 
            // DataGridViewChannel
            // 
            this.DataGridViewChannel.AllowUserToAddRows = false;
            this.DataGridViewChannel.AllowUserToDeleteRows = false;
            this.DataGridViewChannel.AllowUserToResizeColumns = false;
            this.DataGridViewChannel.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldNumber,
            this.FieldName,
            this.FieldType,
            this.FieldUnit,
            this.FieldPrecision,
            this.FieldMath,
            this.FieldMaxValue,
            this.FieldMinValue});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewChannel.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridViewChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewChannel.Location = new System.Drawing.Point(3, 16);
            this.DataGridViewChannel.MultiSelect = false;
            this.DataGridViewChannel.Name = "DataGridViewChannel";
            this.DataGridViewChannel.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewChannel.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGridViewChannel.RowHeadersVisible = false;
            this.DataGridViewChannel.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DataGridViewChannel.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DataGridViewChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewChannel.Size = new System.Drawing.Size(597, 233);
            this.DataGridViewChannel.TabIndex = 0;
            // 
            // FieldNumber
            // 
            this.FieldNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FieldNumber.DefaultCellStyle = dataGridViewCellStyle6;
            this.FieldNumber.FillWeight = 50F;
            this.FieldNumber.HeaderText = "#";
            this.FieldNumber.Name = "FieldNumber";
            this.FieldNumber.ReadOnly = true;
            this.FieldNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FieldName
            // 
            this.FieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FieldName.DefaultCellStyle = dataGridViewCellStyle7;
            this.FieldName.HeaderText = "Name";
            this.FieldName.Name = "FieldName";
            this.FieldName.ReadOnly = true;
            this.FieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FieldType
            // 
            this.FieldType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FieldType.DefaultCellStyle = dataGridViewCellStyle8;
            this.FieldType.HeaderText = "Type";
            this.FieldType.Name = "FieldType";
            this.FieldType.ReadOnly = true;
            this.FieldType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FieldUnit
            // 
            this.FieldUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FieldUnit.DefaultCellStyle = dataGridViewCellStyle9;
            this.FieldUnit.HeaderText = "Unit";
            this.FieldUnit.Name = "FieldUnit";
            this.FieldUnit.ReadOnly = true;
            this.FieldUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FieldPrecision
            // 
            this.FieldPrecision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FieldPrecision.DefaultCellStyle = dataGridViewCellStyle10;
            this.FieldPrecision.HeaderText = "Precision";
            this.FieldPrecision.Name = "FieldPrecision";
            this.FieldPrecision.ReadOnly = true;
            this.FieldPrecision.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FieldMath
            // 
            this.FieldMath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FieldMath.DefaultCellStyle = dataGridViewCellStyle11;
            this.FieldMath.HeaderText = "Math";
            this.FieldMath.Name = "FieldMath";
            this.FieldMath.ReadOnly = true;
            this.FieldMath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FieldMaxValue
            // 
            this.FieldMaxValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FieldMaxValue.DefaultCellStyle = dataGridViewCellStyle12;
            this.FieldMaxValue.HeaderText = "MaxValue";
            this.FieldMaxValue.Name = "FieldMaxValue";
            this.FieldMaxValue.ReadOnly = true;
            this.FieldMaxValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FieldMinValue
            // 
            this.FieldMinValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FieldMinValue.DefaultCellStyle = dataGridViewCellStyle13;
            this.FieldMinValue.HeaderText = "MinValue";
            this.FieldMinValue.Name = "FieldMinValue";
            this.FieldMinValue.ReadOnly = true;
            this.FieldMinValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GroupBoxChannelUnits
            // 
            this.GroupBoxChannelUnits.Controls.Add(this.ComboBoxChannelUnit);
            this.GroupBoxChannelUnits.Controls.Add(this.LabelChannelName);
            this.GroupBoxChannelUnits.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GroupBoxChannelUnits.Location = new System.Drawing.Point(3, 249);
            this.GroupBoxChannelUnits.Name = "GroupBoxChannelUnits";
            this.GroupBoxChannelUnits.Size = new System.Drawing.Size(597, 58);
            this.GroupBoxChannelUnits.TabIndex = 1;
            this.GroupBoxChannelUnits.TabStop = false;
            this.GroupBoxChannelUnits.Text = "Select Channel Units";
            // 
            // ComboBoxChannelUnit
            // 
            this.ComboBoxChannelUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxChannelUnit.FormattingEnabled = true;
            this.ComboBoxChannelUnit.Location = new System.Drawing.Point(119, 26);
            this.ComboBoxChannelUnit.Name = "ComboBoxChannelUnit";
            this.ComboBoxChannelUnit.Size = new System.Drawing.Size(100, 21);
            this.ComboBoxChannelUnit.TabIndex = 1;
            // 
            // LabelChannelName
            // 
            this.LabelChannelName.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelChannelName.Location = new System.Drawing.Point(3, 16);
            this.LabelChannelName.Name = "LabelChannelName";
            this.LabelChannelName.Size = new System.Drawing.Size(110, 39);
            this.LabelChannelName.TabIndex = 0;
            this.LabelChannelName.Text = "Select a Channel..";
            this.LabelChannelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GroupBoxParameters
            // 
            this.GroupBoxParameters.Controls.Add(this.LabelARunit);
            this.GroupBoxParameters.Controls.Add(this.LabelDACdescription);
            this.GroupBoxParameters.Controls.Add(this.LabelSPAunit);
            this.GroupBoxParameters.Controls.Add(this.SPA);
            this.GroupBoxParameters.Controls.Add(this.LabelSPA);
            this.GroupBoxParameters.Controls.Add(this.AR);
            this.GroupBoxParameters.Controls.Add(this.LabelAR);
            this.GroupBoxParameters.Controls.Add(this.AV);
            this.GroupBoxParameters.Controls.Add(this.LabelAV);
            this.GroupBoxParameters.Controls.Add(this.SK);
            this.GroupBoxParameters.Controls.Add(this.LabelSK);
            this.GroupBoxParameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GroupBoxParameters.Location = new System.Drawing.Point(3, 307);
            this.GroupBoxParameters.Name = "GroupBoxParameters";
            this.GroupBoxParameters.Size = new System.Drawing.Size(597, 108);
            this.GroupBoxParameters.TabIndex = 3;
            this.GroupBoxParameters.TabStop = false;
            // 
            // LabelARunit
            // 
            this.LabelARunit.Location = new System.Drawing.Point(484, 16);
            this.LabelARunit.Name = "LabelARunit";
            this.LabelARunit.Size = new System.Drawing.Size(25, 20);
            this.LabelARunit.TabIndex = 38;
            this.LabelARunit.Text = "μg";
            this.LabelARunit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelDACdescription
            // 
            this.LabelDACdescription.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.LabelDACdescription.Location = new System.Drawing.Point(279, 68);
            this.LabelDACdescription.Name = "LabelDACdescription";
            this.LabelDACdescription.Size = new System.Drawing.Size(299, 30);
            this.LabelDACdescription.TabIndex = 37;
            this.LabelDACdescription.Text = "Select 10V for 4-20mA Output";
            this.LabelDACdescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelSPAunit
            // 
            this.LabelSPAunit.Location = new System.Drawing.Point(225, 43);
            this.LabelSPAunit.Name = "LabelSPAunit";
            this.LabelSPAunit.Size = new System.Drawing.Size(25, 20);
            this.LabelSPAunit.TabIndex = 36;
            this.LabelSPAunit.Text = "μg";
            this.LabelSPAunit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SPA
            // 
            this.SPA.DecimalPlaces = 1;
            this.SPA.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.SPA.Location = new System.Drawing.Point(119, 45);
            this.SPA.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.SPA.Name = "SPA";
            this.SPA.Size = new System.Drawing.Size(100, 20);
            this.SPA.TabIndex = 35;
            this.SPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelSPA
            // 
            this.LabelSPA.Location = new System.Drawing.Point(3, 43);
            this.LabelSPA.Name = "LabelSPA";
            this.LabelSPA.Size = new System.Drawing.Size(110, 20);
            this.LabelSPA.TabIndex = 34;
            this.LabelSPA.Text = "Concentration Alarm";
            this.LabelSPA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AR
            // 
            this.AR.DecimalPlaces = 1;
            this.AR.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.AR.Location = new System.Drawing.Point(378, 18);
            this.AR.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.AR.Name = "AR";
            this.AR.Size = new System.Drawing.Size(100, 20);
            this.AR.TabIndex = 33;
            this.AR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.AR.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // LabelAR
            // 
            this.LabelAR.Location = new System.Drawing.Point(255, 16);
            this.LabelAR.Name = "LabelAR";
            this.LabelAR.Size = new System.Drawing.Size(117, 20);
            this.LabelAR.TabIndex = 32;
            this.LabelAR.Text = "Analog Output Range";
            this.LabelAR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AV
            // 
            this.AV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AV.FormattingEnabled = true;
            this.AV.Items.AddRange(new object[] {
            "2.0 V",
            "5.0 V",
            "10.0 V"});
            this.AV.Location = new System.Drawing.Point(378, 44);
            this.AV.Name = "AV";
            this.AV.Size = new System.Drawing.Size(100, 21);
            this.AV.TabIndex = 31;
            // 
            // LabelAV
            // 
            this.LabelAV.Location = new System.Drawing.Point(258, 43);
            this.LabelAV.Name = "LabelAV";
            this.LabelAV.Size = new System.Drawing.Size(110, 20);
            this.LabelAV.TabIndex = 30;
            this.LabelAV.Text = "DAC Voltage";
            this.LabelAV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SK
            // 
            this.SK.DecimalPlaces = 3;
            this.SK.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SK.Location = new System.Drawing.Point(119, 18);
            this.SK.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.SK.Name = "SK";
            this.SK.Size = new System.Drawing.Size(100, 20);
            this.SK.TabIndex = 29;
            this.SK.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SK.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelSK
            // 
            this.LabelSK.Location = new System.Drawing.Point(3, 16);
            this.LabelSK.Name = "LabelSK";
            this.LabelSK.Size = new System.Drawing.Size(110, 20);
            this.LabelSK.TabIndex = 0;
            this.LabelSK.Text = "K Factor";
            this.LabelSK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelDeviceID
            // 
            this.PanelDeviceID.Controls.Add(this.SS);
            this.PanelDeviceID.Controls.Add(this.LabelSS);
            this.PanelDeviceID.Controls.Add(this.ID);
            this.PanelDeviceID.Controls.Add(this.LabelID);
            this.PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDeviceID.Location = new System.Drawing.Point(3, 3);
            this.PanelDeviceID.Name = "PanelDeviceID";
            this.PanelDeviceID.Size = new System.Drawing.Size(603, 36);
            this.PanelDeviceID.TabIndex = 46;
            // 
            // SS
            // 
            this.SS.Location = new System.Drawing.Point(245, 9);
            this.SS.Name = "SS";
            this.SS.ReadOnly = true;
            this.SS.Size = new System.Drawing.Size(107, 20);
            this.SS.TabIndex = 30;
            this.SS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelSS
            // 
            this.LabelSS.AutoSize = true;
            this.LabelSS.Location = new System.Drawing.Point(166, 12);
            this.LabelSS.Name = "LabelSS";
            this.LabelSS.Size = new System.Drawing.Size(73, 13);
            this.LabelSS.TabIndex = 29;
            this.LabelSS.Text = "Serial Number";
            // 
            // ID
            // 
            this.ID.Location = new System.Drawing.Point(60, 10);
            this.ID.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.ID.Name = "ID";
            this.ID.Size = new System.Drawing.Size(100, 20);
            this.ID.TabIndex = 28;
            this.ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelID
            // 
            this.LabelID.AutoSize = true;
            this.LabelID.Location = new System.Drawing.Point(6, 12);
            this.LabelID.Name = "LabelID";
            this.LabelID.Size = new System.Drawing.Size(48, 13);
            this.LabelID.TabIndex = 5;
            this.LabelID.Text = "Location";
            // 
            // PlugInDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PlugInDevice";
            this.Size = new System.Drawing.Size(650, 500);
            this.TabPageConnect.ResumeLayout(false);
            this.TabCtrlDevice.ResumeLayout(false);
            this.TabPageSetUp.ResumeLayout(false);
            this.TabPageMonitor.ResumeLayout(false);
            this.TabCtrlPlugIn.ResumeLayout(false);
            this.GroupBoxChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewChannel)).EndInit();
            this.GroupBoxChannelUnits.ResumeLayout(false);
            this.GroupBoxParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK)).EndInit();
            this.PanelDeviceID.ResumeLayout(false);
            this.PanelDeviceID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
		}	// End of Class
	}	// End of Namespace
