using System;
using System.Drawing;
using System.Windows.Forms;

using ClassLibraryBase;
using ClassLibraryLanguage;
using TelneTec;

namespace Comet2
{
    /// <summary>
    /// The main window: the station tree on the left, the selected station's plug-in on the
    /// right, and one tool strip with the actions of the tree and of the plug-ins.
    /// </summary>
    public partial class CometMain : Form
    {
        private static readonly string IniSection = "Comet";
        private static readonly string IniKeyRegistered = "Registered";

        // Globalized strings; the toggles show their "ON" text while the job runs.
        private string StrMonitor = "Monitor";
        private string StrMonitorOn = "Monitor ON";
        private string StrTerminal = "Terminal";
        private string StrTerminalOn = "Terminal ON";
        private string StrRemote = "Remote Control";
        private string StrRemoteOn = "Remote Control ON";

        private string RootDataFolder;

        // States reported by the plug-in of the selected station through OnPlugInMsg.
        private bool PortOpened;
        private bool MonitorOn;
        private bool RemoteOn;
        private bool JobRunning;
        private TreeNode CurrentStationNode;

        public CometMain()
        {
            InitializeComponent();
            // Node controls take the container when they are created, so it is set before Init.
            SystemTree.PlugInContainer = PanelPlugIn;
            Text = Program.ProjectConstant.ProjectName;
        }

        private void SetUpItem(ToolStripItem Item, string Name, string Text, Image Image, EventHandler Click)
        {
            Item.Name = Name;
            Item.Text = Text;
            Item.Image = Image;
            Item.ImageScaling = ToolStripItemImageScaling.None;
            Item.TextImageRelation = TextImageRelation.ImageAboveText;
            if (Click != null)
                Item.Click += Click;
        }

        private void CometMain_Load(object sender, EventArgs e)
        {
            foreach (LanguageUtility.ThreeLetterWindowsLanguageType ID in LanguageUtility.GetAvailableLanguageList())
            {
                ToolStripMenuItem Item = new ToolStripMenuItem(new LanguageUtility.LanguageItem(ID).ToString());
                Item.Tag = ID;
                Item.Click += MenuItemLanguage_Click;
                DropDownLanguage.DropDownItems.Add(Item);
            }

            // The data folder is created when missing; Init raises OnStationUpdated either way.
            RootDataFolder = DirectoryFunc.GetProjectDataFolder(string.Empty, true);
            DirectoryFunc.CheckFolderExists(RootDataFolder);
            SystemTree.Init(RootDataFolder);
            SystemTree.ShowMasterTree();
            SystemTree.SearchMasterTree(RootDataFolder);

            GlobalizeText();
            UpdateActions();
            // The progress window's Cancel stops the selected station's job, as Stop does.
            DeviceProgress.OnCancel += ButtonStop_Click;
            ReportMQTT.ReportVersion();
        }

        private void GlobalizeText()
        {
            ButtonAddStation.Text = UtilityFunc.GetResourceString("ADDSTN", ButtonAddStation.Text);
            ButtonImportStation.Text = UtilityFunc.GetResourceString("IMPSTNTTL", ButtonImportStation.Text);
            ButtonModifyStation.Text = UtilityFunc.GetResourceString("MODSTN", ButtonModifyStation.Text);
            ButtonRemoveStation.Text = UtilityFunc.GetResourceString("DEL", ButtonRemoveStation.Text);
            ButtonRefresh.Text = UtilityFunc.GetResourceString("Refresh", ButtonRefresh.Text);
            ButtonRetrieve.Text = UtilityFunc.GetResourceString("RETR", ButtonRetrieve.Text);
            StrMonitor = UtilityFunc.GetResourceString("MNTR", StrMonitor);
            StrMonitorOn = UtilityFunc.GetResourceString("MNTRON", StrMonitorOn);
            StrTerminal = UtilityFunc.GetResourceString("TML", StrTerminal);
            StrTerminalOn = UtilityFunc.GetResourceString("TMLON", StrTerminalOn);
            StrRemote = UtilityFunc.GetResourceString("RMTCTRL", StrRemote);
            StrRemoteOn = UtilityFunc.GetResourceString("RMTCTRLON", StrRemoteOn);
            ButtonGetConfig.Text = UtilityFunc.GetResourceString("GCFG", ButtonGetConfig.Text);
            ButtonSetConfig.Text = UtilityFunc.GetResourceString("SCFG", ButtonSetConfig.Text);
            ButtonClearData.Text = UtilityFunc.GetResourceString("CLRDAT", ButtonClearData.Text);
            ButtonClearAlarm.Text = UtilityFunc.GetResourceString("CLRALM", ButtonClearAlarm.Text);
            ButtonStop.Text = UtilityFunc.GetResourceString("CAN", ButtonStop.Text);
            DropDownTreeMode.Text = UtilityFunc.GetResourceString("TREEMODE", DropDownTreeMode.Text);
            MenuItemMasterTree.Text = UtilityFunc.GetResourceString("STNS", "Stations");
            MenuItemSlaveTree.Text = UtilityFunc.GetResourceString("DATFLD", "Data Folders");
            MenuItemBothTrees.Text = MenuItemMasterTree.Text + " + " + MenuItemSlaveTree.Text;
            DropDownLanguage.Text = UtilityFunc.GetResourceString("Language", DropDownLanguage.Text);
            ButtonAbout.Text = UtilityFunc.GetResourceString("ABT", ButtonAbout.Text);
            ButtonQuit.Text = UtilityFunc.GetResourceString("QUT", ButtonQuit.Text);

            foreach (ToolStripMenuItem Item in DropDownLanguage.DropDownItems)
                Item.Checked = (LanguageUtility.LanguageType == (LanguageUtility.ThreeLetterWindowsLanguageType)Item.Tag);

            // The tree passes the translation on to the plug-in of the selected node.
            SystemTree.GlobalizeText();
            UpdateActions();
        }

