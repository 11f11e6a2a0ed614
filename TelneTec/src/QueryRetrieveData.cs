/*
 * Shows a modal dialog where the user picks which kinds of logs to download and how much of each,
 * then reports those choices through read-only properties. The caller builds it with a model, an
 * XML function description and a serial number, calls Init, then shows it. Init localizes captions
 * and resets every control. SetAvailableFunc walks the XML to reveal only the offered checkboxes
 * and range options, and SetLastRetrieveSelection restores an earlier choice. When the form is
 * shown, AdjustHeight hides empty rows, shrinks the form to fit and unchecks hidden boxes. The
 * shared change handlers keep the custom images, the one-of-four range choice and the OK button
 * state consistent.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryBase;

namespace TelneTec
{
    public partial class QueryRetrieveData : Form
    {
        /// <summary>
        /// Fallback captions for LabelLast, localized by GlobalizeText. ExtractDataRangeOption uses
        /// them to label the Last count as hours or records.
        /// </summary>
        string StrHours = "Hours";
        string StrRecords = "Records";

        /// <summary>
        /// When false, the Since and Last options are neither shown nor preselected. Init sets it
        /// false only for an E-BAM model with an empty serial number.
        /// </summary>
        bool SinceLastFuncAvailable = true;
        /// <summary>
        /// Fallback value for the Last count when a saved selection gives none. Init lowers it to
        /// 10 for E-705; it does not change the control's starting value of 24.
        /// </summary>
        int DefaultRecordCount = 24;

        /// <summary>
        /// Model, Func and SerialNumber stay null here, so neither model-specific branch in Init
        /// applies.
        /// </summary>
        public QueryRetrieveData()
        {
            InitializeComponent();
        }

        public string Model { get; private set; }
        public string Func { get; private set; }
        public string SerialNumber { get; private set; }

        /// <summary>
        /// Stores the values that Init reads later; Func is XML text listing which retrieve
        /// functions and range options the device offers.
        /// </summary>
        public QueryRetrieveData(string Model, string Func, string SerialNumber)
        {
            InitializeComponent();

            this.Model = Model;
            this.Func = Func;
            this.SerialNumber = SerialNumber;
        }

        /// <summary>
        /// Each caption is looked up by key, with its current text passed as the second argument.
        /// StrHours and StrRecords are localized here before ExtractDataRangeOption copies them
        /// into LabelLast, which is why Init calls this first.
        /// </summary>
        private void GlobalizeText()
        {
            this.Text = UtilityFunc.GetResourceString("RETRDAT", this.Text);
            StrHours = UtilityFunc.GetResourceString("HRS", StrHours);
            StrRecords = UtilityFunc.GetResourceString("REC", StrRecords);

            LabelLast.Text = StrRecords;
            CheckBoxAlarm.Text = UtilityFunc.GetResourceString("ALMLG", CheckBoxAlarm.Text);
            CheckBoxSettings.Text = UtilityFunc.GetResourceString("STGS", CheckBoxSettings.Text);

            RadioButtonAll.Text = UtilityFunc.GetResourceString("All", RadioButtonAll.Text);
            RadioButtonFrom.Text = UtilityFunc.GetResourceString("From", RadioButtonFrom.Text);
            RadioButtonLast.Text = UtilityFunc.GetResourceString("Last", RadioButtonLast.Text);
            RadioButtonNew.Text = UtilityFunc.GetResourceString("New", RadioButtonNew.Text);

            CheckBoxData.Text = UtilityFunc.GetResourceString("DATLG", CheckBoxData.Text);
            CheckBoxHrConc.Text = UtilityFunc.GetResourceString("HrConc", CheckBoxHrConc.Text);
            CheckBoxDiagnostic.Text = UtilityFunc.GetResourceString("DIAG", CheckBoxDiagnostic.Text);

            CheckBox5MinFlow.Text = UtilityFunc.GetResourceString("FiveMFLW", CheckBox5MinFlow.Text);
            CheckBoxFlowStatistics.Text = UtilityFunc.GetResourceString("FLWST", CheckBoxFlowStatistics.Text);
            CheckBoxDayLightSaving.Text = UtilityFunc.GetResourceString("DLS", CheckBoxDayLightSaving.Text);

            LabelDataType.Text = UtilityFunc.GetResourceString("RETRMSG1", LabelDataType.Text);
            LabelDataRange.Text = UtilityFunc.GetResourceString("RETRMSG2", LabelDataRange.Text);

            BtnCancel.Text = UtilityFunc.GetResourceString("CAN", BtnCancel.Text);
            BtnOK.Text = UtilityFunc.GetResourceString("OK", BtnOK.Text);
        }

        /// <summary>
        /// Must run before the dialog is shown. LastRecUtc is a millisecond offset from
        /// CloudProcessor0000.UtcDateTimeZero. A positive value starts From one minute after that
        /// record in local time; for example, a record at 12:00 UTC in a UTC+2 zone gives 14:01.
        /// Zero or less starts From at midnight at the beginning of yesterday.
        /// </summary>
        public virtual void Init(XmlNode LastRetrieveNode, long LastRecUtc)
        {
            GlobalizeText();

            // Setting Checked raises CheckBox_CheckedChanged only when the value actually changes,
            // which resets the box image and the OK button.
            CheckBoxSettings.Checked = false;
            CheckBoxAlarm.Checked = false;
            CheckBoxDiagnostic.Checked = false;
            CheckBoxData.Checked = false;
            CheckBoxRBAM.Checked = false;
            CheckBoxHrConc.Checked = false;
            CheckBox5MinFlow.Checked = false;
            CheckBoxFlowStatistics.Checked = false;

            RadioButtonAll.Checked = false;
            // Checking New runs its handler, which clears the other three buttons and sets the
            // marked image. New is the default range.
            RadioButtonNew.Checked = true;
            RadioButtonLast.Checked = false;
            RadioButtonFrom.Checked = false;

            NumericUpDownLast.Value = 24;

            if (LastRecUtc > 0)
            {
                DateTime dt = ClassLibraryCloudProcessors.CloudProcessor0000.UtcDateTimeZero.AddMilliseconds(LastRecUtc);
                DateTimePickerFrom.Value = dt.ToLocalTime().AddMinutes(1);
            }
            else
            {
                DateTimePickerFrom.Value = DateTime.Now.Date.AddDays(-1);
            }

            CheckBoxDayLightSaving.Checked = false;

            // Only the data log box starts visible. SetAvailableFunc only ever sets Visible to
            // true, so this box stays offered even when Func does not enable it.
            CheckBoxSettings.Visible = false;
            CheckBoxAlarm.Visible = false;
            CheckBoxDiagnostic.Visible = false;
            CheckBoxData.Visible = true;
            CheckBoxRBAM.Visible = false;
            CheckBoxHrConc.Visible = false;
            CheckBox5MinFlow.Visible = false;
            CheckBoxFlowStatistics.Visible = false;

            // Range rows stay hidden until ExtractDataRangeOption finds them enabled for at least
            // one offered function.
            PanelAll.Visible = false;
            PanelNew.Visible = false;
            PanelLast.Visible = false;
            PanelFrom.Visible = false;
            PanelDayLightSaving.Visible = false;

            if (Model == "E-BAM")
            {
                SinceLastFuncAvailable = !string.IsNullOrEmpty(SerialNumber);
            }
            else if (Model == "E-705")
            {
                DefaultRecordCount = 10;
            }

            // Func is parsed, and its text is passed to XmlMonitor under the RetrFunc direction
            // type.
            XmlControl xmlControl = XmlControl.ReadXmlString(Func);
            XmlMonitor.Push(XmlMonitorItem.XmlDirectionType.RetrFunc.ToString(), XmlMonitorItem.XmlDirectionType.RetrFunc, xmlControl.ToString());

            // Visibility is set before the saved selection is restored. Restoring may still check
            // a box that is hidden; AdjustHeight clears those later.
            SetAvailableFunc(xmlControl.RootXmlNode);

            SetLastRetrieveSelection(LastRetrieveNode);

            // Shown fires only once, so a repeat Init on an open dialog must resize it here.
            // Otherwise QueryRetrieveData_Shown does the resizing.
            if (Visible) AdjustHeight();
        }

        /// <summary>
        /// Applies the saved range children of one retrieve entry. Every check clears the other
        /// range buttons, so the last matching child wins. Since and Last are selected only when
        /// SinceLastFuncAvailable; otherwise the current choice remains. The Last value falls back
        /// to DefaultRecordCount and must lie inside the control's range, whose Maximum is 999.
        /// </summary>
        private void SetDataRangeSelection(XmlNode Node)
        {
            for (XmlNode childNode = Node.FirstChild; childNode != null; childNode = childNode.NextSibling)
            {
                XmlTag childNodeTag = XmlTag.None;
                Enum.TryParse(childNode.Name, out childNodeTag);

                switch (childNodeTag)
                {
                    default:
                        continue;
                    case XmlTag.All:
                        RadioButtonAll.Checked = true;
                        continue;
                    case XmlTag.New:
                        RadioButtonNew.Checked = true;
                        continue;
                    case XmlTag.Since:
                        RadioButtonFrom.Checked = SinceLastFuncAvailable;
                        continue;
                    case XmlTag.Last:
                        RadioButtonLast.Checked = SinceLastFuncAvailable;
                        NumericUpDownLast.Value = XmlControlBase.GetItemValue(childNode, DefaultRecordCount);
                        continue;
                }
            }
        }

        /// <summary>
        /// A null node leaves the defaults from Init in place. Every retrieve entry shares one set
        /// of range buttons, so the entry processed last decides the restored range. Child names
        /// that do not parse as XmlTag are skipped.
        /// </summary>
        private void SetLastRetrieveSelection(XmlNode Node)
        {
            if (Node == null) return;

            for (XmlNode childNode = Node.FirstChild; childNode != null; childNode = childNode.NextSibling)
            {
                XmlTag childNodeTag = XmlTag.None;
                if (Enum.TryParse(childNode.Name, out childNodeTag))
                {
                    switch (childNodeTag)
                    {
                        default:
                            continue;
                        case XmlTag.RetrieveSettings:
                            CheckBoxSettings.Checked = true;
                            continue;
                        case XmlTag.RetrieveAlarm:
                            CheckBoxAlarm.Checked = true;
                            SetDataRangeSelection(childNode);
                            continue;
                        case XmlTag.RetrieveDiagnostic:
                            CheckBoxDiagnostic.Checked = true;
                            SetDataRangeSelection(childNode);
                            continue;
                        case XmlTag.RetrieveData:
                            CheckBoxData.Checked = true;
                            SetDataRangeSelection(childNode);
                            continue;
                        case XmlTag.RetrieveRBAM:
                            CheckBoxRBAM.Checked = true;
                            SetDataRangeSelection(childNode);
                            continue;
                        case XmlTag.RetrieveHrConc:
                            CheckBoxHrConc.Checked = true;
                            // Saved hourly concentration also checks Diagnostic, matching the
                            // coupling in CheckBox_CheckedChanged. AdjustHeight unchecks
                            // Diagnostic again if it is hidden.
                            CheckBoxDiagnostic.Checked = true;
                            SetDataRangeSelection(childNode);
                            continue;
                        case XmlTag.RetrieveFlowStatics:
                            CheckBoxFlowStatistics.Checked = true;
                            SetDataRangeSelection(childNode);
                            continue;
                        case XmlTag.Retrieve5MinFlow:
                            CheckBox5MinFlow.Checked = true;
                            SetDataRangeSelection(childNode);
                            continue;
                        case XmlTag.DayLightSaving:
                            // Reads the saved flag as a boolean, with false as the default.
                            bool value = XmlControlBase.GetItemValue(childNode, false);
                            CheckBoxDayLightSaving.Checked = value;
                            continue;
                    }
                }
            }
        }

        /// <summary>
        /// Reveals the range rows that one retrieve function allows. Rows are only ever shown,
        /// never hidden here, so the visible set is the union across all offered functions.
        /// </summary>
        private void ExtractDataRangeOption(XmlNode Node)
        {
            for (XmlNode childNode = Node.FirstChild; childNode != null; childNode = childNode.NextSibling)
            {
                XmlTag childNodeTag = XmlTag.None;
                Enum.TryParse(childNode.Name, out childNodeTag);

                switch (childNodeTag)
                {
                    default:
                        continue;
                    case XmlTag.All:
                        if (XmlControlBase.GetItemValue(childNode, false))
                        {
                            PanelAll.Visible = true;
                        }
                        continue;
                    case XmlTag.New:
                        if (XmlControlBase.GetItemValue(childNode, false))
                        {
                            PanelNew.Visible = true;
                        }
                        continue;
                    case XmlTag.Since:
                        if (XmlControlBase.GetItemValue(childNode, false))
                        {
                            PanelFrom.Visible = SinceLastFuncAvailable;
                        }
                        continue;
                    case XmlTag.Last:
                        // The Last value is itself a tag choosing the caption. RecordCount gives
                        // Records, HoursCount gives Hours, and NoCount gives an empty caption
                        // while still showing the count. Any other value leaves the row as it was.
                        switch (XmlControl.GetItemValue(childNode, XmlTag.None))
                        {
                            default:
                                continue;
                            case XmlTag.RecordCount:
                                PanelLast.Visible = SinceLastFuncAvailable;
                                NumericUpDownLast.Visible = SinceLastFuncAvailable;
                                LabelLast.Text = StrRecords;
                                continue;
                            case XmlTag.HoursCount:
                                PanelLast.Visible = SinceLastFuncAvailable;
                                NumericUpDownLast.Visible = SinceLastFuncAvailable;
                                LabelLast.Text = StrHours;
                                continue;
                            case XmlTag.NoCount:
                                PanelLast.Visible = SinceLastFuncAvailable;
                                NumericUpDownLast.Visible = SinceLastFuncAvailable;
                                LabelLast.Text = string.Empty;
                                continue;
                        }
                    case XmlTag.DayLightSaving:
                        if (XmlControlBase.GetItemValue(childNode, false))
                        {
                            PanelDayLightSaving.Visible = true;
                        }
                        continue;
                }
            }
        }

        /// <summary>
        /// Recursive walk from the root of Func. Each offered retrieve tag with a true value
        /// reveals its checkbox and reads its range options; a false value leaves both hidden. Job,
        /// batch and progress tags are containers only, and recursion continues into every
        /// element's children.
        /// </summary>
        private void SetAvailableFunc(XmlNode Node)
        {
            // Text and other non-element nodes end the walk there, so the text value of a tag is
            // never treated as a function.
            if (Node.NodeType != XmlNodeType.Element) return;

            XmlTag NodeTag = XmlTag.None;

            if (Enum.TryParse(Node.Name, out NodeTag))
            {
                switch (NodeTag)
                {
                    default:
                        break;
                    case XmlTag.Retrieve:
                    case XmlTag.RetrieveJobStart:
                    case XmlTag.RetrieveJobEnd:
                    case XmlTag.BatchJobStart:
                    case XmlTag.BatchJobEnd:
                    case XmlTag.ProgressStatusStart:
                    case XmlTag.WakeUpLogger:
                        break;
                    case XmlTag.RetrieveSettings:
                        if (XmlControlBase.GetItemValue(Node, false))
                        {
                            CheckBoxSettings.Visible = true;
                        }
                        break;
                    case XmlTag.RetrieveAlarm:
                        if (XmlControlBase.GetItemValue(Node, false))
                        {
                            CheckBoxAlarm.Visible = true;
                            ExtractDataRangeOption(Node);
                        }
                        break;
                    case XmlTag.RetrieveDiagnostic:
                        if (XmlControlBase.GetItemValue(Node, false))
                        {
                            CheckBoxDiagnostic.Visible = true;
                            ExtractDataRangeOption(Node);
                        }
                        break;
                    case XmlTag.RetrieveData:
                        if (XmlControlBase.GetItemValue(Node, false))
                        {
                            CheckBoxData.Visible = true;
                            ExtractDataRangeOption(Node);
                        }
                        break;
                    case XmlTag.RetrieveRBAM:
                        if (XmlControlBase.GetItemValue(Node, false))
                        {
                            CheckBoxRBAM.Visible = true;
                            ExtractDataRangeOption(Node);
                        }
                        break;
                    case XmlTag.RetrieveHrConc:
                        if (XmlControlBase.GetItemValue(Node, false))
                        {
                            CheckBoxHrConc.Visible = true;
                            ExtractDataRangeOption(Node);
                        }
                        break;
                    case XmlTag.RetrieveFlowStatics:
                        if (XmlControlBase.GetItemValue(Node, false))
                        {
                            CheckBoxFlowStatistics.Visible = true;
                            ExtractDataRangeOption(Node);
                        }
                        break;
                    case XmlTag.Retrieve5MinFlow:
                        if (XmlControlBase.GetItemValue(Node, false))
                        {
                            CheckBox5MinFlow.Visible = true;
                            ExtractDataRangeOption(Node);
                        }
                        break;
                }
            }

            // Children of a handled retrieve tag are visited too. Range tags such as All fall to
            // the default case, so they are not applied twice.
            for (XmlNode childNode = Node.FirstChild; childNode != null; childNode = childNode.NextSibling)
            {
                SetAvailableFunc(childNode);
            }
        }

        /// <summary>
        /// Control.Visible reads false while any parent is hidden. The row panels are therefore set
        /// visible first, so the checkbox Visible values that follow reflect their own settings.
        /// </summary>
        private void AdjustHeight()
        {
            PanelLog.Visible = true;
            PanelFlow.Visible = true;
            PanelLog.Visible = CheckBoxSettings.Visible || CheckBoxAlarm.Visible;
            PanelFlow.Visible = CheckBox5MinFlow.Visible || CheckBoxFlowStatistics.Visible;

            // All sections are docked Top and stacked, so the needed client height is the sum of
            // the visible pieces.
            int panelTopHeight = 0;
            if (PanelLog.Visible) panelTopHeight += PanelLog.Height;
            if (PanelData.Visible) panelTopHeight += PanelData.Height;
            if (PanelFlow.Visible) panelTopHeight += PanelFlow.Height;
            PanelTop.Height = panelTopHeight;

            int panelBottomHeight = 0;
            if (PanelAll.Visible) panelBottomHeight += PanelAll.Height;
            if (PanelNew.Visible) panelBottomHeight += PanelNew.Height;
            if (PanelLast.Visible) panelBottomHeight += PanelLast.Height;
            if (PanelFrom.Visible) panelBottomHeight += PanelFrom.Height;
            if (PanelDayLightSaving.Visible) panelBottomHeight += PanelDayLightSaving.Height;
            PanelBottom.Height = panelBottomHeight;

            // Shrinks the form by the gap between its client height and that sum. For example, the
            // designer client height is 373; with only the data row and the New row visible, the
            // sum is 23+33+23+33+58=170, so the form shrinks by 203.
            Height = Height -
                        (ClientRectangle.Height -
                            (LabelDataType.Height +
                             PanelTop.Height +
                             LabelDataRange.Height +
                             PanelBottom.Height +
                             PanelButton.Height));

            // Hidden boxes are unchecked so the Retrieve properties never report a choice the user
            // could not see. Each change runs CheckBox_CheckedChanged, which refreshes the OK
            // button.
            CheckBoxSettings.Checked = CheckBoxSettings.Visible && CheckBoxSettings.Checked;
            CheckBoxAlarm.Checked = CheckBoxAlarm.Visible && CheckBoxAlarm.Checked;
            CheckBoxDiagnostic.Checked = CheckBoxDiagnostic.Visible && CheckBoxDiagnostic.Checked;
            CheckBoxData.Checked = CheckBoxData.Visible && CheckBoxData.Checked;
            CheckBoxRBAM.Checked = CheckBoxRBAM.Visible && CheckBoxRBAM.Checked;
            CheckBoxHrConc.Checked = CheckBoxHrConc.Visible && CheckBoxHrConc.Checked;
            CheckBoxFlowStatistics.Checked = CheckBoxFlowStatistics.Visible && CheckBoxFlowStatistics.Checked;
            CheckBox5MinFlow.Checked = CheckBox5MinFlow.Visible && CheckBox5MinFlow.Checked;
        }

        /// <summary>
        /// By Shown, Visible reflects on-screen state, which AdjustHeight relies on.
        /// </summary>
        private void QueryRetrieveData_Shown(object sender, EventArgs e)
        {
            AdjustHeight();
        }

        /// <summary>
        /// Setting DialogResult closes a modal dialog. Cancel is wired through the designer's
        /// DialogResult and CancelButton instead.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Read by the caller after the dialog closes, and only meaningful when it returned OK.
        /// </summary>
        public bool RetrieveSettings { get { return CheckBoxSettings.Checked; } }
        public bool RetrieveAlarm { get { return CheckBoxAlarm.Checked; } }
        public bool RetrieveDiagnostic { get { return CheckBoxDiagnostic.Checked; } }
        public bool RetrieveData { get { return CheckBoxData.Checked; } }
        public bool RetrieveRBAM { get { return CheckBoxRBAM.Checked; } }
        public bool RetrieveHrConc { get { return CheckBoxHrConc.Checked; } }
        public bool RetrieveFlowStatics { get { return CheckBoxFlowStatistics.Checked; } }
        public bool Retrieve5MinFlow { get { return CheckBox5MinFlow.Checked; } }

        public bool RangeAll { get { return RadioButtonAll.Checked; } }
        public bool RangeNew { get { return RadioButtonNew.Checked; } }
        public bool RangeLast { get { return RadioButtonLast.Checked; } }
        public bool RangeSince { get { return RadioButtonFrom.Checked; } }
        /// <summary>
        /// NumericUpDown holds a decimal, so the count is cast to int; Since is the picker's local
        /// time.
        /// </summary>
        public int Last { get { return (int)NumericUpDownLast.Value; } }
        public DateTime Since { get { return DateTimePickerFrom.Value; } }
        public bool DayLightSaving { get { return CheckBoxDayLightSaving.Checked; } }

        /// <summary>
        /// The range buttons sit in separate panels, so WinForms does not make them exclusive; each
        /// handler clears the others itself. Clearing runs the others' handlers, which only reset
        /// their image. Image index 1 is the marked image and 0 the unmarked one.
        /// </summary>
        private void RadioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonAll.Checked)
            {
                RadioButtonNew.Checked = false;
                RadioButtonLast.Checked = false;
                RadioButtonFrom.Checked = false;

                RadioButtonAll.ImageIndex = 1;
            }
            else
            {
                RadioButtonAll.ImageIndex = 0;
            }
        }

        private void RadioButtonNew_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonNew.Checked)
            {
                RadioButtonAll.Checked = false;
                RadioButtonLast.Checked = false;
                RadioButtonFrom.Checked = false;

                RadioButtonNew.ImageIndex = 1;
            }
            else
            {
                RadioButtonNew.ImageIndex = 0;
            }
        }

        private void RadioButtonLast_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonLast.Checked)
            {
                RadioButtonNew.Checked = false;
                RadioButtonAll.Checked = false;
                RadioButtonFrom.Checked = false;

                RadioButtonLast.ImageIndex = 1;
            }
            else
            {
                RadioButtonLast.ImageIndex = 0;
            }
        }

        private void RadioButtonFrom_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonFrom.Checked)
            {
                RadioButtonNew.Checked = false;
                RadioButtonLast.Checked = false;
                RadioButtonAll.Checked = false;

                RadioButtonFrom.ImageIndex = 1;
            }
            else
            {
                RadioButtonFrom.ImageIndex = 0;
            }
        }

        /// <summary>
        /// OK is enabled exactly when at least one data-kind box is checked. The daylight saving
        /// box does not count.
        /// </summary>
        private void UpdateBtnOK()
        {
            BtnOK.Enabled = CheckBoxSettings.Checked ||
                            CheckBoxAlarm.Checked ||
                            CheckBoxData.Checked ||
                            CheckBoxRBAM.Checked ||
                            CheckBoxHrConc.Checked ||
                            CheckBoxDiagnostic.Checked ||
                            CheckBoxFlowStatistics.Checked ||
                            CheckBox5MinFlow.Checked;
        }

        /// <summary>
        /// Shared by every checkbox, so sender decides which image to swap. Checking hourly
        /// concentration forces Diagnostic on, but only when Diagnostic is offered; unchecking it
        /// leaves Diagnostic as it was. A change to Diagnostic re-enters this handler for that box
        /// before OK is updated.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            if (checkBox.Checked)
            {
                checkBox.ImageIndex = 1;
            }
            else
            {
                checkBox.ImageIndex = 0;
            }

            if (CheckBoxHrConc.Equals(checkBox) && CheckBoxDiagnostic.Visible)
            {
                CheckBoxDiagnostic.Checked = CheckBoxHrConc.Checked || CheckBoxDiagnostic.Checked;
            }

            UpdateBtnOK();
        }
    }
}
