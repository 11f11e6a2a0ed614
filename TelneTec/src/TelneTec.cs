/*
 * Builds a tree control as a chain of subclasses: CometSystemTree extends
 * CometSystemTree0020Action, which extends CometSystemTree0010PlugIn, which extends
 * CometSystemTree0000FolderAndFiles. The plug-in layer tracks which station node's plug-in is
 * currently shown. When the selection moves to another station, it disposes the old station's
 * plug-in and arms a one-shot 60-second timer that empties GarbageTank's controls. The action
 * layer sends every dispatched XmlEvent into a TimedQueue, whose OnCheckQueue callback passes each
 * event to ProcessXmlEvent. ProcessXmlEvent runs commands against the event node's control or its
 * station control, reacts to plug-in responses, and re-raises those responses through OnPlugInMsg.
 * Retrieve and Monitor create a timestamped data folder under the station, select it and ask its
 * control to run the action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using ClassLibraryBase;
using ClassLibraryCloudProcessors;
using TelneTec.Properties;

namespace TelneTec
{
    /// <summary>
    /// Outermost class of the chain; it adds only a designer container and its disposal on top of
    /// the action-handling layer.
    /// </summary>
    [ToolboxItem(true)]
    public class CometSystemTree: CometSystemTree0020Action
    {
        private System.ComponentModel.IContainer components;

        public CometSystemTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Each level of the chain has its own private components field, so this disposes only
            // this level's container; base.Dispose then handles the levels below.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 設計工具支援所需的方法 - 請勿使用程式碼
        /// 編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }

    // Class CometSystemTree --> CometSystemTree0020Action --> CometSystemTree0010PlugIn --> CometSystemTree0000FolderAndFiles
    public class CometSystemTree0010PlugIn : CometSystemTree0000FolderAndFiles
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent with a 60000 ms interval but left disabled; only
        /// CheckCurrentStationNode enables it, and its Tick handler disables it again.
        /// </summary>
        private Timer TimerClearGarbageTank;

        public CometSystemTree0010PlugIn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Station whose plug-in was last shown; set to null when a node that is neither a station
        /// nor a data folder is selected.
        /// </summary>
        private TreeNodeControl CurrentStationNodeCtrl;

        /// <summary>
        /// Runs before a plug-in is shown. If a station is current and the new one differs by
        /// Equals (including a change to null), the old station's plug-in is disposed. Example:
        /// moving between two data folders of station A passes A both times, so A's plug-in
        /// survives; selecting station B disposes A's.
        /// </summary>
        private void CheckCurrentStationNode(TreeNodeControl NewStationNodeCtrl)
        {
            if ((CurrentStationNodeCtrl != null) && (!CurrentStationNodeCtrl.Equals(NewStationNodeCtrl)))
            {
                CurrentStationNodeCtrl.DisposePlugIn();
                // The cleanup timer is armed only when GarbageTank actually holds controls after
                // the old plug-in is disposed.
                if (GarbageTank.Controls.Count > 0)
                {// 關閉後，檢查：若垃圾桶有物件，則啟動 60 秒後清除的計時器
                    TimerClearGarbageTank.Interval = 60000;
                    TimerClearGarbageTank.Enabled = true;
                }
            }
            CurrentStationNodeCtrl = NewStationNodeCtrl;
        }

        public override void Clear()
        {
            // The base clears first, then the tank is emptied at once instead of waiting for the
            // timer.
            base.Clear();
            ClearGarbageTank();
        }

        private void ClearGarbageTank()
        {
            try
            {
                // Controls.Clear removes the controls from the tank without disposing them; any
                // exception is reported through ReportMQTT and not rethrown.
                GarbageTank.Controls.Clear();
            }
            catch (Exception ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(ex);
            }
        }

        private void TimerClearGarbageTank_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer fire once per arming rather than every 60 seconds.
            TimerClearGarbageTank.Enabled = false;
            ClearGarbageTank();
        }

        protected override bool ExecMasterTreeViewAfterSelect(TreeNodeControl SelectedNodeCtrl)
        {
            // When the base layer rejects the selection, no plug-in handling happens and false is
            // passed on.
            if (!base.ExecMasterTreeViewAfterSelect(SelectedNodeCtrl)) return false;
            switch (SelectedNodeCtrl.NodeType)
            {
                case TreeNodeType.Station:
                    CheckCurrentStationNode(SelectedNodeCtrl);
                    // Commands are sent only when ShowPlugIn succeeds; a selected station's
                    // plug-in is told to clear its data tab and switch to the default tab.
                    if (SelectedNodeCtrl.ShowPlugIn())
                        SelectedNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(XmlTag.ClearDataTab), new XmlItem(XmlTag.DefaultTab));
                    break;
                case TreeNodeType.DataFolder:
                    // The folder's station is tracked, not the folder, so the station plug-in
                    // stays alive while the folder plug-in is asked to open the folder's path.
                    CheckCurrentStationNode(SelectedNodeCtrl.StationNodeCtrl);
                    if (SelectedNodeCtrl.ShowPlugIn())
                        SelectedNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(XmlTag.OpenFile, SelectedNodeCtrl.FullPath));
                    break;
                default:
                    CheckCurrentStationNode(null);
                    break;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TimerClearGarbageTank = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // TimerClearGarbageTank
            // 
            this.TimerClearGarbageTank.Interval = 60000;
            this.TimerClearGarbageTank.Tick += new System.EventHandler(this.TimerClearGarbageTank_Tick);
            // 
            // CometSystemTree0010PlugIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CometSystemTree0010PlugIn";
            this.Size = new System.Drawing.Size(547, 327);
            this.ResumeLayout(false);

        }
        #endregion
    }

    // Class CometSystemTree --> CometSystemTree0020Action --> CometSystemTree0010PlugIn
    public class CometSystemTree0020Action : CometSystemTree0010PlugIn
    {
        private System.ComponentModel.IContainer components;
        private Timer TimerCheckQueue;
        /// <summary>
        /// Created on the first ActionDispatch with 100 as its constructor argument; each queued
        /// event is later handed to ProcessXmlEvent.
        /// </summary>
        TimedQueue<XmlEvent> TimedQueueAction;

        /// <summary>
        /// English defaults, passed as the second argument to GetResourceString when GlobalizeText
        /// swaps in resource strings by their short keys.
        /// </summary>
        private string StrPortOpenFailed = "Port Open Failed";
        private string StrPortOpenFailedWarning = "Communication Port Open Failed..";
        private string StrRemoveEmptyFolder = "Remove Folder/DataNode";
        private string StrRemoveEmptyFolderWarning = "No file in this Folder/DataNode\nRemove it?";
        private string StrCancellingMessage = "Cancelling....";

        public CometSystemTree0020Action()
        {
            InitializeComponent();
        }

        public override void GlobalizeText()
        {
            base.GlobalizeText();
            StrPortOpenFailed = UtilityFunc.GetResourceString("POF", StrPortOpenFailed);
            StrPortOpenFailedWarning = UtilityFunc.GetResourceString("POFW", StrPortOpenFailedWarning);
            StrRemoveEmptyFolder = UtilityFunc.GetResourceString("REF", StrRemoveEmptyFolder);
            StrRemoveEmptyFolderWarning = UtilityFunc.GetResourceString("REFW", StrRemoveEmptyFolderWarning);
            StrCancellingMessage = UtilityFunc.GetResourceString("CNLM", StrCancellingMessage);

            // Due to set labels are in Plug-Ins, 
            // call plug-ins with translation transferring
            // This event only occurs in selected item, and will translate all text
            if (SelectedNode != null)
            {
                // The event carries SelectedNode, so ProcessXmlEvent sends GlobalizePlugIn to that
                // node's plug-in.
                ActionDispatch(new XmlEvent(XmlTag.Command, XmlTag.GlobalizePlugIn, XmlTag.None, SelectedNode));
            }
        }

        public override void Clear()
        {
            base.Clear();
            // The queue may still be null if nothing has been dispatched yet.
            if (TimedQueueAction != null)
                TimedQueueAction.Clear();
        }
        #region XmlEvent job
        private void Retrieve(TreeNodeControl NodeCtrl)
        {
            GenerateDataNodeAndAction(NodeCtrl, XmlTag.Retrieve);
        }
        /// <summary>
        /// Acts as a toggle: a node already monitoring gets MonitorOFF, and no new folder is made;
        /// otherwise monitoring starts in a new timestamped folder.
        /// </summary>
        private void Monitor(TreeNodeControl NodeCtrl)
        {
            if (NodeCtrl.MonitorON)
            {
                NodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(XmlTag.MonitorOFF));
                return;
            }
            GenerateDataNodeAndAction(NodeCtrl, XmlTag.MonitorON);
        }

        /// <summary>
        /// GetDataNode is called for each level in turn under the station, and a null at any level
        /// stops the action. Example: at 14:05:09 on day 03 of month 07 in year Y, the levels are
        /// Y, then 07, then "03 14-05-09". The final folder is selected and scrolled into view
        /// before its control runs the action.
        /// </summary>
        private void GenerateDataNodeAndAction(TreeNodeControl NodeCtrl, XmlTag Action)
        {
            if (NodeCtrl == null) return;
            if (NodeCtrl.StationNode == null) return;

            DateTime dtNow = DateTime.Now;
            TreeNode folder = GetDataNode(NodeCtrl.StationNode, dtNow.ToString("yyyy"));
            if (folder != null)
                folder = GetDataNode(folder, dtNow.ToString("MM"));
            if (folder != null)
                folder = GetDataNode(folder, dtNow.ToString("dd HH-mm-ss"));
            if (folder == null) return;
            SetSelectedNode(folder);
            folder.EnsureVisible();
            // Assumes the data node's Tag holds a TreeNodeControl.
            TreeNodeControl TreeNodeCtrl = folder.Tag as TreeNodeControl;

            // The reply XML is searched for Response, then for the element named by Action. A
            // Cancelled or DataFolderError value queues a DeleteNode for the new folder, so
            // ProcessXmlEvent's emptiness checks decide its removal. Parse errors are swallowed by
            // the empty catch. The queue exists here because this path is reached only from queued
            // events.
            string strGenerate = TreeNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(Action, TreeNodeCtrl.FullPath));
            try
            {
                XmlControl xmlGenerate = XmlControl.ReadXmlString(strGenerate);
                XmlNode nodeResponse = xmlGenerate.Search(null, XmlTag.Response, true);

                XmlNode nodeRetrieve = xmlGenerate.Search(nodeResponse, Action, true);
                XmlTag tagRetrieve = XmlControl.GetItemValue(nodeRetrieve, XmlTag.None);
                if ((tagRetrieve == XmlTag.Cancelled) ||
                    (tagRetrieve == XmlTag.DataFolderError))
                {
                    TimedQueueAction.AddToQueue(new XmlEvent(XmlTag.Command, XmlTag.DeleteNode, XmlTag.None, folder));
                }
            }
            catch { };
        }

        #region TimedQueue job
        /// <summary>
        /// The base dispatch runs first. An event without a node gets SelectedNode attached at
        /// enqueue time, so its target is fixed then and not when it is processed.
        /// </summary>
        public override void ActionDispatch(XmlEvent XmlEvt)
        {
            base.ActionDispatch(XmlEvt);
            if (TimedQueueAction == null)
            {
                TimedQueueAction = new TimedQueue<XmlEvent>(100);
                TimedQueueAction.OnCheckQueue += TimedQueueAction_OnCheckQueue;
            }
            if (XmlEvt.EventNode != null)
                TimedQueueAction.AddToQueue(XmlEvt);
            else
                TimedQueueAction.AddToQueue(new XmlEvent(XmlEvt.EventType, XmlEvt.EventValue, XmlEvt.ItemValue, SelectedNode));
        }
        /// <summary>
        /// Queue callback; null items are ignored.
        /// </summary>
        private void TimedQueueAction_OnCheckQueue(object sender, TimedQueue<XmlEvent>.JobArgs<XmlEvent> e)
        {
            if (e.QueueItem != null)
            {
                ProcessXmlEvent(e.QueueItem);
            }
        }
        /// <summary>
        /// Raised for every Response event after the local handling in ProcessXmlEvent.
        /// </summary>
        public event EventHandler<GenericEventArgs<XmlEvent>> OnPlugInMsg;
        #endregion

        private void ProcessXmlEvent(XmlEvent Item)
        {
            // Events without a node are dropped, and the node's Tag is assumed to be a
            // TreeNodeControl.
            if (Item.EventNode == null) return;
            TreeNodeControl TreeNodeCtrl = Item.EventNode.Tag as TreeNodeControl;
            // May be null; only the Terminal and default branches check it.
            TreeNodeControl StationNodeCtrl = TreeNodeCtrl.StationNodeCtrl;

            switch (Item.EventType) {
                case XmlTag.Command:
                    switch (Item.EventValue) {
                        case XmlTag.GlobalizePlugIn:
                            TreeNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(XmlTag.GlobalizePlugIn));
                            break;
                        case XmlTag.Retrieve:
                            Retrieve(TreeNodeCtrl);
                            break;
                        case XmlTag.InterruptJob:
                            // The busy message is shown before the interrupt request is sent to
                            // the node's plug-in.
                            ShortMessageWithBusyBar.Show(StrCancellingMessage);
                            TreeNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(XmlTag.InterruptJob));
                            break;
                        case XmlTag.OpenFile:
                            TreeNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(XmlTag.OpenFile, TreeNodeCtrl.FullPath));
                            break;
                        case XmlTag.Monitor:
                            Monitor(TreeNodeCtrl);
                            break;
                        case XmlTag.Terminal:
                            if (StationNodeCtrl == null) break;
                            // The station is asked whether its port is open, and the node control
                            // is then told to do the opposite. A reply without a Response element
                            // leaves the port alone, and a missing IsPortOpened value reads as
                            // false, which leads to OpenPort.
                            string strNodeCtrl = StationNodeCtrl.ExecQuery(XmlTag.Query, new XmlItem(XmlTag.IsPortOpened));
                            XmlControl xmlNodeCtrl = XmlControl.ReadXmlString(strNodeCtrl);
                            XmlNode nodeResponse = xmlNodeCtrl.Search(null, XmlTag.Response, true);
                            if (nodeResponse == null) break;
                            bool IsPortOpened = XmlControlBase.GetItemValue(xmlNodeCtrl.Search(nodeResponse, XmlTag.IsPortOpened, true), false);
                            if (IsPortOpened)
                                TreeNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(XmlTag.ClosePort));
                            else
                                TreeNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(XmlTag.OpenPort));
                            break;
                        case XmlTag.DeleteNode:
                            // Only data folders are removed. An existing directory is deleted
                            // together with its tree node only when it holds no files and no
                            // subdirectories. A directory already gone from disk just loses its
                            // tree node. A non-empty one is kept.
                            if (TreeNodeCtrl.NodeType != TreeNodeType.DataFolder) break;
                            if (Directory.Exists(TreeNodeCtrl.FullPath))
                            {
                                if ((Directory.GetFiles(TreeNodeCtrl.FullPath).Length == 0) &&
                                    (Directory.GetDirectories(TreeNodeCtrl.FullPath).Length == 0))
                                {
                                    Directory.Delete(TreeNodeCtrl.FullPath);
                                    TreeNode ParentNode = Item.EventNode.Parent;
                                    if (ParentNode == null) break;
                                    ParentNode.Nodes.Remove(Item.EventNode);
                                }
                            }
                            else
                            {
                                TreeNode ParentNode = Item.EventNode.Parent;
                                if (ParentNode == null) break;
                                ParentNode.Nodes.Remove(Item.EventNode);
                            }
                            break;
                        default:
                            if (StationNodeCtrl == null) break;
                            StationNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(Item.EventValue));
                            break;
                    }
                    break;
                // Trigger events are accepted and ignored.
                case XmlTag.Trigger:
                    break;
                case XmlTag.Response:
                    switch (Item.EventValue)
                    {
                        case XmlTag.OpenPort:   // 這通常也要傳出去
                            switch (Item.ItemValue)
                            {
                                // Processing and Done both disable the tree; only Failed warns and
                                // re-enables it, and a ClosePort response enables it again.
                                case XmlTag.Processing:
                                    Enabled = false;
                                    break;
                                case XmlTag.Done:
                                    Enabled = false;
                                    break;
                                case XmlTag.Failed:
                                    MessageBox.Show(StrPortOpenFailedWarning, StrPortOpenFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    Enabled = true;
                                    break;
                            }
                            break;
                        case XmlTag.ClosePort:
                            Enabled = true;
                            break;
                        case XmlTag.MonitorON:
                            break;
                        case XmlTag.MonitorOFF:
                        // When monitoring stops or a retrieval ends, a folder with files is opened
                        // in its plug-in. For an empty folder the user is asked, and Yes
                        // dispatches DeleteNode back through the queue.
                        case XmlTag.RetrieveJobEnd:
                            if (Directory.GetFiles(TreeNodeCtrl.FullPath).Length != 0)
                            {
                                TreeNodeCtrl.ExecQuery(XmlTag.Command, new XmlItem(XmlTag.OpenFile, TreeNodeCtrl.FullPath));
                            }
                            else
                            {
                                if (MessageBox.Show(StrRemoveEmptyFolderWarning, StrRemoveEmptyFolder, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    ActionDispatch(new XmlEvent(XmlTag.Command, XmlTag.DeleteNode, XmlTag.None, TreeNodeCtrl.TreeNode));
                                }
                            }
                            break;
                    }
                    // Raised for every Response value, including those with no case above.
                    if (OnPlugInMsg != null)
                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(Item));
                    break;
            }


        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TimerCheckQueue = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // TimerCheckQueue
            // 
            this.TimerCheckQueue.Interval = 500;
            // 
            // CometSystemTree0020Action
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CometSystemTree0020Action";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