        /// <summary>
        /// Station actions need a station or one of its data folders selected; device actions
        /// also need a local (not cloud) device. While the terminal port is open the tree is
        /// locked, so stations cannot be added, changed or reloaded. While a job, monitoring or
        /// remote control runs, only Stop and the toggle that runs stay usable.
        /// </summary>
        private void UpdateActions()
        {
            TreeNodeControl NodeCtrl = SystemTree.SelectedNodeCtrl;
            bool Station = (NodeCtrl != null) && (NodeCtrl.StationNodeCtrl != null);
            bool Device = Station && !NodeCtrl.IsCloudDevice;
            bool Busy = JobRunning || MonitorOn || RemoteOn;
            bool TreeReady = !string.IsNullOrEmpty(SystemTree.RootDataFolder) && !PortOpened;

            ButtonAddStation.Enabled = TreeReady;
            ButtonImportStation.Enabled = TreeReady;
            ButtonRefresh.Enabled = TreeReady && !Busy;
            ButtonModifyStation.Enabled = TreeReady && Station && !Busy;
            ButtonRemoveStation.Enabled = TreeReady && Station && !Busy;

            ButtonRetrieve.Enabled = Station && !Busy;
            ButtonMonitor.Enabled = Device && !JobRunning && !RemoteOn;
            ButtonTerminal.Enabled = Device && !Busy;
            ButtonRemote.Enabled = Device && !JobRunning && !MonitorOn;
            ButtonGetConfig.Enabled = Device && !Busy;
            ButtonSetConfig.Enabled = Device && !Busy;
            ButtonClearData.Enabled = Device && !Busy;
            ButtonClearAlarm.Enabled = Device && !Busy;
            ButtonStop.Enabled = Station;

            ButtonMonitor.Checked = MonitorOn;
            ButtonMonitor.Text = MonitorOn ? StrMonitorOn : StrMonitor;
            ButtonTerminal.Checked = PortOpened;
            ButtonTerminal.Text = PortOpened ? StrTerminalOn : StrTerminal;
            ButtonRemote.Checked = RemoteOn;
            ButtonRemote.Text = RemoteOn ? StrRemoteOn : StrRemote;
        }

        private void SystemTree_OnNodeChanged(object sender, EventArgs e)
        {
            // Another station disposes the plug-in of the previous one, and its states with it.
            TreeNodeControl NodeCtrl = SystemTree.SelectedNodeCtrl;
            TreeNode StationNode = (NodeCtrl == null) ? null : NodeCtrl.StationNode;
            if (StationNode != CurrentStationNode)
            {
                MonitorOn = false;
                RemoteOn = false;
                JobRunning = false;
                CurrentStationNode = StationNode;
            }
            UpdateActions();
        }

        private void SystemTree_OnStationUpdated(object sender, EventArgs e)
        {
            UpdateActions();
        }

        private void SystemTree_OnFatalError(object sender, EventArgs e)
        {
            // The root data folder is gone; the tree has told the user the program stops.
            Close();
        }

