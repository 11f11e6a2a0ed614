namespace Comet2
{
    partial class CometMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.ToolStripMain = new System.Windows.Forms.ToolStrip();
            this.ButtonAddStation = new System.Windows.Forms.ToolStripButton();
            this.ButtonImportStation = new System.Windows.Forms.ToolStripButton();
            this.ButtonModifyStation = new System.Windows.Forms.ToolStripButton();
            this.ButtonRemoveStation = new System.Windows.Forms.ToolStripButton();
            this.ButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.SeparatorStation = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonRetrieve = new System.Windows.Forms.ToolStripButton();
            this.ButtonMonitor = new System.Windows.Forms.ToolStripButton();
            this.ButtonTerminal = new System.Windows.Forms.ToolStripButton();
            this.ButtonRemote = new System.Windows.Forms.ToolStripButton();
            this.ButtonGetConfig = new System.Windows.Forms.ToolStripButton();
            this.ButtonSetConfig = new System.Windows.Forms.ToolStripButton();
            this.ButtonClearData = new System.Windows.Forms.ToolStripButton();
            this.ButtonClearAlarm = new System.Windows.Forms.ToolStripButton();
            this.ButtonStop = new System.Windows.Forms.ToolStripButton();
            this.SeparatorDevice = new System.Windows.Forms.ToolStripSeparator();
            this.DropDownTreeMode = new System.Windows.Forms.ToolStripDropDownButton();
            this.MenuItemMasterTree = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSlaveTree = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBothTrees = new System.Windows.Forms.ToolStripMenuItem();
            this.DropDownLanguage = new System.Windows.Forms.ToolStripDropDownButton();
            this.ButtonAbout = new System.Windows.Forms.ToolStripButton();
            this.ButtonQuit = new System.Windows.Forms.ToolStripButton();
            this.SplitContainerMain = new System.Windows.Forms.SplitContainer();
            this.SystemTree = new TelneTec.CometSystemTree();
            this.PanelPlugIn = new System.Windows.Forms.Panel();
            this.ToolStripMain.SuspendLayout();
            this.SplitContainerMain.Panel1.SuspendLayout();
            this.SplitContainerMain.Panel2.SuspendLayout();
            this.SplitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStripMain
            // 
            this.ToolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonAddStation,
            this.ButtonImportStation,
            this.ButtonModifyStation,
            this.ButtonRemoveStation,
            this.ButtonRefresh,
            this.SeparatorStation,
            this.ButtonRetrieve,
            this.ButtonMonitor,
            this.ButtonTerminal,
            this.ButtonRemote,
            this.ButtonGetConfig,
            this.ButtonSetConfig,
            this.ButtonClearData,
            this.ButtonClearAlarm,
            this.ButtonStop,
            this.SeparatorDevice,
            this.DropDownTreeMode,
            this.DropDownLanguage,
            this.ButtonAbout,
            this.ButtonQuit});
            this.ToolStripMain.Location = new System.Drawing.Point(0, 0);
            this.ToolStripMain.Name = "ToolStripMain";
            this.ToolStripMain.Size = new System.Drawing.Size(1024, 55);
            this.ToolStripMain.TabIndex = 0;
            // 
            // Tool strip items: image above text
            // 
            SetUpItem(this.ButtonAddStation, "ButtonAddStation", "Add Station", global::Comet2.Properties.Resources.Add_Icon, this.ButtonAddStation_Click);
            SetUpItem(this.ButtonImportStation, "ButtonImportStation", "Import Stations", global::Comet2.Properties.Resources.folder_user, this.ButtonImportStation_Click);
            SetUpItem(this.ButtonModifyStation, "ButtonModifyStation", "Modify Station", global::Comet2.Properties.Resources.Setting_Icon, this.ButtonModifyStation_Click);
            SetUpItem(this.ButtonRemoveStation, "ButtonRemoveStation", "Remove Station", global::Comet2.Properties.Resources.Remove_Icon, this.ButtonRemoveStation_Click);
            SetUpItem(this.ButtonRefresh, "ButtonRefresh", "Refresh", global::Comet2.Properties.Resources.Circle, this.ButtonRefresh_Click);
            SetUpItem(this.ButtonRetrieve, "ButtonRetrieve", "Retrieve", global::Comet2.Properties.Resources.Retreve_Icon, this.ButtonRetrieve_Click);
            SetUpItem(this.ButtonMonitor, "ButtonMonitor", "Monitor", global::Comet2.Properties.Resources.Monitor_Icon_32px, this.ButtonMonitor_Click);
            SetUpItem(this.ButtonTerminal, "ButtonTerminal", "Terminal", global::Comet2.Properties.Resources.Terminal_Icon, this.ButtonTerminal_Click);
            SetUpItem(this.ButtonRemote, "ButtonRemote", "Remote Control", global::Comet2.Properties.Resources.Remote_Control_Icon_32px, this.ButtonRemote_Click);
            SetUpItem(this.ButtonGetConfig, "ButtonGetConfig", "Get Config", global::Comet2.Properties.Resources.Get_Settings_Icon_32px, this.ButtonGetConfig_Click);
            SetUpItem(this.ButtonSetConfig, "ButtonSetConfig", "Set Config", global::Comet2.Properties.Resources.Set_Settings_Icon, this.ButtonSetConfig_Click);
            SetUpItem(this.ButtonClearData, "ButtonClearData", "Clear Data", global::Comet2.Properties.Resources.Clear_Data_Icon_32px, this.ButtonClearData_Click);
            SetUpItem(this.ButtonClearAlarm, "ButtonClearAlarm", "Clear Alarm", global::Comet2.Properties.Resources.Clear_Alarms_Icon_32px, this.ButtonClearAlarm_Click);
            SetUpItem(this.ButtonStop, "ButtonStop", "Stop", global::Comet2.Properties.Resources.CloseRed, this.ButtonStop_Click);
            SetUpItem(this.DropDownTreeMode, "DropDownTreeMode", "Tree Mode", global::Comet2.Properties.Resources.Tile, null);
            SetUpItem(this.DropDownLanguage, "DropDownLanguage", "Language", global::Comet2.Properties.Resources.e_book_reader_white, null);
            SetUpItem(this.ButtonAbout, "ButtonAbout", "About", global::Comet2.Properties.Resources.About_Icon, this.ButtonAbout_Click);
            SetUpItem(this.ButtonQuit, "ButtonQuit", "Quit", global::Comet2.Properties.Resources.Quit_con_32px, this.ButtonQuit_Click);
            // 
            // DropDownTreeMode
            // 
            this.DropDownTreeMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMasterTree,
            this.MenuItemSlaveTree,
            this.MenuItemBothTrees});
            this.MenuItemMasterTree.Name = "MenuItemMasterTree";
            this.MenuItemMasterTree.Text = "Stations";
            this.MenuItemMasterTree.Click += new System.EventHandler(this.MenuItemMasterTree_Click);
            this.MenuItemSlaveTree.Name = "MenuItemSlaveTree";
            this.MenuItemSlaveTree.Text = "Data Folders";
            this.MenuItemSlaveTree.Click += new System.EventHandler(this.MenuItemSlaveTree_Click);
            this.MenuItemBothTrees.Name = "MenuItemBothTrees";
            this.MenuItemBothTrees.Text = "Stations + Data Folders";
            this.MenuItemBothTrees.Click += new System.EventHandler(this.MenuItemBothTrees_Click);
            // 
            // SplitContainerMain
            // 
            this.SplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerMain.Location = new System.Drawing.Point(0, 55);
            this.SplitContainerMain.Name = "SplitContainerMain";
            this.SplitContainerMain.Panel1.Controls.Add(this.SystemTree);
            this.SplitContainerMain.Panel2.Controls.Add(this.PanelPlugIn);
            this.SplitContainerMain.Size = new System.Drawing.Size(1024, 633);
            this.SplitContainerMain.SplitterDistance = 300;
            this.SplitContainerMain.TabIndex = 1;
            // 
            // SystemTree
            // 
            this.SystemTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SystemTree.Name = "SystemTree";
            this.SystemTree.TabIndex = 0;
            this.SystemTree.OnNodeChanged += new System.EventHandler(this.SystemTree_OnNodeChanged);
            this.SystemTree.OnStationUpdated += new System.EventHandler(this.SystemTree_OnStationUpdated);
            this.SystemTree.OnFatalError += new System.EventHandler(this.SystemTree_OnFatalError);
            this.SystemTree.OnPlugInMsg += new System.EventHandler<ClassLibraryBase.GenericEventArgs<TelneTec.XmlEvent>>(this.SystemTree_OnPlugInMsg);
            // 
            // PanelPlugIn
            // 
            this.PanelPlugIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelPlugIn.Name = "PanelPlugIn";
            this.PanelPlugIn.TabIndex = 0;
            // 
            // CometMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 688);
            this.Controls.Add(this.SplitContainerMain);
            this.Controls.Add(this.ToolStripMain);
            this.Name = "CometMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CometMain_FormClosing);
            this.Load += new System.EventHandler(this.CometMain_Load);
            this.ToolStripMain.ResumeLayout(false);
            this.ToolStripMain.PerformLayout();
            this.SplitContainerMain.Panel1.ResumeLayout(false);
            this.SplitContainerMain.Panel2.ResumeLayout(false);
            this.SplitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStrip ToolStripMain;
        private System.Windows.Forms.ToolStripButton ButtonAddStation;
        private System.Windows.Forms.ToolStripButton ButtonImportStation;
        private System.Windows.Forms.ToolStripButton ButtonModifyStation;
        private System.Windows.Forms.ToolStripButton ButtonRemoveStation;
        private System.Windows.Forms.ToolStripButton ButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator SeparatorStation;
        private System.Windows.Forms.ToolStripButton ButtonRetrieve;
        private System.Windows.Forms.ToolStripButton ButtonMonitor;
        private System.Windows.Forms.ToolStripButton ButtonTerminal;
        private System.Windows.Forms.ToolStripButton ButtonRemote;
        private System.Windows.Forms.ToolStripButton ButtonGetConfig;
        private System.Windows.Forms.ToolStripButton ButtonSetConfig;
        private System.Windows.Forms.ToolStripButton ButtonClearData;
        private System.Windows.Forms.ToolStripButton ButtonClearAlarm;
        private System.Windows.Forms.ToolStripButton ButtonStop;
        private System.Windows.Forms.ToolStripSeparator SeparatorDevice;
        private System.Windows.Forms.ToolStripDropDownButton DropDownTreeMode;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMasterTree;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSlaveTree;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBothTrees;
        private System.Windows.Forms.ToolStripDropDownButton DropDownLanguage;
        private System.Windows.Forms.ToolStripButton ButtonAbout;
        private System.Windows.Forms.ToolStripButton ButtonQuit;
        private System.Windows.Forms.SplitContainer SplitContainerMain;
        private TelneTec.CometSystemTree SystemTree;
        private System.Windows.Forms.Panel PanelPlugIn;
    }
}
