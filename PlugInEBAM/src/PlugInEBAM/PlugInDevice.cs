/*
 * Defines the plug-in for a device whose model is "E-BAM", placed in the BAM category and driven
 * through an LCD remote. It publishes its supported functions as an XML string and, in Init,
 * installs a TerminalThread for all logger talk. The thread probes the logger during wake-up and
 * keeps the answer in a field. Each retrieval reads that field to choose between the inherited
 * 7500 command handling and its own escape commands. Wake-up must therefore run before any
 * retrieval, because the field is false until then.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TelneTec;
using ClassLibraryGenericDevice;
using ClassLibraryBase;

namespace PlugInEBAM
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the Windows Forms designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugInDevice : PlugInBase0020Device
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region constructor

        public PlugInDevice()
            : base()
        {
            InitializeComponent();

            Model = "E-BAM";
            LegacyModel = "E-BAM";

            RemoteCtrlType = PlugInBase0020Device.RemoteControlType.LcdRemote;

            Category = CategoryTag.BAM;
        }

        #endregion

        protected override string GetFuncXmlString()
        {
            // Declares the supported functions. RetrieveData, RetrieveAlarm and RetrieveDiagnostic
            // each get the same four range tags that RetrieveData switches on.
            XmlControl Xml = new XmlControl(XmlTag.Func);
            // A null parent places these flags directly under the Func root.
            Xml.UpdateXmlElement(null, XmlTag.ExtDiagnosticMode, true);
            Xml.UpdateXmlElement(null, XmlTag.RunningMaxControl, true);
            Xml.UpdateXmlElement(null, XmlTag.Alert, true);
            Xml.UpdateXmlElement(null, XmlTag.ConfigUpgrade, true);

            // The returned Retrieve node becomes the parent of the settings entry and of the three
            // retrieve nodes below it.
            XmlNode xmlSensorStatus = Xml.UpdateXmlElement(null, XmlTag.Retrieve, true);
            Xml.UpdateXmlElement(xmlSensorStatus, XmlTag.RetrieveSettings, true);

            XmlNode xmlSetting = Xml.UpdateXmlElement(xmlSensorStatus, XmlTag.RetrieveData, true);
            Xml.UpdateXmlElement(xmlSetting, XmlTag.All, true);
            Xml.UpdateXmlElement(xmlSetting, XmlTag.New, true);
            // Last is given RecordCount as its value instead of true.
            Xml.UpdateXmlElement(xmlSetting, XmlTag.Last, XmlTag.RecordCount);
            Xml.UpdateXmlElement(xmlSetting, XmlTag.Since, true);

            XmlNode xmlConstantMode = Xml.UpdateXmlElement(xmlSensorStatus, XmlTag.RetrieveAlarm, true);
            Xml.UpdateXmlElement(xmlConstantMode, XmlTag.All, true);
            Xml.UpdateXmlElement(xmlConstantMode, XmlTag.New, true);
            Xml.UpdateXmlElement(xmlConstantMode, XmlTag.Last, XmlTag.RecordCount);
            Xml.UpdateXmlElement(xmlConstantMode, XmlTag.Since, true);

            XmlNode xmlAverageMode = Xml.UpdateXmlElement(xmlSensorStatus, XmlTag.RetrieveDiagnostic, true);
            Xml.UpdateXmlElement(xmlAverageMode, XmlTag.All, true);
            Xml.UpdateXmlElement(xmlAverageMode, XmlTag.New, true);
            Xml.UpdateXmlElement(xmlAverageMode, XmlTag.Last, XmlTag.RecordCount);
            Xml.UpdateXmlElement(xmlAverageMode, XmlTag.Since, true);


            // The caller receives the serialized XML, not the XmlControl object.
            return Xml.ToString();
        }

        #region override init

        protected override void Init()
        {
            base.Init();
            // base.Init runs first, then the thread is built from Model and TerminalDeviceCtrl and
            // handed back to that same control.
            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        #endregion


        /// <summary>
        /// Disposes the designer container only when called with disposing true, then always defers
        /// to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }

    public class TerminalThread : TerminalThread7500PRcmd
    {
        #region variable

        /// <summary>
        /// False until WakeUpLogger sets it, so every retrieval override depends on wake-up having
        /// run first.
        /// </summary>
        bool Is7500;

        #endregion

        public TerminalThread(string Model, object ParentCtrl) : base(Model, ParentCtrl)
        {

        }

        protected override bool WakeUpLogger(ThreadJobControl JobCtrl)
        {
            // Sends an escape query with short waits and buffered recording; a reply matching
            // "7500" selects the inherited command set for this whole session.
            Is7500 = TerminalCtrl.TalkToLogger("\x1B#\r", "7500", ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            if (Is7500)
            {
                return base.WakeUpLogger(JobCtrl);
            }
            // Any other reply falls back to this class's own wake-up command.
            return ExecWakeUp();
        }

        protected override bool RetrieveSettings(ThreadJobControl JobCtrl)
        {
            if (Is7500)
            {
                return base.RetrieveSettings(JobCtrl);
            }
            else
            {
                // Text retrievals clear StartingID, while the CSV data path sets it to the Time
                // column title.
                StartingID = null;
                return ExecGetTXT("\x1BPFE\r", JobCtrl.OutPutFile.FullFileName) ;
            }
        }
        protected override bool RetrieveAlarm(ThreadJobControl JobCtrl)
        {
            if (Is7500)
            {
                return base.RetrieveAlarm(JobCtrl);
            }
            else
            {
                StartingID = null;
                // Alarm and diagnostic use different commands with the same argument, and both
                // write to the job's output file.
                return ExecGetTXT("\x1BPF3 -9999\r", JobCtrl.OutPutFile.FullFileName);
            }
        }
        protected override bool RetrieveDiagnostic(ThreadJobControl JobCtrl)
        {
            if (Is7500)
            {
                return base.RetrieveDiagnostic(JobCtrl);
            }
            else
            {
                StartingID = null;
                return ExecGetTXT("\x1BPF4 -9999\r", JobCtrl.OutPutFile.FullFileName);
            }
        }
        protected override bool RetrieveData(ThreadJobControl JobCtrl)
        {
            if (Is7500)
            {
                return base.RetrieveData(JobCtrl);
            }
            else
            {
                bool IsOperateOK;

                // The && short-circuits, so when DataTag is not an XmlItem no wake-up is sent and
                // the method returns false.
                IsOperateOK = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

                if (IsOperateOK)
                {
                    StartingID = IdCsvTitle.Time.ToString();

                    // A tag other than these four reads nothing and leaves IsOperateOK at the
                    // wake-up result, so the call still returns true.
                    switch ((JobCtrl.DataTag as XmlItem).XmlName)
                    {
                        case XmlTag.All:
                            IsOperateOK = ExecGetCSV("2", JobCtrl, 1);
                            break;
                        // These three tags are read with the same command, "3"; All uses "2".
                        case XmlTag.New:
                        case XmlTag.Since:
                        case XmlTag.Last:
                            IsOperateOK = ExecGetCSV("3", JobCtrl, 1);
                            break;
                    }
                }

                return IsOperateOK;
            }
        }
    }
}