        private void SystemTree_OnPlugInMsg(object sender, GenericEventArgs<XmlEvent> e)
        {
            switch (e.Argument.EventValue)
            {
                case XmlTag.OpenPort:
                    PortOpened = (e.Argument.ItemValue != XmlTag.Failed);
                    break;
                case XmlTag.ClosePort:
                    // A failed or stopped job drops its end marker with the queue, but it always
                    // ends with the port closed.
                    PortOpened = false;
                    JobRunning = false;
                    break;
                case XmlTag.MonitorON:
                    MonitorOn = true;
                    break;
                case XmlTag.MonitorOFF:
                    MonitorOn = false;
                    break;
                case XmlTag.RemoteON:
                    RemoteOn = true;
                    break;
                case XmlTag.RemoteOFF:
                    RemoteOn = false;
                    break;
                case XmlTag.RetrieveJobStart:
                case XmlTag.BatchJobStart:
                    JobRunning = true;
                    break;
                case XmlTag.RetrieveJobEnd:
                case XmlTag.BatchJobEnd:
                    JobRunning = false;
                    break;
            }
            UpdateActions();
        }

        #region Station actions
        private void ButtonAddStation_Click(object sender, EventArgs e)
        {
            SystemTree.AddStation();
        }

        private void ButtonImportStation_Click(object sender, EventArgs e)
        {
            SystemTree.ImportStation();
            // An import rebuilds the tree and selects nothing; the root is selected as after Refresh.
            if ((SystemTree.SelectedNode == null) || (SystemTree.SelectedNode.TreeView == null))
                SystemTree.SearchMasterTree(RootDataFolder);
        }

        private void ButtonModifyStation_Click(object sender, EventArgs e)
        {
            SystemTree.EditStation();
        }

        private void ButtonRemoveStation_Click(object sender, EventArgs e)
        {
            SystemTree.RemoveStation();
        }

        private void ButtonRefresh_Click(object sender, EventArgs e)
        {
            SystemTree.Init(RootDataFolder);
            SystemTree.SearchMasterTree(RootDataFolder);
        }
        #endregion

        #region Device actions
        /// <summary>
        /// Queued by the tree for the selected node; the tree turns Retrieve and Monitor into a
        /// new dated data folder and Terminal into OpenPort or ClosePort, and sends the others to
        /// the station's plug-in.
        /// </summary>
        private void Dispatch(XmlTag Action)
        {
            SystemTree.ActionDispatch(new XmlEvent(XmlTag.Command, Action, XmlTag.None, null));
        }

        private void ButtonRetrieve_Click(object sender, EventArgs e)
        {
            Dispatch(XmlTag.Retrieve);
        }

        private void ButtonMonitor_Click(object sender, EventArgs e)
        {
            Dispatch(XmlTag.Monitor);
        }

        private void ButtonTerminal_Click(object sender, EventArgs e)
        {
            Dispatch(XmlTag.Terminal);
        }

        private void ButtonRemote_Click(object sender, EventArgs e)
        {
            Dispatch(XmlTag.Remote);
        }

        private void ButtonGetConfig_Click(object sender, EventArgs e)
        {
            Dispatch(XmlTag.GetConfig);
        }

        private void ButtonSetConfig_Click(object sender, EventArgs e)
        {
            Dispatch(XmlTag.SetConfig);
        }

        private void ButtonClearData_Click(object sender, EventArgs e)
        {
            Dispatch(XmlTag.ClearData);
        }

        private void ButtonClearAlarm_Click(object sender, EventArgs e)
        {
            Dispatch(XmlTag.ClearAlarm);
        }

        private void ButtonStop_Click(object sender, EventArgs e)
        {
            Dispatch(XmlTag.InterruptJob);
        }
        #endregion

        #region Tree mode, language, about, quit
        private void MenuItemMasterTree_Click(object sender, EventArgs e)
        {
            SystemTree.ShowMasterTree();
        }

        private void MenuItemSlaveTree_Click(object sender, EventArgs e)
        {
            SystemTree.ShowSlaveTree();
        }

        private void MenuItemBothTrees_Click(object sender, EventArgs e)
        {
            SystemTree.ShowBothTrees();
        }

        private void MenuItemLanguage_Click(object sender, EventArgs e)
        {
            LanguageUtility.SetLanguageName((LanguageUtility.ThreeLetterWindowsLanguageType)(sender as ToolStripItem).Tag);
            GlobalizeText();
        }

        private void ButtonAbout_Click(object sender, EventArgs e)
        {
            // The registration flag is kept in the system INI, which is saved when the program
            // ends.
            bool Registered;
            bool.TryParse(AccessoryLibrary.SystemIniCtrl.GetValue(IniSection, IniKeyRegistered, false.ToString()), out Registered);
            using (CometAbout Dlg = new CometAbout())
            {
                Dlg.Registered = Registered;
                Dlg.ShowDialog(this);
                AccessoryLibrary.SystemIniCtrl.SetValue(IniSection, IniKeyRegistered, Dlg.Registered.ToString());
            }
        }

        private void ButtonQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CometMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemTree.Clear();
            DeviceProgress.OnCancel -= ButtonStop_Click;
            ReportMQTT.Close();
        }
        #endregion
    }
}
