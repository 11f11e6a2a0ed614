/*
 * Links one WinForms tree node, either a station or a data folder beneath one, to a device plug-in
 * that it talks to by exchanging XML strings. A station node holds the device XML string and owns
 * a single plug-in. It creates the plug-in lazily on first use, sends it an Init command and a
 * Func query, and docks it in the shared container. A data-folder node finds its nearest station
 * ancestor and forwards plug-in access, device XML and disposal to it, so all folders under one
 * station share that station's plug-in and data. Each query is built into a parsed copy of the
 * station's device XML, sent through the plug-in's Query, and its reply is passed to ExecCallBack.
 * ExecCallBack raises OnPlugInMsg events, recolours and relabels the station node, and writes any
 * device-data changes both to the station's file and to the station's in-memory string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

using ClassLibraryBase;

namespace TelneTec
{
    /// <summary>
    /// TreeNodeControl Class
    /// </summary>
    public class TreeNodeControl : InterfaceCallBack
    {
        /// <summary>
        /// _StationNodeCtrl
        /// </summary>
        TreeNodeControl _StationNodeCtrl = null;
        
        /// <summary>
        /// _PlugIn
        /// </summary>
        InterfacePlugIn _PlugIn = null;

        /// <summary>
        /// TreeNodeControl 初始化.
        /// </summary>
        /// <param name="TreeNode">TreeNode</param>
        /// <param name="NodeType">Node類型</param>
        /// <param name="DeviceXmlString">Device Xml</param>
        /// <param name="PlugInContainer">PlugIn</param>
        /// <param name="GarbageTank">Garbage</param>
        public TreeNodeControl(TreeNode TreeNode, TreeNodeType NodeType, string DeviceXmlString, Control PlugInContainer, Control GarbageTank)
        {
            // The constructor only stores references. No plug-in is created here: that happens
            // lazily in the PlugIn getter. PlugInParameters stays null until ModelString is
            // assigned.
            this.TreeNode = TreeNode;
            this.NodeType = NodeType;
            this.DeviceXmlString = DeviceXmlString;
            this.PlugInContainer = PlugInContainer;
            this.GarbageTank = GarbageTank;
            // Func starts empty, not null, until a Response/Func element in ExecCallBack replaces
            // it.
            this.Func = string.Empty;
        }

        /// <summary>
        /// TreeNode
        /// </summary>
        public TreeNode TreeNode { get; private set; }

        /// <summary>
        /// NodeType
        /// </summary>
        public TreeNodeType NodeType { get; private set; }

        /// <summary>
        /// PlugInContainer
        /// </summary>
        protected Control PlugInContainer { get; private set; }
        
        /// <summary>
        /// GarbageTank
        /// </summary>
        Control GarbageTank { get; set; }

        /// <summary>
        /// Kernel plug-in xml control for communication.
        /// </summary>
        /// <returns>Create Xml To Control</returns>
        public XmlControl CreateDeviceXmlCtrl()
        {
            // Device XML always comes from the station's string, not this node's own, so a
            // DataFolder node edits its station's data. Because strings are immutable, changes to
            // the returned XmlControl affect DeviceXmlString only after they are stored back
            // through SetDeviceXmlString.
            if (StationNodeCtrl != null)
            {
                return XmlControl.ReadXmlString(StationNodeCtrl.DeviceXmlString);
            }

            // Null means no station could be resolved: the node is neither Station nor DataFolder,
            // or no Station ancestor exists. The ExecQuery overloads return an empty string in
            // this case.
            return null;
        }

        /// <summary>
        /// DeviceXmlString
        /// </summary>
        public string DeviceXmlString { get; private set; }

        /// <summary>
        /// Update Device Xml string.
        /// </summary>
        /// <param name="XmlString">Xml内容</param>
        public void SetDeviceXmlString(string XmlString)
        {
            // Only the station's copy is read by CreateDeviceXmlCtrl. CreatePlugIn and
            // ExecCallBack call this on StationNodeCtrl right after writing the device file, so
            // the in-memory string and the file hold the same XML.
            DeviceXmlString = XmlString;
        }

        /// <summary>
        /// ModelString
        /// </summary>
        public string ModelString
        {
            // ModelString, LegacyModelString, IsCloudDevice and Category all read from
            // PlugInParameters, falling back to empty, false or None while it is null.
            get
            {
                if (PlugInParameters == null)
                {
                    return string.Empty;
                }
                else
                {
                    return PlugInParameters.ModelString;
                }
            }
            set
            {
                // Assigning replaces the whole PlugInParameters with whatever UtilityFunc returns
                // for the value. Reading back returns PlugInParameters.ModelString rather than the
                // assigned text, and yields an empty string if the lookup gave null. CreatePlugIn
                // matches plug-ins against this read-back value.
                PlugInParameters = UtilityFunc.GetPlugInInfo(value);
            }
        }

        /// <summary>
        /// Legacy ModelString
        /// </summary>
        public string LegacyModelString
        {
            get
            {
                if (PlugInParameters == null)
                {
                    return string.Empty;
                }
                else
                {
                    return PlugInParameters.LegacyModelString;
                }
            }
        }

        /// <summary>
        /// IsCloudDevice
        /// </summary>
        public bool IsCloudDevice
        {
            get
            {
                if (PlugInParameters == null)
                {
                    return false;
                }
                else
                {
                    return PlugInParameters.IsCloudDevice;
                }
            }
        }

        /// <summary>
        /// Category
        /// </summary>
        public CategoryTag Category
        {
            get
            {
                if (PlugInParameters == null)
                {
                    // None is reported when no model has been assigned yet.
                    return CategoryTag.None;
                }
                else
                {
                    return PlugInParameters.Category;
                }
            }
        }

        /// <summary>
        /// Func
        /// </summary>
        public string Func { get; private set; }

        /// <summary>
        /// PlugInParameters
        /// </summary>
        public PlugInInfoType PlugInParameters { get; private set; }

        /// <summary>
        /// FullPath
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// ConnectInfo
        /// </summary>
        public ClassLibraryBase.ConnectInfoType ConnectInfo { get; set; }

        /// <summary>
        /// StationNodeCtrl
        /// </summary>
        public TreeNodeControl StationNodeCtrl
        {
            get
            {
                // The result is cached only once it is non-null. A node that resolves to no
                // station repeats the lookup on every access.
                if (_StationNodeCtrl == null)
                {
                    switch (NodeType)
                    {
                        case TreeNodeType.Station:
                            // A station is its own station.
                            _StationNodeCtrl = this;
                            break;
                        case TreeNodeType.DataFolder:
                            // Walks up the parents and stops at the first Station ancestor, so the
                            // nearest one wins. For example, Station > DataFolder > DataFolder
                            // resolves the inner folder to the Station two levels up. Each
                            // ancestor's Tag is read as a TreeNodeControl.
                            for (TreeNode TempNode = TreeNode.Parent; TempNode != null; TempNode = TempNode.Parent)
                            {
                                TreeNodeControl TempCtrl = TempNode.Tag as TreeNodeControl;
                                if (TempCtrl.NodeType == TreeNodeType.Station)
                                {
                                    _StationNodeCtrl = TempCtrl;
                                    break;
                                }
                            }
                            // Node types other than Station and DataFolder leave the field null,
                            // so StationNode and CreateDeviceXmlCtrl return null for them.
                            break;
                    }
                }
                return _StationNodeCtrl;
            }
        }

        /// <summary>
        /// StationNode
        /// </summary>
        public TreeNode StationNode
        {
            get
            {
                // Returns the tree node of the resolved station. ExecCallBack recolours and
                // relabels this node even when the reply came through a DataFolder.
                if (StationNodeCtrl != null)
                {
                    return StationNodeCtrl.TreeNode;
                }

                return null;
            }
        }

        /// <summary>
        /// Create plug-in.
        /// </summary>
        void CreatePlugIn()
        {
            // Searches the registered plug-in list by ModelString. The first match is handled and
            // the method returns after it whatever the outcome. If nothing matches, _PlugIn stays
            // null and the next PlugIn access tries again.
            foreach (PlugInInfoType Item in UtilityFunc.PlugInInfoList)
            {
                if (Item.ModelString == ModelString)
                {
                    // On a null load result, UtilityFunc.ErrMessage is shown in a message box and
                    // _PlugIn stays null.
                    _PlugIn = UtilityFunc.GetPlugInControl(Item.FileName);
                    if (_PlugIn == null)
                    {
                        MessageBox.Show(UtilityFunc.ErrMessage, "PlugIn Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (_PlugIn is Control)
                    {
                        //=== 更新檔案資訊至Plug-In ===//
                        XmlControl DeviceXmlCtrl = CreateDeviceXmlCtrl();
                        // Before the plug-in sees the device XML, Device must contain UserInit.
                        // When Device exists but UserInit is missing, Device/UserInit/UserItem is
                        // added with an empty value. The result is then saved to the station's
                        // file and string, so later reads include it.
                        XmlNode DeviceNode = DeviceXmlCtrl.Search(null, XmlTag.Device, false);
                        if (DeviceNode != null)
                        {
                            XmlNode UserInitNode = DeviceXmlCtrl.Search(DeviceNode, XmlTag.UserInit, true);
                            if (UserInitNode == null)
                            {
                                DeviceXmlCtrl.UpdateXmlElement(null, new object[3] { XmlTag.Device, XmlTag.UserInit, XmlTag.UserItem }, string.Empty);
                                string FileName = UtilityFunc.GetDeviceXmlFileName(StationNodeCtrl.FullPath);
                                DeviceXmlCtrl.WriteToFile(FileName);
                                StationNodeCtrl.SetDeviceXmlString(DeviceXmlCtrl.ToString());
                            }
                        }

                        // The Init command is added to the same XML, after any UserInit change.
                        // Its reply goes through ExecCallBack like any other, so it can already
                        // set Func, device fields or node colour.
                        DeviceXmlCtrl.UpdateXmlElement(null, new object[2] { XmlTag.Command, XmlTag.Init }, null);
                        string StrMsg = _PlugIn.Query(DeviceXmlCtrl.ToString(), this);
                        ExecCallBack(StrMsg);

                        //=== 檢察功能類型 ===//
                        XmlControl XmlQuery = new XmlControl(XmlTag.Root);
                        // The second query is a bare Root/Query/Func document carrying no device
                        // data. A Response/Func element in the reply is stored into Func by
                        // ExecCallBack.
                        XmlQuery.UpdateXmlElement(null, new object[2] { XmlTag.Query, XmlTag.Func }, null);
                        StrMsg = _PlugIn.Query(XmlQuery.ToString(), this);
                        ExecCallBack(StrMsg);

                        //=== 開啟界面 ===//
                        Control PlugInCtrl = _PlugIn as Control;
                        // The control fills its container. The IndexOf check keeps the same
                        // instance from being added twice.
                        PlugInCtrl.Dock = DockStyle.Fill;
                        if (PlugInContainer.Controls.IndexOf(PlugInCtrl) < 0)
                        {
                            PlugInContainer.Controls.Add(PlugInCtrl);
                        }
                    }
                    else
                    {
                        // A plug-in that is not a Control is dropped, because ShowPlugIn and
                        // DisposePlugIn cast it to Control.
                        _PlugIn = null;
                    }

                    // Only the first model match is processed.
                    return;
                }
            }
        }

        /// <summary>
        /// PlugIn
        /// </summary>
        InterfacePlugIn PlugIn
        {
            get
            {
                // Only a Station node holds a plug-in instance. DataFolder delegates to its
                // station, so every folder under a station shares one plug-in, and other node
                // types have none.
                switch (NodeType)
                {
                    case TreeNodeType.Station:
                        {
                            if (_PlugIn == null)
                            {
                                // Creation happens on first access. If it fails, each later access
                                // retries and may show the error box again.
                                CreatePlugIn(); //=== create plug-in ===//
                            }

                            return _PlugIn;
                        }
                    case TreeNodeType.DataFolder:
                        return StationNodeCtrl.PlugIn;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// 顯示PlugIn 
        /// </summary>
        /// <returns>True 表示顯示成功</returns>
        public bool ShowPlugIn()
        {
            // Reading PlugIn can create the plug-in as a side effect, so the first show of a
            // station loads, initialises and docks it.
            if (PlugIn != null)
            {
                Control PlugInCtrl = PlugIn as Control;
                // A disposed control returns false without clearing _PlugIn. Because the field is
                // not null, the PlugIn getter will not recreate it; a new plug-in is created only
                // after DisposePlugIn clears the field.
                if (PlugInCtrl.IsDisposed)
                {
                    return false;
                }
                else
                {
                    // BringToFront raises it to the top of its container's z-order, so it covers
                    // any sibling controls there.
                    PlugInCtrl.Visible = true;
                    PlugInCtrl.BringToFront();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 取消PlugIn
        /// </summary>
        /// <returns>回傳PlugIn</returns>
        public InterfacePlugIn DisposePlugIn()
        {
            switch (NodeType)
            {
                case TreeNodeType.Station:
                    if (_PlugIn != null)
                    {
                        Control PlugInCtrl = _PlugIn as Control;
                        if (!PlugInCtrl.IsDisposed)
                        {
                            // ClearPlugIn is sent through ExecQuery while the control is still
                            // attached, and its reply passes through ExecCallBack. The control is
                            // then re-parented into GarbageTank rather than disposed here.
                            ExecQuery(XmlTag.Command, new XmlItem(XmlTag.ClearPlugIn, null));
                            if (PlugInContainer.Controls.IndexOf(PlugInCtrl) >= 0)
                            {
                                PlugInContainer.Controls.Remove(PlugInCtrl);
                                GarbageTank.Controls.Add(PlugInCtrl);
                            }
                        }
                        // The field is cleared even when the control was already disposed, so the
                        // next PlugIn access on this station creates a new instance.
                        _PlugIn = null;
                    }
                    break;
                case TreeNodeType.DataFolder:
                    if (StationNodeCtrl != null)
                    {
                        // Clearing from any DataFolder clears the shared plug-in of its station.
                        return StationNodeCtrl.DisposePlugIn();
                    }
                    break;
            }

            // On every path _PlugIn is null by this point, because only Station nodes ever assign
            // it, so callers receive null.
            return _PlugIn;
        }

        /// <summary>
        /// OnPlugInMsg
        /// </summary>
        public event EventHandler<GenericEventArgs<XmlEvent>> OnPlugInMsg;

        /// <summary>
        /// MonitorON
        /// </summary>
        public bool MonitorON { get; private set; }

        /// <summary>
        /// Receive "End" response message.
        /// </summary>
        /// <param name="Data">Received pass PlugIn data</param>
        public void ExecCallBack(object Data)
        {
            // Any exception, including unparsable XML or a null Data, is caught and reported
            // through ReportMQTT. Device changes made before the failure are not saved, because
            // the file write comes last.
            try
            {
                long LongValue = 0;
                // Data is turned into text with ToString. CreatePlugIn and ExecQuery pass the
                // string returned by the plug-in's Query.
                XmlControl ResponseXmlCtrl = XmlControl.ReadXmlString(Data.ToString());

                #region === 固件方式:隨地端設備發起的指令執行 ===

                // Created lazily by the first section that changes device data, then shared by
                // later sections, so one response produces a single file write at the end. It
                // stays null when nothing changed, and then nothing is written.
                XmlControl DeviceXmlCtrl = null;
                // Each Trigger child whose name parses as an XmlTag is raised as a Command event
                // for this node. Text nodes are named like "#text", fail TryParse and are skipped,
                // as are unknown names; Enum.TryParse here is case-sensitive.
                XmlNode TriggerNode = ResponseXmlCtrl.Search(null, XmlTag.Trigger, true);
                if (TriggerNode != null)
                {
                    for (XmlNode CmdNode = TriggerNode.FirstChild; CmdNode != null; CmdNode = CmdNode.NextSibling)
                    {
                        XmlTag TempTag = XmlTag.None;
                        if (Enum.TryParse(CmdNode.Name, out TempTag))
                        {
                            // Events are raised only when there are subscribers. Each carries this
                            // node's TreeNode, which may be a DataFolder node.
                            if (OnPlugInMsg != null)
                            {
                                XmlEvent TempEvent = new XmlEvent(XmlTag.Command, TempTag, XmlTag.None, TreeNode);
                                OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                            }
                        }
                    }
                }

                #endregion

                #region === 儀器資訊 ===

                // Non-empty Firmware, LocationID, SerialNumber and PartNumber values are written
                // to Device/<tag>. An empty value leaves the stored one unchanged.
                XmlNode NewDeviceInfoNode = ResponseXmlCtrl.Search(null, XmlTag.NewDeviceInfo, true);
                if (NewDeviceInfoNode != null)
                {
                    string L_SerialNumber = string.Empty;
                    string L_LocationID = string.Empty;
                    string L_Firmware = string.Empty;
                    string L_Partnumber = string.Empty;
                    for (XmlNode ItemNode = NewDeviceInfoNode.FirstChild; ItemNode != null; ItemNode = ItemNode.NextSibling)
                    {
                        XmlTag Tag = XmlTag.Root;
                        if (Enum.TryParse(ItemNode.Name, out Tag))
                        {
                            switch (Tag)
                            {
                                case XmlTag.Firmware:
                                    L_Firmware = XmlControlBase.GetItemValue(ItemNode, string.Empty);
                                    if (!string.IsNullOrEmpty(L_Firmware))
                                    {
                                        if (DeviceXmlCtrl == null)
                                        {
                                            DeviceXmlCtrl = CreateDeviceXmlCtrl();
                                        }
                                        DeviceXmlCtrl.UpdateXmlElement(null, new object[2] { XmlTag.Device, XmlTag.Firmware }, L_Firmware);
                                    }
                                    break;
                                case XmlTag.LocationID:
                                    L_LocationID = XmlControlBase.GetItemValue(ItemNode, string.Empty);
                                    if (!string.IsNullOrEmpty(L_LocationID))
                                    {
                                        if (DeviceXmlCtrl == null)
                                        {
                                            DeviceXmlCtrl = CreateDeviceXmlCtrl();
                                        }
                                        DeviceXmlCtrl.UpdateXmlElement(null, new object[2] { XmlTag.Device, XmlTag.LocationID }, L_LocationID);
                                    }
                                    break;
                                case XmlTag.SerialNumber:
                                    L_SerialNumber = XmlControlBase.GetItemValue(ItemNode, string.Empty);
                                    if (!string.IsNullOrEmpty(L_SerialNumber))
                                    {
                                        if (DeviceXmlCtrl == null)
                                        {
                                            DeviceXmlCtrl = CreateDeviceXmlCtrl();
                                        }
                                        DeviceXmlCtrl.UpdateXmlElement(null, new object[2] { XmlTag.Device, XmlTag.SerialNumber }, L_SerialNumber);
                                    }
                                    break;
                                case XmlTag.PartNumber:
                                    L_Partnumber = XmlControlBase.GetItemValue(ItemNode, string.Empty);
                                    if (!string.IsNullOrEmpty(L_Partnumber))
                                    {
                                        if (DeviceXmlCtrl == null)
                                        {
                                            DeviceXmlCtrl = CreateDeviceXmlCtrl();
                                        }
                                        DeviceXmlCtrl.UpdateXmlElement(null, new object[2] { XmlTag.Device, XmlTag.PartNumber }, L_Partnumber);
                                    }
                                    break;
                            }
                        }
                    }

                    // The station label is rebuilt only if at least one of the four values was
                    // non-empty. It is the StationName value, prefixed by the serial number, or
                    // else by the location ID. Example: serial "A12" with name "Lab" gives "A12 -
                    // Lab"; only location "L3" gives "L3 - Lab"; only Firmware gives "Lab".
                    if (DeviceXmlCtrl != null)
                    {
                        string temp = XmlControlBase.GetItemValue(DeviceXmlCtrl.Search(null, XmlTag.StationName, true));
                        if (!string.IsNullOrEmpty(L_SerialNumber))
                        {
                            temp = L_SerialNumber + " - " + temp;
                        }
                        else if (!string.IsNullOrEmpty(L_LocationID))
                        {
                            temp = L_LocationID + " - " + temp;
                        }
                        StationNode.Text = temp;
                    }
                }

                XmlNode ErrDeviceInfoNode = ResponseXmlCtrl.Search(null, XmlTag.ErrDeviceInfo, true);
                if (ErrDeviceInfoNode != null)
                {
                    string L_SerialNumber = string.Empty;
                    string L_LocationID = string.Empty;
                    string L_Firmware = string.Empty;
                    string L_Partnumber = string.Empty;
                    for (XmlNode ItemNode = ErrDeviceInfoNode.FirstChild; ItemNode != null; ItemNode = ItemNode.NextSibling)
                    {
                        XmlTag Tag = XmlTag.Root;
                        if (Enum.TryParse(ItemNode.Name, out Tag))
                        {
                            switch (Tag)
                            {
                                case XmlTag.Firmware:
                                    L_Firmware = XmlControlBase.GetItemValue(ItemNode, string.Empty);
                                    break;
                                case XmlTag.LocationID:
                                    L_LocationID = XmlControlBase.GetItemValue(ItemNode, string.Empty);
                                    break;
                                case XmlTag.SerialNumber:
                                    L_SerialNumber = XmlControlBase.GetItemValue(ItemNode, string.Empty);
                                    break;
                                case XmlTag.PartNumber:
                                    L_Partnumber = XmlControlBase.GetItemValue(ItemNode, string.Empty);
                                    break;
                            }
                        }
                    }
                }

                #endregion

                #region === 回傳 ===

                // Each Response child is handled by its tag. Func and device fields are stored,
                // while status tags recolour the station node or raise OnPlugInMsg events.
                XmlNode MsgNode = ResponseXmlCtrl.Search(null, XmlTag.Response, true);
                if (MsgNode != null)
                {
                    for (XmlNode Item = MsgNode.FirstChild; Item != null; Item = Item.NextSibling)
                    {
                        XmlTag XmlTagName = XmlTag.None;
                        if (Enum.TryParse(Item.Name, out XmlTagName))
                        {
                            switch (XmlTagName)
                            {
                                case XmlTag.Func:
                                    // Each Response/Func overwrites Func, including the reply to
                                    // the Func query sent in CreatePlugIn.
                                    Func = XmlControlBase.GetItemValue(Item, string.Empty);
                                    break;
                                case XmlTag.LastRetrieve:
                                    if (DeviceXmlCtrl == null)
                                    {
                                        DeviceXmlCtrl = CreateDeviceXmlCtrl();
                                    }
                                    // Device/LastRetrieve is fetched or created, then emptied with
                                    // RemoveAll, which drops its children and attributes. It is
                                    // refilled from the response subtree, so it mirrors the latest
                                    // reply instead of merging with the old one.
                                    XmlNode LastRetrieveItem = DeviceXmlCtrl.UpdateXmlElement(null, new object[2] { XmlTag.Device, XmlTag.LastRetrieve }, null);
                                    LastRetrieveItem.RemoveAll();
                                    CopyXmlNode(Item, DeviceXmlCtrl, LastRetrieveItem);
                                    break;
                                case XmlTag.LastRecUtc:
                                    // Values of zero or less are not stored, so an earlier
                                    // LastRecUtc survives a reply without a usable time.
                                    LongValue = XmlControlBase.GetItemValue(Item, 0L);
                                    if (LongValue > 0)
                                    {
                                        if (DeviceXmlCtrl == null)
                                        {
                                            DeviceXmlCtrl = CreateDeviceXmlCtrl();
                                        }
                                        DeviceXmlCtrl.UpdateXmlElement(null, new object[2] { XmlTag.Device, XmlTag.LastRecUtc }, LongValue);
                                    }
                                    break;
                                case XmlTag.TimeZoneID:
                                    // An empty time zone is ignored and the stored one is kept.
                                    string Temp = XmlControlBase.GetItemValue(Item);
                                    if (!string.IsNullOrEmpty(Temp))
                                    {
                                        if (DeviceXmlCtrl == null)
                                        {
                                            DeviceXmlCtrl = CreateDeviceXmlCtrl();
                                        }
                                        DeviceXmlCtrl.UpdateXmlElement(null, new object[2] { XmlTag.Device, XmlTag.TimeZoneID }, Temp);
                                    }
                                    break;
                                // These acknowledgements are recognised but need no action here.
                                case XmlTag.Init:
                                case XmlTag.ClearDataTab:
                                case XmlTag.ClearPlugIn:
                                case XmlTag.GlobalizePlugIn:
                                case XmlTag.DefaultTab:
                                case XmlTag.StartDevice:
                                case XmlTag.StopDevice:
                                case XmlTag.OpenFile:
                                case XmlTag.Monitor:
                                case XmlTag.Remote:
                                    break;
                                case XmlTag.ClosePort:
                                    // Station colours: ClosePort and OpenPort Failed restore the
                                    // default text colour, OpenPort Processing sets yellow, and
                                    // OpenPort Done sets red.
                                    StationNode.ForeColor = SystemColors.WindowText;
                                    if (OnPlugInMsg != null)
                                    {
                                        XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.ClosePort, XmlTag.None, TreeNode);
                                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                    }
                                    break;
                                case XmlTag.OpenPort:
                                    {
                                        // The OpenPort element's value is parsed as an XmlTag with
                                        // None as fallback. Values other than Processing, Done and
                                        // Failed change nothing and raise no event.
                                        XmlTag TempTag = XmlControl.GetItemValue(Item, XmlTag.None);
                                        switch (TempTag)
                                        {
                                            case XmlTag.Processing:
                                                StationNode.ForeColor = Color.Yellow;
                                                if (OnPlugInMsg != null)
                                                {
                                                    XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.OpenPort, XmlTag.Processing, TreeNode);
                                                    OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                                }
                                                break;
                                            case XmlTag.Done:
                                                StationNode.ForeColor = Color.Red;
                                                if (OnPlugInMsg != null)
                                                {
                                                    XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.OpenPort, XmlTag.Done, TreeNode);
                                                    OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                                }
                                                break;
                                            case XmlTag.Failed:
                                                StationNode.ForeColor = SystemColors.WindowText;
                                                if (OnPlugInMsg != null)
                                                {
                                                    XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.OpenPort, XmlTag.Failed, TreeNode);
                                                    OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    break;
                                case XmlTag.Retrieve:
                                    // Only a Cancelled Retrieve raises a DeleteNode command event
                                    // for this node. Other Retrieve values are ignored.
                                    if (XmlControl.GetItemValue(Item, XmlTag.None) == XmlTag.Cancelled)
                                    {
                                        if (OnPlugInMsg != null)
                                        {
                                            XmlEvent TempEvent = new XmlEvent(XmlTag.Command, XmlTag.DeleteNode, XmlTag.None, TreeNode);
                                            OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                        }
                                    }
                                    break;
                                case XmlTag.RetrieveJobStart:
                                    if (OnPlugInMsg != null)
                                    {
                                        // Job start and end replies are passed through unchanged
                                        // as Response events.
                                        XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.RetrieveJobStart, XmlTag.None, TreeNode);
                                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                    }
                                    break;
                                case XmlTag.RetrieveJobEnd:
                                    if (OnPlugInMsg != null)
                                    {
                                        XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.RetrieveJobEnd, XmlTag.None, TreeNode);
                                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                    }
                                    break;
                                case XmlTag.BatchJobStart:
                                    if (OnPlugInMsg != null)
                                    {
                                        XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.BatchJobStart, XmlTag.None, TreeNode);
                                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                    }
                                    break;
                                case XmlTag.BatchJobEnd:
                                    if (OnPlugInMsg != null)
                                    {
                                        XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.BatchJobEnd, XmlTag.None, TreeNode);
                                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                    }
                                    break;
                                case XmlTag.MonitorON:
                                    // MonitorON tracks the last MonitorON or MonitorOFF reply. It
                                    // is set before the event, so handlers already see the new
                                    // value.
                                    MonitorON = true;
                                    if (OnPlugInMsg != null)
                                    {
                                        XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.MonitorON, XmlTag.None, TreeNode);
                                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                    }
                                    break;
                                case XmlTag.MonitorOFF:
                                    MonitorON = false;
                                    if (OnPlugInMsg != null)
                                    {
                                        XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.MonitorOFF, XmlTag.None, TreeNode);
                                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                    }
                                    break;
                                case XmlTag.RemoteON:
                                    if (OnPlugInMsg != null)
                                    {
                                        // RemoteON and RemoteOFF only raise events; no remote
                                        // state is kept on this node.
                                        XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.RemoteON, XmlTag.None, TreeNode);
                                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                    }
                                    break;
                                case XmlTag.RemoteOFF:
                                    if (OnPlugInMsg != null)
                                    {
                                        XmlEvent TempEvent = new XmlEvent(XmlTag.Response, XmlTag.RemoteOFF, XmlTag.None, TreeNode);
                                        OnPlugInMsg(this, new GenericEventArgs<XmlEvent>(TempEvent));
                                    }
                                    break;
                            }
                        }
                    }
                }

                //=== 更新檔案資訊 ===//
                if (DeviceXmlCtrl != null)
                {
                    // The file path comes from the station's FullPath. The file is written first,
                    // then the station's string is replaced, so the next CreateDeviceXmlCtrl sees
                    // the same changes.
                    string FileName = UtilityFunc.GetDeviceXmlFileName(StationNodeCtrl.FullPath);
                    DeviceXmlCtrl.WriteToFile(FileName);
                    StationNodeCtrl.SetDeviceXmlString(DeviceXmlCtrl.ToString());
                }

                #endregion

            }
            catch (Exception ex)
            {
                // Exceptions stop here, so ExecQuery still returns the raw reply to its caller.
                ReportMQTT.ShowExceptionAndPostMqtt(ex);
            }
        }

        /// <summary>
        /// 遞迴複製Xml節點
        /// </summary>
        /// <param name="SourceNode">來源節點</param>
        /// <param name="XmlCtrl">Xml控制項</param>
        /// <param name="TargetNode">目標節點</param>
        private void CopyXmlNode(XmlNode SourceNode, XmlControl XmlCtrl, XmlNode TargetNode)
        {
            // Each child element is copied as element name and text value, recursing to any depth;
            // its text is the value, not a child. Attributes are not copied.
            for (XmlNode Item = SourceNode.FirstChild; Item != null; Item = Item.NextSibling)
            {
                // Text, comment and other non-element children are skipped, because an element's
                // text is carried by the GetItemValue call on that element itself.
                if (Item.NodeType != XmlNodeType.Element) continue;
                // The node returned by UpdateXmlElement becomes the parent for the recursive call,
                // which rebuilds the nesting level by level.
                XmlNode NewItem = XmlCtrl.UpdateXmlElement(TargetNode, Item.Name, XmlControlBase.GetItemValue(Item));
                CopyXmlNode(Item, XmlCtrl, NewItem);
            }
        }

        #region === Query ===

        /// <summary>
        /// 執行查詢
        /// </summary>
        /// <param name="SectionID">命令段落</param>
        /// <param name="Cmd">命令項目</param>
        /// <returns>返回字串</returns>
        public string ExecQuery(object SectionID, XmlItem Cmd)
        {
            // Each overload writes a SectionID element, such as Command, at the root of a parsed
            // copy of the station's device XML. It adds the items under that element, sends the
            // whole document to the station's plug-in and returns the reply. For example,
            // DisposePlugIn produces a Command section holding a ClearPlugIn child. Without a
            // station, an empty string is returned and nothing is sent.
            string RtnStr = string.Empty;
            XmlControl DeviceXmlCtrl = CreateDeviceXmlCtrl();
            if (DeviceXmlCtrl == null)
            {
                return RtnStr;
            }

            XmlNode CmdSectionNode = DeviceXmlCtrl.UpdateXmlElement(null, SectionID, null);
            // This overload passes the XmlTag itself as the name, while the other two pass its
            // ToString text. A call with exactly one XmlItem binds here, because C# prefers a
            // non-expanded form over the params form.
            DeviceXmlCtrl.UpdateXmlElement(CmdSectionNode, Cmd.XmlName, Cmd.Value);

            // Always routed through the station's PlugIn getter, which can create the plug-in on
            // first use.
            RtnStr = StationNodeCtrl.PlugIn.Query(DeviceXmlCtrl.ToString(), this);
            // The reply is processed before returning, so the device file, Func, MonitorON and
            // events are already updated when the caller gets the string.
            ExecCallBack(RtnStr);

            return RtnStr;
        }

        /// <summary>
        /// 執行查詢
        /// </summary>
        /// <param name="SectionID">命令段落</param>
        /// <param name="CmdList">命令清單</param>
        /// <returns>返回字串</returns>
        public string ExecQuery(object SectionID, params XmlItem[] CmdList)
        {
            string RtnStr = string.Empty;
            XmlControl DeviceXmlCtrl = CreateDeviceXmlCtrl();
            if (DeviceXmlCtrl == null)
            {
                return RtnStr;
            }

            XmlNode CmdSectionNode = DeviceXmlCtrl.UpdateXmlElement(null, SectionID, null);
            // Items are added in order. Calling with no items sends a section element with no
            // children.
            foreach (XmlItem Item in CmdList)
            {
                DeviceXmlCtrl.UpdateXmlElement(CmdSectionNode, Item.XmlName.ToString(), Item.Value);
            }

            RtnStr = StationNodeCtrl.PlugIn.Query(DeviceXmlCtrl.ToString(), this);
            ExecCallBack(RtnStr);
            return RtnStr;
        }

        /// <summary>
        /// 執行查詢
        /// </summary>
        /// <param name="SectionID">命令段落</param>
        /// <param name="CmdList">命令清單</param>
        /// <returns>返回字串</returns>
        public string ExecQuery(object SectionID, List<XmlItem> CmdList)
        {
            string RtnStr = string.Empty;
            XmlControl DeviceXmlCtrl = CreateDeviceXmlCtrl();
            if (DeviceXmlCtrl == null)
            {
                return RtnStr;
            }

            XmlNode CmdSectionNode = DeviceXmlCtrl.UpdateXmlElement(null, SectionID, null);
            // Behaves like the params overload but takes an existing list.
            foreach (XmlItem Item in CmdList)
            {
                DeviceXmlCtrl.UpdateXmlElement(CmdSectionNode, Item.XmlName.ToString(), Item.Value);
            }

            RtnStr = StationNodeCtrl.PlugIn.Query(DeviceXmlCtrl.ToString(), this);
            ExecCallBack(RtnStr);
            return RtnStr;
        }

        #endregion
    }
}
