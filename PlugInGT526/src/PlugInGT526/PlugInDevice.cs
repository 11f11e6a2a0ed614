using System.ComponentModel;
using System.Windows.Forms;

namespace PlugInGT526
{
    /// <summary>
    /// Device plug-in for the GT-526. ToolboxItem(false) keeps it out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugInDevice : TelneTec.PlugInBase0020Device
    {
        private IContainer components = null;

        #region Constructor, Destructor, and Initialization

        public PlugInDevice()
        {
            InitializeComponent();
            //////////////////////////////////////////////////////////////////////////
            // Specified for model data
            //////////////////////////////////////////////////////////////////////////
            Model = "GT-526";
            // LegacyModel is set to the same string as Model.
            LegacyModel = "GT-526";
            Category = TelneTec.CategoryTag.ParticleCounter;
        }

        #endregion

        #region Protected Overridable Methods

        /// <summary>
        /// Get the function string of the plug-in in XML format for the configuration profile.
        ///     return the string of Function xml control
        /// </summary>
        protected override string GetFuncXmlString()
        {
            TelneTec.XmlControl FuncXml = new TelneTec.XmlControl(TelneTec.XmlTag.Func);

            FuncXml.UpdateXmlElement(null, TelneTec.XmlTag.LegacyModel, true);
            FuncXml.UpdateXmlElement(null, TelneTec.XmlTag.Info, true);

            // Retrieve holds RetrieveSettings and RetrieveData. The three RetrieveData entries must
            // match the cases in TerminalThread.RetrieveData; a tag with no case there only wakes
            // the device.
            System.Xml.XmlNode XmlCommandRoot = FuncXml.UpdateXmlElement(null, TelneTec.XmlTag.Retrieve, true);

            FuncXml.UpdateXmlElement(XmlCommandRoot, TelneTec.XmlTag.RetrieveSettings, true);
            System.Xml.XmlNode XmlGetRoot = FuncXml.UpdateXmlElement(XmlCommandRoot, TelneTec.XmlTag.RetrieveData, true);
            FuncXml.UpdateXmlElement(XmlGetRoot, TelneTec.XmlTag.All, true);
            FuncXml.UpdateXmlElement(XmlGetRoot, TelneTec.XmlTag.New, true);
            FuncXml.UpdateXmlElement(XmlGetRoot, TelneTec.XmlTag.Last, TelneTec.XmlTag.RecordCount);

            return FuncXml.ToString();
        }

        /// <summary>
        /// Initialize and register the thread job
        /// </summary>
        protected override void Init()
        {
            base.Init();
            // The thread is built with Model, so Model must be set in the constructor before Init
            // runs.
            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only this level's container, then chains to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize the Components for Visual Studio Designer

        private void InitializeComponent()
        {
            TabPageConnect.SuspendLayout();
            TabCtrlDevice.SuspendLayout();
            TabPageTerminal.SuspendLayout();
            TabCtrlPlugIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // PlugInDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PlugInDevice";
            TabPageConnect.ResumeLayout(false);
            TabCtrlDevice.ResumeLayout(false);
            TabPageTerminal.ResumeLayout(false);
            TabCtrlPlugIn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
