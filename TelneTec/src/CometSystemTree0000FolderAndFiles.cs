/*
 * Shows a root data folder on disk as a tree of model folders, station folders and nested data
 * folders, and keeps a second tree that holds only the currently selected station's subtree. Init
 * resets all state and rebuilds the master tree from disk, deleting empty folders as it scans.
 * Selecting a master node refreshes the slave tree; selecting in the slave tree selects the
 * matching master node, and SkipSyncSlaveTree stops that from rebuilding the slave tree again. A
 * search box fills a flat results tree whose nodes point back to master nodes. Add, import, edit
 * and remove change disk and tree and raise OnStationUpdated; every node's TreeNodeControl Tag
 * routes plug-in messages to the virtual ActionDispatch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using ClassLibraryBase;
using MsgBox = System.Windows.Forms.MessageBox;


namespace TelneTec
{
    [System.ComponentModel.ToolboxItem(false)]
    public class CometSystemTree0000FolderAndFiles : UserControl
    {
        /// <summary>
        /// Layout chosen by ShowBothTrees, ShowMasterTree or ShowSlaveTree; SetFocus reads it to
        /// decide which tree gets the keyboard.
        /// </summary>
        private enum TreeVisibleType
        {
            MasterTree,
            SlaveTree,
            BothTrees
        }
        /// <summary>
        /// Starts as MasterTree, the enum's zero value, until one of the Show methods runs.
        /// </summary>
        TreeVisibleType TreeVisibleMode;
        /// <summary>
        /// Null until Init finds the root folder; its Tag is the Root TreeNodeControl, whose
        /// FullPath is the root data folder itself.
        /// </summary>
        protected TreeNode MasterRootNode;
        /// <summary>
        /// Root of the slave tree, which copies the text and Tag of the current station node; null
        /// when no station is selected, and UpdateSlaveTree uses that null to choose a full rebuild
        /// over an in-place update.
        /// </summary>
        private TreeNode SlaveRootNode;
        /// <summary>
        /// True only while SlaveTreeView_AfterSelect runs, so the master selection it causes does
        /// not rebuild the slave tree that started it.
        /// </summary>
        private bool SkipSyncSlaveTree;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelSearch;
        private System.Windows.Forms.Button ButtonClearSearch;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxSearch;
        private System.Windows.Forms.Panel PanelSearchImage;
        private System.Windows.Forms.Panel PanelMaster;
        private System.Windows.Forms.Panel PanelSlave;
        private System.Windows.Forms.Panel PanelSlaveDummy;
        private System.Windows.Forms.TreeView TreeViewSearch;
        private System.Windows.Forms.TreeView SlaveTreeView;
        private System.Windows.Forms.TreeView MasterTreeView;
        /// <summary>
        /// Hidden panel handed to every TreeNodeControl this class creates.
        /// </summary>
        protected System.Windows.Forms.Panel GarbageTank;

        /// <summary>
        /// English defaults; GlobalizeText replaces them from resources.
        /// </summary>
        string StrFolderError = "Folder Error";
        string StrFolderMissing = "Folder doesn't exist, may be deleted.\nThis Node will be removed";
        string StrRemoveStation = "Remove Station";
        string StrRemoveStationWarning = "Remove this Station?";
        string StrProcessingStationSetUp = "Processing Station Setup";

        /// <summary>
        /// Station controls: Init adds them in tree order, ExecAddStation appends and RemoveStation
        /// removes.
        /// </summary>
        protected List<TreeNodeControl> _ListStation = new List<TreeNodeControl>();

        /// <summary>
        /// Borderless, fill-docked trees give the single-tree look. The search tree and the master
        /// tree share PanelMaster, and whichever is brought to front is the one seen.
        /// </summary>
        public CometSystemTree0000FolderAndFiles()
        {
            InitializeComponent();
            TreeViewSearch.BorderStyle = BorderStyle.None;
            MasterTreeView.BorderStyle = BorderStyle.None;
            SlaveTreeView.BorderStyle = BorderStyle.None;
            TreeViewSearch.Dock = DockStyle.Fill;

            MasterTreeView.Dock = DockStyle.Fill;
            MasterTreeView.BringToFront();

            SlaveTreeView.Dock = DockStyle.Fill;
            SlaveTreeView.BringToFront();
        }

        /// <summary>
        /// Keeps the first two and last two backslash-separated segments and pads the middle with
        /// dots so the result is exactly Length characters, then tries the 3- and 2-segment forms
        /// before falling back to the last segment alone, which may still be longer than Length.
        /// Example: "C:\Data\Models\BAM\Station1" (27) with Length 20 gives L = 20-2-4-3-8-4 = -1
        /// for four segments, then L = 20-2-4-8-3 = 3, returning "C:\Data\...\Station1".
        /// </summary>
        private static string PathShortener(string Path, int Length)
        {
            if (Path.Length <= Length)
                return Path;

            // A path with no backslash yields one token, so it is returned whole by the
            // last-segment fallback.
            string[] Tokens = Path.Split('\\');
            if ((Tokens == null) || (Tokens.Length == 0))
                return Path;

            if (Tokens.Length >= 4)
            {
                // The trailing 4 counts the four separators the result adds, which is why the
                // output length comes out equal to Length.
                int L = Length - Tokens[0].Length - Tokens[1].Length -
                        Tokens[Tokens.Length - 2].Length - Tokens[Tokens.Length - 1].Length - 4;
                if (L > 0)
                {
                    return Tokens[0] + "\\" + Tokens[1] + "\\" + string.Empty.PadRight(L, '.') + "\\" +
                           Tokens[Tokens.Length - 2] + "\\" + Tokens[Tokens.Length - 1];
                }
            }

            if (Tokens.Length >= 3)
            {
                int L = Length - Tokens[0].Length - Tokens[1].Length - Tokens[Tokens.Length - 1].Length - 3;
                if (L > 0)
                    return Tokens[0] + "\\" + Tokens[1] + "\\" + string.Empty.PadRight(L, '.') + "\\" + Tokens[Tokens.Length - 1];
            }

            if (Tokens.Length >= 2)
            {
                int L = Length - Tokens[0].Length - Tokens[Tokens.Length - 1].Length - 2;
                if ((L > 0) && (Length > 0))
                    return Tokens[0] + "\\" + string.Empty.PadRight(L, '.') + "\\" + Tokens[Tokens.Length - 1];
            }

            return Tokens[Tokens.Length - 1];
        }

        /// <summary>
        /// Counts how many characters fit on one unwrapped line of the control's client area in its
        /// font. Doubling the text lets the count reach twice the text's length, so when the whole
        /// path fits the count stays above Path.Length and PathShortener returns the path
        /// unchanged.
        /// </summary>
        private static void GetFittedTextCount(Control Ctrl, string Text, out int CharFitted)
        {
            Text += Text;

            Font ctrlFont = Ctrl.Font;
            Rectangle ctrlClientRectangle = Ctrl.ClientRectangle;
            using (Graphics graphics = Ctrl.CreateGraphics())
            {
                StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Alignment = StringAlignment.Near;

                stringFormat.Trimming = StringTrimming.EllipsisCharacter;

                int linesFilled;
                graphics.MeasureString(Text, ctrlFont, ctrlClientRectangle.Size, stringFormat, out CharFitted, out linesFilled);
            }
        }

        /// <summary>
        /// Builds the removal notice with the "From:" and "To:" labels padded to the longer label
        /// plus one, so both folder names line up; with "From:" (5) and "To:" (3), L is 6 and "To:"
        /// gets three spaces.
        /// </summary>
        private string StrRemoveStationMessage(string FullPath, string NewFullPath)
        {
            StringBuilder Str = new StringBuilder();
            Str.AppendLine(UtilityFunc.GetResourceString("DELSTNMSG1", "Station has been removed from System Tree.\nData folders and files are kept.\nStation Folder Name has been renamed:"));
            string S1 = UtilityFunc.GetResourceString("DELSTNMSG2", "From:");
            string S2 = UtilityFunc.GetResourceString("DELSTNMSG3", "To:");
            int L = Math.Max(S1.Length, S2.Length) + 1;
            Str.AppendLine(S1.PadRight(L) + Path.GetFileName(FullPath));
            Str.AppendLine(S2.PadRight(L) + Path.GetFileName(NewFullPath));
            Str.AppendLine(UtilityFunc.GetResourceString("DELSTNMSG4", "\nTo put it back to System Tree:\n  1. Rename Station Folder Name back to original one manually\n  2. Re-Start program"));
            return Str.ToString();
        }

        /// <summary>
        /// Passes each field's current text with its resource key, so the English values declared
        /// above are what the lookups start from.
        /// </summary>
        public virtual void GlobalizeText()
        {
            StrFolderError = UtilityFunc.GetResourceString("FLDERR", StrFolderError);
            StrFolderMissing = UtilityFunc.GetResourceString("FLDMIS", StrFolderMissing);
            StrRemoveStation = UtilityFunc.GetResourceString("DELSTN", StrRemoveStation);
            StrRemoveStationWarning = UtilityFunc.GetResourceString("DELSTNW", StrRemoveStationWarning);
            StrProcessingStationSetUp = UtilityFunc.GetResourceString("PRCSTNSTUP", StrProcessingStationSetUp);
        }

        private void CometSystemTree0000FolderAndFiles_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes the Resize handler before adding it so repeated calls leave one subscription.
        /// The master panel is docked left at half width and the slave fills the rest; the dummy
        /// panel is 30 high like the search bar, which keeps both trees' tops level.
        /// </summary>
        public void ShowBothTrees()
        {
            this.Resize -= new System.EventHandler(this.CometSystemTree0000FolderAndFiles_Resize);
            TreeViewSearch.BorderStyle = BorderStyle.FixedSingle;
            MasterTreeView.BorderStyle = BorderStyle.FixedSingle;
            SlaveTreeView.BorderStyle = BorderStyle.FixedSingle;
            PanelMaster.Dock = DockStyle.Left;
            PanelMaster.Width = this.Width / 2;
            PanelSlaveDummy.Visible = true;
            PanelSlave.Dock = DockStyle.Fill;
            PanelSlave.BringToFront();
            this.Resize += new System.EventHandler(this.CometSystemTree0000FolderAndFiles_Resize);
            TreeVisibleMode = TreeVisibleType.BothTrees;
            SetFocus();
        }

        /// <summary>
        /// Detaches the Resize handler so the half split stops; the master panel fills the control
        /// and lies in front of the slave panel.
        /// </summary>
        public void ShowMasterTree()
        {
            this.Resize -= new System.EventHandler(this.CometSystemTree0000FolderAndFiles_Resize);
            TreeViewSearch.BorderStyle = BorderStyle.None;
            MasterTreeView.BorderStyle = BorderStyle.None;
            SlaveTreeView.BorderStyle = BorderStyle.None;
            PanelMaster.Dock = DockStyle.Fill;
            PanelMaster.BringToFront();
            TreeVisibleMode = TreeVisibleType.MasterTree;
            SetFocus();
        }

        /// <summary>
        /// The dummy spacer is hidden here because there is no search bar beside it to line up
        /// with.
        /// </summary>
        public void ShowSlaveTree()
        {
            this.Resize -= new System.EventHandler(this.CometSystemTree0000FolderAndFiles_Resize);
            TreeViewSearch.BorderStyle = BorderStyle.None;
            MasterTreeView.BorderStyle = BorderStyle.None;
            SlaveTreeView.BorderStyle = BorderStyle.None;
            PanelSlaveDummy.Visible = false;
            PanelSlave.Dock = DockStyle.Fill;
            PanelSlave.BringToFront();
            TreeVisibleMode = TreeVisibleType.SlaveTree;
            SetFocus();
        }

        /// <summary>
        /// In both-trees mode the master tree takes focus.
        /// </summary>
        public void SetFocus()
        {
            switch (TreeVisibleMode)
            {
                case TreeVisibleType.BothTrees:
                    MasterTreeView.Focus();
                    break;
                case TreeVisibleType.MasterTree:
                    MasterTreeView.Focus();
                    break;
                case TreeVisibleType.SlaveTree:
                    SlaveTreeView.Focus();
                    break;
            }
        }

        /// <summary>
        /// Keeps the split at half: if the control grows so the master is 200 wide and the slave
        /// 300, the master becomes 250 and the fill-docked slave takes the remaining width.
        /// </summary>
        private void CometSystemTree0000FolderAndFiles_Resize(object sender, EventArgs e)
        {
            PanelMaster.Width = (PanelSlave.Width + PanelMaster.Width) / 2;
        }

        /// <summary>
        /// Handed to every TreeNodeControl at creation, so it must be set before Init for the nodes
        /// to receive it.
        /// </summary>
        public Control PlugInContainer { get; set; }


        private void TreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The trees draw in Normal mode, so this is not raised (under Mono an OwnerDrawText node
            // handed back to default drawing shows its selected text without the highlight).
            e.DrawDefault = true;
        }

        /// <summary>
        /// Only the root node shows a shortened path, so only its text is refitted to the new
        /// width.
        /// </summary>
        private void TreeViewCtrl_SizeChanged(object sender, EventArgs e)
        {
            if (MasterRootNode != null)
            {
                AdjustNodeText(MasterRootNode, (MasterRootNode.Tag as TreeNodeControl).FullPath);
            }
        }

        /// <summary>
        /// Also bound to double-click on the search results; emptying the text fires TextChanged,
        /// which clears the results and brings the master tree back.
        /// </summary>
        private void ButtonClearSearch_Click(object sender, EventArgs e)
        {
            MaskedTextBoxSearch.Text = string.Empty;
        }

        /// <summary>
        /// Each change rebuilds the result list from scratch. The results tree's AfterSelect is
        /// detached during the rebuild so clearing and adding nodes cannot move the master
        /// selection.
        /// </summary>
        private void MaskedTextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(MaskedTextBoxSearch.Text))
            {
                TreeViewSearch.Nodes.Clear();
                MasterTreeView.BringToFront();
            }
            else
            {
                try
                {
                    TreeViewSearch.AfterSelect -= new TreeViewEventHandler(TreeViewSearch_AfterSelect);
                    TreeViewSearch.Nodes.Clear();
                    SearchAndBuild(MasterRootNode, MaskedTextBoxSearch.Text);
                }
                catch (Exception ex)
                {
                    ReportMQTT.ShowExceptionAndPostMqtt(ex);
                }
                finally
                {
                    TreeViewSearch.BringToFront();
                    TreeViewSearch.AfterSelect += new TreeViewEventHandler(TreeViewSearch_AfterSelect);
                    // Runs on every non-empty text change, so typing moves the master selection to
                    // the root and fires the master AfterSelect if the selection changes.
                    MasterTreeView.SelectedNode = MasterRootNode;
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order walk from the children of ParentNode, so the node passed in is
        /// never tested and results appear in tree order. Each matching node's text is tested as a
        /// case-insensitive substring, so "sta" matches "Station1 (SN)". Each result's Tag is the
        /// master TreeNode itself, which TreeViewSearch_AfterSelect relies on.
        /// </summary>
        private void SearchAndBuild(TreeNode ParentNode, string FilterID)
        {
            TreeNode Node = ParentNode.FirstNode;
            while (Node != null)
            {
                if (Node.Text.IndexOf(FilterID, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    TreeViewSearch.Nodes.Add(Node.Text).Tag = Node;
                }

                SearchAndBuild(Node, FilterID);

                Node = Node.NextNode;
            }
        }

        /// <summary>
        /// Selecting a result selects its master node, which runs the master AfterSelect and the
        /// slave sync even though the results tree is in front.
        /// </summary>
        private void TreeViewSearch_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if ((e.Node != null) && (e.Node.Tag is TreeNode))
            {
                MasterTreeView.SelectedNode = e.Node.Tag as TreeNode;
            }
        }

        /// <summary>
        /// Empty until Init is given a folder that DirectoryFunc.CheckFolderExists accepts.
        /// </summary>
        public string RootDataFolder { get; private set; }

        public List<TreeNodeControl> ListStation
        {
            get
            {
                return _ListStation;
            }
        }

        /// <summary>
        /// Raised after every Init, after a confirmed edit or add, and after a confirmed removal
        /// even when the rename failed.
        /// </summary>
        public event EventHandler OnStationUpdated;

        /// <summary>
        /// Clears trees, search results, the station list and both roots first, so a failed call
        /// leaves everything empty and returns false. Three fixed levels are built: model folders
        /// under the root, station folders under each model, then data folders recursively under
        /// each station.
        /// </summary>
        public bool Init(string RootDataFolder)
        {
            bool Done = false;
            this.RootDataFolder = string.Empty;
            MasterRootNode = null;
            SlaveRootNode = null;
            ListStation.Clear();

            SlaveTreeView.Nodes.Clear();
            MasterTreeView.Nodes.Clear();
            TreeViewSearch.Nodes.Clear();
            MasterTreeView.BringToFront();

            if (DirectoryFunc.CheckFolderExists(RootDataFolder))
            {
                this.RootDataFolder = RootDataFolder;

                // The root text starts empty and is set to the shortened path by AdjustNodeText;
                // the tooltip keeps the full path.
                MasterRootNode = MasterTreeView.Nodes.Add(string.Empty);
                TreeNodeControl RootNodeCtrl;
                RootNodeCtrl = new TreeNodeControl(MasterRootNode, TreeNodeType.Root, null, this.PlugInContainer, this.GarbageTank);
                RootNodeCtrl.OnPlugInMsg += NodeCtrl_OnPlugInMsg;
                RootNodeCtrl.FullPath = RootDataFolder;
                RootNodeCtrl.ModelString = string.Empty;
                MasterRootNode.Tag = RootNodeCtrl;
                MasterRootNode.ToolTipText = RootDataFolder;
                AdjustNodeText(MasterRootNode, RootDataFolder);
                // Each BuildMasterTree call reads FullPath and ModelString from its parent's Tag,
                // so a level's Tags must be set before the level below is built.
                BuildMasterTree(MasterRootNode, TreeNodeType.Model);
                foreach (TreeNode MNode in MasterRootNode.Nodes)
                {
                    BuildMasterTree(MNode, TreeNodeType.Station);
                    foreach (TreeNode SNode in MNode.Nodes)
                    {
                        ListStation.Add(SNode.Tag as TreeNodeControl);
                        BuildMasterTree(SNode, TreeNodeType.DataFolder);
                    }
                    // Only the root and model levels are expanded; stations and data folders start
                    // collapsed.
                    MNode.Expand();
                }
                MasterRootNode.Expand();
                Done = true;
            }

            if (OnStationUpdated != null)
                OnStationUpdated(this, new EventArgs());

            return Done;
        }

        /// <summary>
        /// Does nothing here; overriders supply their own behaviour.
        /// </summary>
        public virtual void Clear()
        {
        }

        /// <summary>
        /// Measures against the master tree's width and keeps three characters of margin: if 40
        /// characters fit, the path is shortened to 37.
        /// </summary>
        private void AdjustNodeText(TreeNode Node, string Text)
        {
            if (Node != null)
            {
                int CharCount;
                GetFittedTextCount(MasterTreeView, Text, out CharCount);
                Node.Text = PathShortener(Text, CharCount - 3);
            }
        }

        /// <summary>
        /// Returns false when the plug-in list is empty or no entry matches.
        /// </summary>
        private bool ValidateModelString(string ModelString)
        {
            bool Valid = false;
            foreach (PlugInInfoType PlugInInfo in UtilityFunc.PlugInInfoList)
            {
                // Case-sensitive match against the model string or one of the '|'-separated
                // legacy names ("BAM 1020|BAM 2.5").
                if (PlugInInfo.ModelString == ModelString)
                {
                    Valid = true;
                    break;
                }
                else if (Array.IndexOf(PlugInInfo.LegacyModelString.Split('|'), ModelString) >= 0)
                {
                    Valid = true;
                    break;
                }
            }            
            return Valid;
        }

        /// <summary>
        /// Scans the immediate subfolders of the parent's FullPath and adds child nodes of the kind
        /// NodeType names. Model nodes need a name ValidateModelString accepts; station nodes need
        /// a device XML with a Device element; data folders recurse with the same type, so every
        /// nested folder becomes a DataFolder node. The parent's ModelString is passed down
        /// unchanged, except at model level.
        /// </summary>
        private void BuildMasterTree(TreeNode ParentNode, TreeNodeType NodeType)
        {
            string SubFolder;

            TreeNodeControl NodeCtrl = ParentNode.Tag as TreeNodeControl;
            string ModelString = NodeCtrl.ModelString;

            string[] SubFolders = Directory.GetDirectories(NodeCtrl.FullPath);
            if (SubFolders != null)
            {
                foreach (var FullPath in SubFolders)
                {
                    // TrimEnd strips a trailing separator so GetFileName returns the folder name
                    // rather than an empty string.
                    SubFolder = Path.GetFileName(FullPath.TrimEnd(Path.DirectorySeparatorChar));
                    // Folders whose name contains IdFolderToSkip are left out, which is how
                    // RemoveStation's renamed folders drop out of the tree.
                    if (SubFolder.IndexOf(UtilityFunc.IdFolderToSkip, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        int FC = Directory.GetFiles(FullPath).Length;
                        int DC = Directory.GetDirectories(FullPath).Length;
                        // A subfolder with no files and no subfolders is deleted from disk and not
                        // shown, at every level on every Init. A model folder holding one empty
                        // station folder keeps its node but loses the station folder, and the
                        // now-empty model folder is deleted on the next Init.
                        if (FC + DC == 0)
                        {
                            Directory.Delete(FullPath);
                            continue;
                        }

                        switch (NodeType)
                        {
                            case TreeNodeType.Model:
                                if (!ValidateModelString(SubFolder))
                                    continue;
                                else
                                    ModelString = SubFolder;

                                TreeNode ModelNode = ParentNode.Nodes.Add(ModelString);
                                TreeNodeControl ModelNodeCtrl;
                                ModelNodeCtrl = new TreeNodeControl(ModelNode, TreeNodeType.Model, null, this.PlugInContainer, this.GarbageTank);
                                ModelNodeCtrl.OnPlugInMsg += NodeCtrl_OnPlugInMsg;
                                ModelNodeCtrl.FullPath = FullPath;
                                ModelNodeCtrl.ModelString = ModelString;
                                ModelNode.Tag = ModelNodeCtrl;
                                ModelNode.ToolTipText = FullPath;
                                break;

                            case TreeNodeType.Station:
                                string DeviceXmlFile = UtilityFunc.GetDeviceXmlFileName(FullPath);
                                // A station folder is skipped without a message when its device
                                // XML is missing, unreadable or lacks a Device element.
                                if (!File.Exists(DeviceXmlFile))
                                    continue;

                                XmlControl Control = XmlControl.ReadXmlFile(DeviceXmlFile);
                                if (Control == null)
                                    continue;

                                XmlNode Node0 = Control.Search(null, XmlTag.Device, true);
                                if (Node0 == null)
                                    continue;

                                string StationName = XmlControlBase.GetItemValue(Control.Search(Node0, XmlTag.StationName, true));
                                string SerialNumber = XmlControlBase.GetItemValue(Control.Search(Node0, XmlTag.SerialNumber, true));
                                string LocationID = XmlControlBase.GetItemValue(Control.Search(Node0, XmlTag.LocationID, true));

                                StationName = GetStationNodeText(StationName, SerialNumber, LocationID);

                                TreeNode StationNode = ParentNode.Nodes.Add(StationName);
                                TreeNodeControl StationNodeCtrl;
                                // The station control gets the parsed device XML's string form.
                                StationNodeCtrl = new TreeNodeControl(StationNode, TreeNodeType.Station, Control.ToString(), this.PlugInContainer, this.GarbageTank);
                                StationNodeCtrl.OnPlugInMsg += NodeCtrl_OnPlugInMsg;
                                StationNodeCtrl.FullPath = FullPath;
                                StationNodeCtrl.ModelString = ModelString;
                                XmlNode ConnNode = Control.Search(Node0, XmlTag.Connection, true);
                                StationNodeCtrl.ConnectInfo = XmlControl.PopConnectInfo(ConnNode);
                                StationNode.Tag = StationNodeCtrl;
                                StationNode.ToolTipText = FullPath;
                                break;

                            case TreeNodeType.DataFolder:
                                TreeNode DataFolderNode = ParentNode.Nodes.Add(SubFolder);
                                TreeNodeControl DataFolderNodeCtrl;
                                DataFolderNodeCtrl = new TreeNodeControl(DataFolderNode, TreeNodeType.DataFolder, null, this.PlugInContainer, this.GarbageTank);
                                DataFolderNodeCtrl.OnPlugInMsg += NodeCtrl_OnPlugInMsg;
                                DataFolderNodeCtrl.FullPath = FullPath;
                                DataFolderNodeCtrl.ModelString = ModelString;
                                DataFolderNode.Tag = DataFolderNodeCtrl;
                                DataFolderNode.ToolTipText = FullPath;
                                // Recursing with DataFolder keeps every deeper folder a DataFolder
                                // node that carries the station's ModelString.
                                BuildMasterTree(DataFolderNode, NodeType);
                                break;
                        }
                    }
                }
            }
        }

        public TreeNode SelectedNode
        {
            get
            {
                return MasterTreeView.SelectedNode;
            }
        }

        /// <summary>
        /// Node must not be null, since EnsureVisible is called on the selection right after it is
        /// set.
        /// </summary>
        protected void SetSelectedNode(TreeNode Node)
        {
            MasterTreeView.SelectedNode = Node;
            MasterTreeView.SelectedNode.EnsureVisible();
        }

        public TreeNodeControl SelectedNodeCtrl
        {
            get
            {
                if (SelectedNode != null)
                    return SelectedNode.Tag as TreeNodeControl;
                else
                    return null;
            }
        }

        public string CurrentFullPath
        {
            get
            {
                TreeNodeControl NodeCtrl = SelectedNodeCtrl;
                return NodeCtrl == null ? string.Empty : NodeCtrl.FullPath;
            }
        }

        /// <summary>
        /// Raised after each master selection has been handled, including when that handling threw.
        /// </summary>
        public event EventHandler OnNodeChanged;

        /// <summary>
        /// The handler is detached while it runs so selection changes made inside, such as removing
        /// a missing node, do not re-enter it. The slave tree is synced unless the selection came
        /// from the slave tree; then the virtual check runs, and OnNodeChanged fires outside the
        /// try.
        /// </summary>
        private void MasterTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                MasterTreeView.AfterSelect -= new TreeViewEventHandler(MasterTreeView_AfterSelect);

                if (!SkipSyncSlaveTree)
                    SyncSlaveTree();

                // The focus leaves the plug-in before its pages are cleared; Mono's TabControl
                // fails when the focused control goes with its page.
                if ((PlugInContainer != null) && PlugInContainer.ContainsFocus)
                    SetFocus();
                ExecMasterTreeViewAfterSelect(SelectedNodeCtrl);
            }
            catch (Exception ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(ex);
            }
            finally
            {
                MasterTreeView.AfterSelect += new TreeViewEventHandler(MasterTreeView_AfterSelect);
            }

            if (OnNodeChanged != null)
                OnNodeChanged(this, new EventArgs());
        }

        public event EventHandler OnFatalError;

        /// <summary>
        /// Returns true only when the selected node's folder still exists. A missing root folder
        /// shows a message and raises OnFatalError. For any other missing folder the node is
        /// removed, the slave tree resynced and the new selection checked again, which repeats
        /// while consecutive selections are missing; both failure paths return false.
        /// </summary>
        protected virtual bool ExecMasterTreeViewAfterSelect(TreeNodeControl SelectedNodeCtrl)
        {
            if (SelectedNodeCtrl == null)
                return false;

            if (Directory.Exists(SelectedNodeCtrl.FullPath))
                return true;

            if (SelectedNodeCtrl.TreeNode.Parent == null)
            {
                StringBuilder s = new StringBuilder();
                s.AppendLine("Root Data Folder :");
                s.AppendLine(SelectedNodeCtrl.FullPath);
                s.AppendLine("doesn't exist, may be deleted.");
                s.AppendLine("Program will stop, please check the folder and run program again.");
                MessageBox.Show(s.ToString(), StrFolderError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                if (OnFatalError != null)
                    OnFatalError(this, new EventArgs());
            }
            else
            {
                MessageBox.Show(StrFolderMissing, StrFolderError, MessageBoxButtons.OK, MessageBoxIcon.Error);

                try
                {
                    SelectedNodeCtrl.TreeNode.Parent.Nodes.Remove(SelectedNodeCtrl.TreeNode);
                    SyncSlaveTree();
                    // This call is explicit because, when reached from MasterTreeView_AfterSelect,
                    // that handler is detached and will not run for the selection left after the
                    // removal.
                    ExecMasterTreeViewAfterSelect(this.SelectedNodeCtrl);
                }
                catch (Exception ex)
                {
                    ReportMQTT.ShowExceptionAndPostMqtt(ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Depth-first, first match wins, using exact string equality, so case and trailing
        /// separators must match. It does not descend below a node whose Tag is not a
        /// TreeNodeControl.
        /// </summary>
        private bool ExecSearchNode(TreeNode Node, string FullPath, ref TreeNode TargetNode)
        {
            if ((Node != null) && (Node.Tag is TreeNodeControl))
            {
                if ((Node.Tag as TreeNodeControl).FullPath == FullPath)
                {
                    TargetNode = Node;
                    return true;
                }
                else
                {
                    TreeNode SubNode = Node.FirstNode;
                    while (SubNode != null)
                    {
                        if (ExecSearchNode(SubNode, FullPath, ref TargetNode))
                            return true;
                        SubNode = SubNode.NextNode;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same walk as the path overload, matching the Tag with Equals; slave nodes share the
        /// master's Tag objects, so a slave selection finds its master node.
        /// </summary>
        private bool ExecSearchNode(TreeNode Node, TreeNodeControl TargetNodeCtrl, ref TreeNode TargetNode)
        {
            if ((Node != null) && (Node.Tag is TreeNodeControl))
            {
                if ((Node.Tag as TreeNodeControl).Equals(TargetNodeCtrl))
                {
                    TargetNode = Node;
                    return true;
                }
                else
                {
                    TreeNode SubNode = Node.FirstNode;
                    while (SubNode != null)
                    {
                        if (ExecSearchNode(SubNode, TargetNodeCtrl, ref TargetNode))
                            return true;
                        SubNode = SubNode.NextNode;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Selecting the found node fires the master AfterSelect. Returns null when there is no
        /// root or no match.
        /// </summary>
        public TreeNode SearchMasterTree(string FullPath)
        {
            TreeNode Node = null;
            if (ExecSearchNode(MasterRootNode, FullPath, ref Node))
            {
                MasterTreeView.SelectedNode = Node;
                MasterTreeView.SelectedNode.EnsureVisible();
                return Node;
            }
            else
                return null;
        }

        public TreeNode SearchMasterTree(TreeNodeControl TargetNodeCtrl)
        {
            TreeNode Node = null;
            if (ExecSearchNode(MasterRootNode, TargetNodeCtrl, ref Node) && (Node != null))
            {
                MasterTreeView.SelectedNode = Node;
                MasterTreeView.SelectedNode.EnsureVisible();
                return Node;
            }
            else
                return null;
        }

        /// <summary>
        /// Follows the last child down to the deepest last descendant, such as a station's last
        /// data folder's last subfolder, and scrolls or expands the tree to show it.
        /// </summary>
        private void EnsureLastNodeVisible(TreeNode Node)
        {
            if (Node != null)
            {
                TreeNode LastNode = Node.LastNode;
                while ((LastNode != null) && (LastNode.LastNode != null))
                {
                    LastNode = LastNode.LastNode;
                }
                if (LastNode != null)
                {
                    LastNode.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Selecting the station fires the master AfterSelect, which syncs the slave tree, so
        /// SlaveRootNode is current before both trees are scrolled to their last data node.
        /// </summary>
        public TreeNode SearchStationNodeAndEnsureLastDataNodeVisible(TreeNodeControl TargetNodeCtrl)
        {
            TreeNode Node = null;
            if (ExecSearchNode(MasterRootNode, TargetNodeCtrl, ref Node) && (Node != null))
            {
                MasterTreeView.SelectedNode = Node;
                EnsureLastNodeVisible(MasterTreeView.SelectedNode);
                EnsureLastNodeVisible(SlaveRootNode);
                return Node;
            }
            else
                return null;
        }

        /// <summary>
        /// Finds the child whose text equals SubPath exactly, or else appends a new DataFolder node
        /// whose path is the parent's FullPath joined with SubPath and whose model comes from the
        /// parent. ParentNode's Tag must be a TreeNodeControl. New nodes get no tooltip and are not
        /// sorted, so a new one is the last child EnsureLastNodeVisible reaches.
        /// </summary>
        protected TreeNode GetDataNode(TreeNode ParentNode, string SubPath)
        {
            TreeNode SubNode = ParentNode.FirstNode;
            while (SubNode != null)
            {
                if (SubNode.Text == SubPath)
                    break;
                else
                    SubNode = SubNode.NextNode;
            }
            if (SubNode == null)
            {
                TreeNodeControl StationNodeCtrl = ParentNode.Tag as TreeNodeControl;
                SubNode = ParentNode.Nodes.Add(SubPath);
                TreeNodeControl DateNodeCtrl;
                DateNodeCtrl = new TreeNodeControl(SubNode, TreeNodeType.DataFolder, null, this.PlugInContainer, this.GarbageTank);
                DateNodeCtrl.OnPlugInMsg += NodeCtrl_OnPlugInMsg;
                DateNodeCtrl.FullPath = Path.Combine(StationNodeCtrl.FullPath, SubPath);
                DateNodeCtrl.ModelString = StationNodeCtrl.ModelString;
                SubNode.Tag = DateNodeCtrl;

                DirectoryFunc.CheckFolderExists(DateNodeCtrl.FullPath);
            }
            return SubNode;
        }

        /// <summary>
        /// Every node control created here is wired to this handler, so all plug-in messages reach
        /// ActionDispatch.
        /// </summary>
        private void NodeCtrl_OnPlugInMsg(object sender, GenericEventArgs<XmlEvent> e)
        {
            ActionDispatch(e.Argument);
        }

        /// <summary>
        /// Does nothing here; overriders handle the messages.
        /// </summary>
        public virtual void ActionDispatch(XmlEvent EventID)
        {
        }

        /// <summary>
        /// The serial number wins over the location ID: ("North", "", "L7") gives "North (L7)", and
        /// both empty leaves the name bare.
        /// </summary>
        private string GetStationNodeText(string StationName, string SerialNumber, string LocationID)
        {
            if (!string.IsNullOrEmpty(SerialNumber))
                StationName += " (" + SerialNumber + ")";
            else if (!string.IsNullOrEmpty(LocationID))
                StationName += " (" + LocationID + ")";

            return StationName;
        }


        /// <summary>
        /// Works from any node under a station, because it edits the station found through the
        /// selected node's control. On OK it updates the node text, then the control's XML string,
        /// then the file on disk.
        /// </summary>
        public void EditStation()
        {
            if (MasterTreeView.SelectedNode == null)
                return;

            if (!(MasterTreeView.SelectedNode.Tag is TreeNodeControl))
                return;

            TreeNodeControl NodeCtrl = MasterTreeView.SelectedNode.Tag as TreeNodeControl;

            TreeNode StationNode = NodeCtrl.StationNode;
            if (StationNode == null)
                return;

            TreeNodeControl StationNodeCtrl = NodeCtrl.StationNodeCtrl;
            if (StationNodeCtrl == null)
                return;

            FrmModifyStation2 Frm = new FrmModifyStation2();

            if (!Frm.ReadDeviceXml(UtilityFunc.GetDeviceXmlFileName(StationNodeCtrl.FullPath)))
                return;

            if (Frm.ShowDialog() != DialogResult.OK)
                return;

            StationNode.Text = GetStationNodeText(Frm.StationName, Frm.SerialNumber, Frm.LocationID);

            StationNodeCtrl.SetDeviceXmlString(Frm.DeviceXmlString);

            Frm.SaveToFile(UtilityFunc.GetDeviceXmlFileName(StationNodeCtrl.FullPath));

            if (OnStationUpdated != null)
                OnStationUpdated(this, new EventArgs());
        }

        /// <summary>
        /// Each device XML creates a station folder and node through ExecAddStation and writes its
        /// file there; DoEvents keeps the busy bar responsive. Init then rebuilds everything from
        /// disk, so only what BuildMasterTree accepts remains: a model name ValidateModelString
        /// rejects disappears again. An exception stops the loop and skips Init, while the stations
        /// already written stay on disk.
        /// </summary>
        public void ImportStation()
        {
            FrmImportStation Frm = new FrmImportStation();

            if (Frm.ShowDialog() != DialogResult.OK)
                return;

            ShortMessageWithBusyBar.Show(StrProcessingStationSetUp);

            try
            {
                foreach (string DeviceXmlString in Frm.GetDeviceXmlList())
                {
                    XmlControl Control = XmlControl.ReadXmlString(DeviceXmlString);
                    XmlNode Node0 = Control.Search(null, XmlTag.Device, true);

                    string ModelString = XmlControlBase.GetItemValue(Control.Search(Node0, XmlTag.Model, true));
                    string StationName = XmlControlBase.GetItemValue(Control.Search(Node0, XmlTag.StationName, true));
                    ConnectInfoType ConnectInfo = XmlControl.PopConnectInfo(Control);

                    string StationFullPath = ExecAddStation(ModelString, StationName, ConnectInfo, DeviceXmlString);
                    Control.WriteToFile(UtilityFunc.GetDeviceXmlFileName(StationFullPath));

                    Application.DoEvents();
                }
                Init(RootDataFolder);
            }
            catch (Exception ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(ex);
            }
            finally
            {
                ShortMessageWithBusyBar.Close();
            }
        }

        /// <summary>
        /// Unlike ImportStation, this adds the node directly and does not rebuild the tree.
        /// </summary>
        public void AddStation()
        {
            FrmAddStation Frm = new FrmAddStation();
            Frm.InitUI();

            if (Frm.ShowDialog() != DialogResult.OK)
                return;

            string StationFullPath = ExecAddStation(Frm.Model, Frm.StationName, Frm.GetConnectInfo(), Frm.DeviceXmlString);
            Frm.SaveToFile(UtilityFunc.GetDeviceXmlFileName(StationFullPath));

            if (OnStationUpdated != null)
                OnStationUpdated(this, new EventArgs());
        }

        /// <summary>
        /// Reuses the model node whose text equals ModelString, or creates the model folder and
        /// node under the root. The station node shows only StationName, without the serial or
        /// location suffix, until the next Init. Selecting the new node fires the master
        /// AfterSelect before the caller writes the device XML into the returned folder path.
        /// </summary>
        private string ExecAddStation(string ModelString, string StationName, ConnectInfoType ConnectInfo, string DeviceXmlString)
        {
            string RootPath = RootDataFolder;
            TreeNode ModelNode = MasterRootNode.FirstNode;
            while (ModelNode != null)
            {
                if (ModelNode.Text == ModelString)
                    break;
                else
                    ModelNode = ModelNode.NextNode;
            }
            if (ModelNode == null)
            {
                RootPath = Path.Combine(RootPath, ModelString);
                DirectoryFunc.CheckFolderExists(RootPath);

                ModelNode = MasterRootNode.Nodes.Add(ModelString);
                TreeNodeControl ModelNodeCtrl;
                ModelNodeCtrl = new TreeNodeControl(ModelNode, TreeNodeType.Model, null, this.PlugInContainer, this.GarbageTank);
                ModelNodeCtrl.OnPlugInMsg += NodeCtrl_OnPlugInMsg;
                ModelNodeCtrl.FullPath = RootPath;
                ModelNodeCtrl.ModelString = ModelString;
                ModelNode.Tag = ModelNodeCtrl;
                ModelNode.ToolTipText = RootPath;
            }
            else
                RootPath = (ModelNode.Tag as TreeNodeControl).FullPath;

            // Folder name is the station name, then "-", then 14 digits of local time to the
            // second. This keeps a new folder apart from earlier stations of the same name; one
            // of the same name added in the same second takes the next free second.
            DateTime FolderTime = DateTime.Now;
            while (Directory.Exists(Path.Combine(RootPath, StationName + FolderTime.ToString("-yyyyMMddHHmmss"))))
                FolderTime = FolderTime.AddSeconds(1);
            string StationFolderName = StationName + FolderTime.ToString("-yyyyMMddHHmmss");
            RootPath = Path.Combine(RootPath, StationFolderName);

            DirectoryFunc.CheckFolderExists(RootPath);

            TreeNode StationNode = ModelNode.Nodes.Add(StationName);
            TreeNodeControl StationNodeCtrl;
            StationNodeCtrl = new TreeNodeControl(StationNode, TreeNodeType.Station, null, this.PlugInContainer, this.GarbageTank);
            StationNodeCtrl.OnPlugInMsg += NodeCtrl_OnPlugInMsg;
            StationNodeCtrl.FullPath = RootPath;
            StationNodeCtrl.ModelString = ModelString;
            StationNodeCtrl.ConnectInfo = ConnectInfo;
            StationNodeCtrl.SetDeviceXmlString(DeviceXmlString);
            StationNode.Tag = StationNodeCtrl;
            StationNode.ToolTipText = RootPath;

            MasterTreeView.Sort();
            MasterTreeView.SelectedNode = StationNode;
            MasterTreeView.SelectedNode.Expand();

            ListStation.Add(StationNodeCtrl);

            return RootPath;
        }

        /// <summary>
        /// Nothing is deleted: the station folder is renamed with IdFolderToSkip appended, which
        /// BuildMasterTree then skips. The node and list entry are removed only if Directory.Move
        /// succeeds, since a thrown exception skips both.
        /// </summary>
        public void RemoveStation()
        {
            if (MasterTreeView.SelectedNode == null)
                return;

            if (!(MasterTreeView.SelectedNode.Tag is TreeNodeControl))
                return;

            TreeNodeControl NodeCtrl = MasterTreeView.SelectedNode.Tag as TreeNodeControl;

            TreeNode StationNode = NodeCtrl.StationNode;
            if (StationNode == null)
                return;

            TreeNode ModelNode = StationNode.Parent;
            if (ModelNode == null)
                return;

            TreeNodeControl StationNodeCtrl = NodeCtrl.StationNodeCtrl;
            if (StationNodeCtrl == null)
                return;

            if (MessageBox.Show(StrRemoveStationWarning, StrRemoveStation, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                return;

            // TrimEnd makes sure the suffix is appended to the folder name itself rather than
            // after a trailing separator.
            string FullPath = StationNodeCtrl.FullPath.TrimEnd(Path.DirectorySeparatorChar);
            string NewFullPath = FullPath + UtilityFunc.IdFolderToSkip;

            try
            {
                Directory.Move(FullPath, NewFullPath);
                ModelNode.Nodes.Remove(StationNode);
                ListStation.Remove(StationNodeCtrl);
                MessageBox.Show(StrRemoveStationMessage(FullPath, NewFullPath), StrRemoveStation);
            }
            catch (Exception ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(ex);
            }

            if (OnStationUpdated != null)
                OnStationUpdated(this, new EventArgs());
        }

        /// <summary>
        /// Selecting all on click lets typing replace the initial "Search . . ." text.
        /// </summary>
        private void MaskedTextBoxSearch_Click(object sender, EventArgs e)
        {
            MaskedTextBoxSearch.SelectAll();
        }


        /// <summary>
        /// Copies text and Tag down the whole source subtree, so slave nodes share the same
        /// TreeNodeControl objects as the master. LastDataNode ends as the last leaf in pre-order,
        /// or the slave root itself when the station has no children.
        /// </summary>
        private void ExecBuildSlaveTree(TreeNode Node, TreeNode SourceNode, ref TreeNode LastDataNode)
        {
            TreeNode SubNode = SourceNode.FirstNode;
            while (SubNode != null)
            {
                TreeNode NewNode = Node.Nodes.Add(SubNode.Text);
                NewNode.Tag = SubNode.Tag;
                ExecBuildSlaveTree(NewNode, SubNode, ref LastDataNode);
                SubNode = SubNode.NextNode;
            }
            if (SourceNode.FirstNode == null)
            {
                LastDataNode = Node;
            }
        }

        /// <summary>
        /// Selecting the last leaf does not reach the master, because SyncSlaveTree detaches the
        /// slave AfterSelect handler around this call.
        /// </summary>
        private void BuildSlaveTree(TreeNode StationNode)
        {
            SlaveRootNode = null;
            SlaveTreeView.Nodes.Clear();

            if (StationNode != null)
            {
                SlaveRootNode = SlaveTreeView.Nodes.Add(StationNode.Text);
                SlaveRootNode.Tag = StationNode.Tag;

                TreeNode DataNode = null;
                ExecBuildSlaveTree(SlaveRootNode, StationNode, ref DataNode);
                if (DataNode != null)
                {
                    DataNode.EnsureVisible();
                    SlaveTreeView.SelectedNode = DataNode;
                }
            }
        }

        /// <summary>
        /// Updates by position: extra children are trimmed from the end, the rest are overwritten
        /// by index and missing ones appended, then each pair is recursed. With 3 slave children
        /// against 2 master children, the third is removed and the first two take the master's
        /// texts and Tags.
        /// </summary>
        private void ExecUpdateSlaveTree(TreeNode Node, TreeNode SourceNode)
        {
            while (Node.Nodes.Count > SourceNode.Nodes.Count)
            {
                Node.Nodes.RemoveAt(Node.Nodes.Count - 1);
            }

            for (int i = 0; i < SourceNode.Nodes.Count; i++)
            {
                if (i < Node.Nodes.Count)
                {
                    Node.Nodes[i].Text = SourceNode.Nodes[i].Text;
                    Node.Nodes[i].Tag = SourceNode.Nodes[i].Tag;
                }
                else
                {
                    Node.Nodes.Add(SourceNode.Nodes[i].Text).Tag = SourceNode.Nodes[i].Tag;
                }

                ExecUpdateSlaveTree(Node.Nodes[i], SourceNode.Nodes[i]);
            }
        }

        /// <summary>
        /// Switching to another station also goes through the in-place update once a slave root
        /// exists.
        /// </summary>
        private void UpdateSlaveTree(TreeNode StationNode)
        {
            if (StationNode == null)
            {
                SlaveRootNode = null;
                SlaveTreeView.Nodes.Clear();
            }
            else
            {
                if (SlaveRootNode == null)
                {
                    BuildSlaveTree(StationNode);
                }
                else
                {
                    SlaveRootNode.Text = StationNode.Text;
                    SlaveRootNode.Tag = StationNode.Tag;

                    ExecUpdateSlaveTree(SlaveRootNode, StationNode);
                }
            }
        }

        private TreeNode SearchSlaveTree(TreeNodeControl TargetNodeCtrl)
        {
            TreeNode Node = null;
            if (ExecSearchNode(SlaveRootNode, TargetNodeCtrl, ref Node))
            {
                SlaveTreeView.SelectedNode = Node;
                SlaveTreeView.SelectedNode.EnsureVisible();
                return Node;
            }
            else
                return null;
        }

        /// <summary>
        /// The handler detaches itself and sets SkipSyncSlaveTree so the master selection it causes
        /// neither rebuilds the slave tree nor re-enters here; the finally clears the flag even if
        /// the search throws.
        /// </summary>
        private void SlaveTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SlaveTreeView.AfterSelect -= new TreeViewEventHandler(SlaveTreeView_AfterSelect);

                TreeNodeControl SlaveSelectedNodeCtrl = e.Node.Tag as TreeNodeControl;
                SkipSyncSlaveTree = true;
                SearchMasterTree(SlaveSelectedNodeCtrl);
            }
            catch (Exception ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(ex);
            }
            finally
            {
                SkipSyncSlaveTree = false;
                SlaveTreeView.AfterSelect += new TreeViewEventHandler(SlaveTreeView_AfterSelect);
            }
        }

        /// <summary>
        /// Detaches the slave AfterSelect handler so programmatic selection in the slave tree
        /// cannot loop back into the master. The slave tree shows the selected node's station
        /// subtree and is cleared when the selected node has no station.
        /// </summary>
        private void SyncSlaveTree()
        {
            try
            {
                SlaveTreeView.AfterSelect -= new TreeViewEventHandler(SlaveTreeView_AfterSelect);

                TreeNodeControl SelectedNodeCtrl = this.SelectedNodeCtrl;

                if ((SelectedNodeCtrl != null) && (SelectedNodeCtrl.StationNode != null))
                {
                    UpdateSlaveTree(SelectedNodeCtrl.StationNode);
                    SearchSlaveTree(SelectedNodeCtrl);
                }
                else
                {
                    SlaveRootNode = null;
                    SlaveTreeView.Nodes.Clear();
                }
            }
            catch (Exception ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(ex);
            }
            finally
            {
                SlaveTreeView.AfterSelect += new TreeViewEventHandler(SlaveTreeView_AfterSelect);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, lays out the master and search trees in PanelMaster and the
        /// slave tree with its spacer in PanelSlave, and wires the handlers above; GarbageTank
        /// starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CometSystemTree0000FolderAndFiles));
            this.MasterTreeView = new System.Windows.Forms.TreeView();
            this.PanelSearch = new System.Windows.Forms.Panel();
            this.ButtonClearSearch = new System.Windows.Forms.Button();
            this.MaskedTextBoxSearch = new System.Windows.Forms.MaskedTextBox();
            this.PanelSearchImage = new System.Windows.Forms.Panel();
            this.TreeViewSearch = new System.Windows.Forms.TreeView();
            this.PanelMaster = new System.Windows.Forms.Panel();
            this.PanelSlave = new System.Windows.Forms.Panel();
            this.SlaveTreeView = new System.Windows.Forms.TreeView();
            this.PanelSlaveDummy = new System.Windows.Forms.Panel();
            this.GarbageTank = new System.Windows.Forms.Panel();
            this.PanelSearch.SuspendLayout();
            this.PanelMaster.SuspendLayout();
            this.PanelSlave.SuspendLayout();
            this.SuspendLayout();
            // 
            // MasterTreeView
            // 
            this.MasterTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MasterTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.Normal;
            this.MasterTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.MasterTreeView.HideSelection = false;
            this.MasterTreeView.Location = new System.Drawing.Point(24, 57);
            this.MasterTreeView.Name = "MasterTreeView";
            this.MasterTreeView.ShowNodeToolTips = true;
            this.MasterTreeView.Size = new System.Drawing.Size(98, 191);
            this.MasterTreeView.TabIndex = 0;
            this.MasterTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeView_DrawNode);
            this.MasterTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.MasterTreeView_AfterSelect);
            this.MasterTreeView.SizeChanged += new System.EventHandler(this.TreeViewCtrl_SizeChanged);
            // 
            // PanelSearch
            // 
            this.PanelSearch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelSearch.Controls.Add(this.ButtonClearSearch);
            this.PanelSearch.Controls.Add(this.MaskedTextBoxSearch);
            this.PanelSearch.Controls.Add(this.PanelSearchImage);
            this.PanelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSearch.Location = new System.Drawing.Point(0, 0);
            this.PanelSearch.Name = "PanelSearch";
            this.PanelSearch.Size = new System.Drawing.Size(200, 30);
            this.PanelSearch.TabIndex = 5;
            // 
            // ButtonClearSearch
            // 
            this.ButtonClearSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClearSearch.FlatAppearance.BorderSize = 0;
            this.ButtonClearSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClearSearch.Image = ((System.Drawing.Image)(resources.GetObject("ButtonClearSearch.Image")));
            this.ButtonClearSearch.Location = new System.Drawing.Point(174, 5);
            this.ButtonClearSearch.Name = "ButtonClearSearch";
            this.ButtonClearSearch.Size = new System.Drawing.Size(23, 20);
            this.ButtonClearSearch.TabIndex = 2;
            this.ButtonClearSearch.UseVisualStyleBackColor = true;
            this.ButtonClearSearch.Click += new System.EventHandler(this.ButtonClearSearch_Click);
            // 
            // MaskedTextBoxSearch
            // 
            this.MaskedTextBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxSearch.Location = new System.Drawing.Point(36, 5);
            this.MaskedTextBoxSearch.Name = "MaskedTextBoxSearch";
            this.MaskedTextBoxSearch.Size = new System.Drawing.Size(132, 20);
            this.MaskedTextBoxSearch.TabIndex = 1;
            this.MaskedTextBoxSearch.Text = "Search . . .";
            this.MaskedTextBoxSearch.Click += new System.EventHandler(this.MaskedTextBoxSearch_Click);
            this.MaskedTextBoxSearch.TextChanged += new System.EventHandler(this.MaskedTextBoxSearch_TextChanged);
            // 
            // PanelSearchImage
            // 
            this.PanelSearchImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelSearchImage.BackgroundImage")));
            this.PanelSearchImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PanelSearchImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelSearchImage.Location = new System.Drawing.Point(0, 0);
            this.PanelSearchImage.Name = "PanelSearchImage";
            this.PanelSearchImage.Size = new System.Drawing.Size(30, 30);
            this.PanelSearchImage.TabIndex = 0;
            // 
            // TreeViewSearch
            // 
            this.TreeViewSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TreeViewSearch.DrawMode = System.Windows.Forms.TreeViewDrawMode.Normal;
            this.TreeViewSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.TreeViewSearch.HideSelection = false;
            this.TreeViewSearch.Location = new System.Drawing.Point(84, 77);
            this.TreeViewSearch.Name = "TreeViewSearch";
            this.TreeViewSearch.ShowNodeToolTips = true;
            this.TreeViewSearch.Size = new System.Drawing.Size(84, 206);
            this.TreeViewSearch.TabIndex = 6;
            this.TreeViewSearch.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeView_DrawNode);
            this.TreeViewSearch.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewSearch_AfterSelect);
            this.TreeViewSearch.DoubleClick += new System.EventHandler(this.ButtonClearSearch_Click);
            // 
            // PanelMaster
            // 
            this.PanelMaster.Controls.Add(this.PanelSearch);
            this.PanelMaster.Controls.Add(this.MasterTreeView);
            this.PanelMaster.Controls.Add(this.TreeViewSearch);
            this.PanelMaster.Location = new System.Drawing.Point(18, 14);
            this.PanelMaster.Name = "PanelMaster";
            this.PanelMaster.Size = new System.Drawing.Size(200, 295);
            this.PanelMaster.TabIndex = 7;
            // 
            // PanelSlave
            // 
            this.PanelSlave.Controls.Add(this.SlaveTreeView);
            this.PanelSlave.Controls.Add(this.PanelSlaveDummy);
            this.PanelSlave.Location = new System.Drawing.Point(224, 14);
            this.PanelSlave.Name = "PanelSlave";
            this.PanelSlave.Size = new System.Drawing.Size(185, 295);
            this.PanelSlave.TabIndex = 8;
            // 
            // SlaveTreeView
            // 
            this.SlaveTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlaveTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.Normal;
            this.SlaveTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.SlaveTreeView.HideSelection = false;
            this.SlaveTreeView.Location = new System.Drawing.Point(16, 57);
            this.SlaveTreeView.Name = "SlaveTreeView";
            this.SlaveTreeView.ShowNodeToolTips = true;
            this.SlaveTreeView.Size = new System.Drawing.Size(159, 226);
            this.SlaveTreeView.TabIndex = 7;
            this.SlaveTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeView_DrawNode);
            this.SlaveTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SlaveTreeView_AfterSelect);
            // 
            // PanelSlaveDummy
            // 
            this.PanelSlaveDummy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelSlaveDummy.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSlaveDummy.Location = new System.Drawing.Point(0, 0);
            this.PanelSlaveDummy.Name = "PanelSlaveDummy";
            this.PanelSlaveDummy.Size = new System.Drawing.Size(185, 30);
            this.PanelSlaveDummy.TabIndex = 8;
            // 
            // GarbageTank
            // 
            this.GarbageTank.Location = new System.Drawing.Point(7, 88);
            this.GarbageTank.Name = "GarbageTank";
            this.GarbageTank.Size = new System.Drawing.Size(200, 100);
            this.GarbageTank.TabIndex = 9;
            this.GarbageTank.Visible = false;
            // 
            // CometSystemTree0000FolderAndFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.PanelSlave);
            this.Controls.Add(this.PanelMaster);
            this.Controls.Add(this.GarbageTank);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "CometSystemTree0000FolderAndFiles";
            this.Size = new System.Drawing.Size(424, 327);
            this.Load += new System.EventHandler(this.CometSystemTree0000FolderAndFiles_Load);
            this.PanelSearch.ResumeLayout(false);
            this.PanelSearch.PerformLayout();
            this.PanelMaster.ResumeLayout(false);
            this.PanelSlave.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
