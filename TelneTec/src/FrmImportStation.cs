/*
 * Lists the saved station files (*.tsf) in a folder as a checkable tree and turns the checked ones
 * into device XML strings. FrmImportStation_Shown fills in the default folder and calls BuildTree,
 * and Browse picks another folder and calls it again. BuildTree asks GetDeviceNode for one node
 * per file, which parses the file with LegacyStation.LoadFromFile and stores the resulting object
 * in the node's Tag. Checking the root node checks or unchecks every station node beneath it.
 * GetDeviceXmlList then reads those Tags back from the checked nodes, so it has something to
 * return only after BuildTree has run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClassLibraryBase;
using System.Xml;
using System.Collections.Generic;
using ClassLibraryCloudProcessors;

namespace TelneTec
{
    public partial class FrmImportStation : Form
    {
        /// <summary>
        /// Element and attribute names are compared against these members' ToString() text, so
        /// renaming a member changes which XML it matches.
        /// </summary>
        private enum LegacyXmlTag { profile, section, entry, name };
        /// <summary>
        /// Each member's name must equal the text of an entry's name attribute, since Enum.TryParse
        /// maps that text to the member; Station names the section itself and has no case in the
        /// entry switch.
        /// </summary>
        private enum StationTag { Station,  Name, UnitID, UnitName, CommType, Port, Baud, IpAddress, IpPort, Phone, Modem, SerialSwitch, SwitchPort, TimeOut, DataSource, ApiKey, SN, LastRecordDateTime, TimeZoneID };
        /// <summary>
        /// Legacy is the first member, so it is the value default(DataSourceType) and the one
        /// Enum.TryParse leaves behind when parsing fails.
        /// </summary>
        private enum DataSourceType { Legacy, Cloud };

        /// <summary>
        /// One parsed station file; most connection properties read and write the shared
        /// ConnectInfo object instead of holding their own fields.
        /// </summary>
        internal class LegacyStation
        {
            /// <summary>
            /// Raised by SaveStation; no subscriber is attached anywhere in this form.
            /// </summary>
            public event EventHandler OnSaveStation;

            public LegacyStation()
            {
            }

            /// <summary>
            /// Backing store for ConnectCategory, ApiKey, SN, CommType, ComPort, BaudRate,
            /// IpAddress, IpPort, PhoneNumber and UseModem; it starts as a SerialPort connection
            /// before any entry is read.
            /// </summary>
            private ConnectInfoType ConnectInfo = new ConnectInfoType(ConnectType.SerialPort);
            /// <summary>
            /// Returns null if the file cannot be read or has no Station section; otherwise every
            /// property the file lacks keeps its starting value.
            /// </summary>
            public static LegacyStation LoadFromFile(string FileName)
            {
                XmlControl Ret_Val = XmlControl.ReadXmlFile(FileName);

                if (Ret_Val == null)
                {
                    return null;
                }

                // Finds the first section element among the root's direct children whose name
                // attribute is Station; the break below only leaves the attribute loop, so the
                // StationNode check ends the outer loop.
                XmlNode StationNode = null;
                for (XmlNode Node = Ret_Val.RootXmlNode.FirstChild; Node != null; Node = Node.NextSibling)
                {
                    if (Node.Name == LegacyXmlTag.section.ToString())
                    {
                        foreach (XmlAttribute NodeAttribute in Node.Attributes)
                        {
                            if (NodeAttribute.Name == LegacyXmlTag.name.ToString() && XmlControlBase.GetItemValue(NodeAttribute) == StationTag.Station.ToString())
                            {
                                StationNode = Node;
                                break;
                            }
                        }
                    }

                    if (StationNode != null)
                    {
                        break;
                    }
                }

                if (StationNode == null)
                {
                    return null;
                }

                // Each entry child of the section is matched by its name attribute, and its value
                // is read from the entry node itself, not from that attribute.
                LegacyStation Station = new LegacyStation();
                // The date is kept as text until all entries are read, because converting it needs
                // TimeZoneID, which may come after it in the file.
                string legacyLastRecordDateTime = string.Empty;
                for (XmlNode Node = StationNode.FirstChild; Node != null; Node = Node.NextSibling)
                {
                    if (Node.Name == LegacyXmlTag.entry.ToString())
                    {
                        foreach (XmlAttribute NodeAttribute in Node.Attributes)
                        {
                            StationTag Tag;
                            // Enum.TryParse is case-sensitive here, and it also accepts a numeric
                            // string, so a name of "1" is treated as the member with that value.
                            // Names that fail to parse are skipped, and a repeated entry
                            // overwrites the earlier one.
                            if (NodeAttribute.Name == LegacyXmlTag.name.ToString() && Enum.TryParse<StationTag>(XmlControlBase.GetItemValue(NodeAttribute), out Tag))
                            {
                                switch (Tag)
                                {
                                    case StationTag.Name:
                                        Station.StationName = XmlControlBase.GetItemValue(Node);
                                        break;
                                    case StationTag.UnitID:
                                        // The type of each second argument picks the GetItemValue
                                        // overload, so this entry and Baud, IpPort and TimeOut are
                                        // read as int while Modem and SerialSwitch are read as
                                        // bool.
                                        Station.PlugInID = XmlControlBase.GetItemValue(Node, -1);
                                        break;
                                    case StationTag.UnitName:
                                        Station.PlugInName = XmlControlBase.GetItemValue(Node);
                                        break;
                                    case StationTag.DataSource:
                                        DataSourceType selectedVal = DataSourceType.Legacy;
                                        // On a failed parse TryParse resets selectedVal to
                                        // default, which is Legacy, so unknown text still leads to
                                        // a Local connection category.
                                        Enum.TryParse<DataSourceType>(XmlControlBase.GetItemValue(Node, DataSourceType.Legacy.ToString()), out selectedVal);
                                        Station.DataSource = selectedVal;
                                        // The data source is stored twice: as DataSource, and as
                                        // the connection category the tree shows and the device
                                        // XML receives.
                                        switch (selectedVal)
                                        {
                                            case DataSourceType.Legacy:
                                                Station.ConnectCategory = ConnectCategoryType.Local;
                                                break;
                                            case DataSourceType.Cloud:
                                                Station.ConnectCategory = ConnectCategoryType.Cloud;
                                                break;
                                        }
                                        break;
                                    case StationTag.CommType:
                                        {
                                            ConnectType ct = ConnectType.SerialPort;
                                            // Only the last CommType entry counts; the tree shows
                                            // port details for SerialPort and TcpIp only.
                                            Enum.TryParse<ConnectType>(XmlControlBase.GetItemValue(Node, ConnectType.SerialPort.ToString()), out ct);
                                            Station.CommType = ct;
                                        }
                                        break;
                                    case StationTag.Port:
                                        Station.ComPort = XmlControlBase.GetItemValue(Node, "COM1");
                                        break;
                                    case StationTag.Baud:
                                        Station.BaudRate = XmlControlBase.GetItemValue(Node, 9600);
                                        break;
                                    case StationTag.IpAddress:
                                        Station.IpAddress = XmlControlBase.GetItemValue(Node, "127.0.0.1");
                                        break;
                                    case StationTag.IpPort:
                                        Station.IpPort = XmlControlBase.GetItemValue(Node, 4001);
                                        break;
                                    case StationTag.ApiKey:
                                        Station.ApiKey = XmlControlBase.GetItemValue(Node);
                                        break;
                                    case StationTag.SN:
                                        Station.SN = XmlControlBase.GetItemValue(Node);
                                        break;
                                    case StationTag.TimeZoneID:
                                        Station.TimeZoneID = XmlControlBase.GetItemValue(Node);
                                        break;
                                    case StationTag.Phone:
                                        Station.PhoneNumber = XmlControlBase.GetItemValue(Node);
                                        break;
                                    case StationTag.Modem:
                                        Station.UseModem = XmlControlBase.GetItemValue(Node, false);
                                        break;
                                    case StationTag.SerialSwitch:
                                        Station.SerialSwitch = XmlControlBase.GetItemValue(Node, false);
                                        break;
                                    case StationTag.SwitchPort:
                                        Station.SwitchPort = XmlControlBase.GetItemValue(Node, string.Empty);
                                        break;
                                    case StationTag.TimeOut:
                                        Station.TimeOut = XmlControlBase.GetItemValue(Node, 5);
                                        break;
                                    case StationTag.LastRecordDateTime:
                                        legacyLastRecordDateTime = XmlControlBase.GetItemValue(Node);
                                        break;
                                }
                            }
                        }
                    }
                }

                // A missing or unparsable date falls back to CloudProcessor0000.UtcDateTimeZero,
                // shown in local time.
                if (string.IsNullOrEmpty(legacyLastRecordDateTime))
                {
                    Station.LastRecordDateTime = CloudProcessor0000.UtcDateTimeZero.ToLocalTime();
                }
                else
                {
                    DateTime Date;
                    if (DateTime.TryParse(legacyLastRecordDateTime, out Date))
                    {
                        // The parsed text is handed, with the station's TimeZoneID, to
                        // ConvertStandardTimeToUtcTime, and the result is then shown in local
                        // time; GetDeviceXmlList converts it back with ToUniversalTime.
                        Station.LastRecordDateTime = CloudProcessor0000.ConvertStandardTimeToUtcTime(Date, Station.TimeZoneID);
                        Station.LastRecordDateTime = Station.LastRecordDateTime.ToLocalTime();
                    }
                    else
                    {
                        Station.LastRecordDateTime = CloudProcessor0000.UtcDateTimeZero.ToLocalTime();
                    }
                }
                return Station;
            }
            /// <summary>
            /// Cached match for SelectedModel; it stays null while no match is found, so the search
            /// runs again on every read until one succeeds.
            /// </summary>
            private PlugInInfoType _SelectedModel = null;
            /// <summary>
            /// Returns the first entry in UtilityFunc.PlugInInfoList whose LegacyModelString
            /// contains PlugInName as one of its '|'-separated parts. With an empty PlugInName, or
            /// no match, it returns null, and GetDeviceNode then leaves the file out of the tree.
            /// </summary>
            public PlugInInfoType SelectedModel
            {
                get
                {
                    if ((_SelectedModel == null) && (!string.IsNullOrEmpty(this.PlugInName)))
                    {
                        char[] delimiter = new char[] { '|' };
                        for (int infoCounter = 0; infoCounter < UtilityFunc.PlugInInfoList.Count; infoCounter++)
                        {
                            // RemoveEmptyEntries drops empty parts, so "A||B" gives A and B; each
                            // part is compared to PlugInName exactly, case included.
                            string[] modelString = UtilityFunc.PlugInInfoList[infoCounter].LegacyModelString.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                            bool isSelected = false;
                            foreach (var model in modelString)
                            {
                                if (model == this.PlugInName)
                                {
                                    isSelected = true;
                                    break;
                                }
                            }

                            if (isSelected == true)
                            {
                                _SelectedModel = UtilityFunc.PlugInInfoList[infoCounter];
                                break;
                            }
                        }
                    }

                    return _SelectedModel;

                }
            }

            /// <summary>
            /// The plain properties below have private setters, so only LoadFromFile fills them in.
            /// </summary>
            public string StationName { get; private set; }
            public int PlugInID { get; private set; }
            public string PlugInName { get; private set; }
            /// <summary>
            /// Private and only written by LoadFromFile; the tree and the XML use ConnectCategory
            /// instead.
            /// </summary>
            private DataSourceType DataSource { get; set; }
            public ConnectInfoType GetConnectInfo()
            {
                return this.ConnectInfo;
            }
            /// <summary>
            /// Setting Cloud also sets ConnectInfo.CloudType to Gen5; setting Local leaves
            /// CloudType untouched.
            /// </summary>
            public ConnectCategoryType ConnectCategory
            {
                get
                {
                    return ConnectInfo.ConnectCategory;
                }
                private set
                {
                    this.ConnectInfo.ConnectCategory = value;
                    if (value == ConnectCategoryType.Cloud)                    
                    {
                        ConnectInfo.CloudType = CloudType.Gen5;
                    }
                }
            }


            /// <summary>
            /// ApiKey and SN live in ConnectInfo.CloudInfo, so XmlControl.PushConnectInfo receives
            /// them along with the rest of the connection data.
            /// </summary>
            public string ApiKey
            {
                get
                {
                    return ConnectInfo.CloudInfo.ApiKey;
                }
                private set
                {
                    this.ConnectInfo.CloudInfo.ApiKey = value;
                }
            }


            public string SN
            {
                get
                {
                    return ConnectInfo.CloudInfo.SerialNumber;
                }
                private set
                {
                    this.ConnectInfo.CloudInfo.SerialNumber = value;
                }
            }


            public ConnectType CommType
            {
                get
                {
                    return this.ConnectInfo.ConnectType;
                }
                private set
                {
                    this.ConnectInfo.ConnectType = value;
                }
            }

            /// <summary>
            /// ComPort and BaudRate go to ComPortInfo, IpAddress and IpPort to NetWorkInfo, and
            /// PhoneNumber and UseModem to ModemInfo; every category is filled in whatever the
            /// CommType is.
            /// </summary>
            public string ComPort
            {
                get
                {
                    return this.ConnectInfo.ComPortInfo.ComPortName;
                }
                private set
                {
                    this.ConnectInfo.ComPortInfo.ComPortName = value;
                }
            }


            public int BaudRate
            {
                get
                {
                    return this.ConnectInfo.ComPortInfo.BaudRate;
                }
                private set
                {
                    this.ConnectInfo.ComPortInfo.BaudRate = value;
                }
            }


            public string IpAddress
            {
                get
                {
                    return this.ConnectInfo.NetWorkInfo.IpAddress;
                }
                private set
                {
                    this.ConnectInfo.NetWorkInfo.IpAddress = value;
                }
            }        

            public int IpPort
            {
                get
                {
                    return this.ConnectInfo.NetWorkInfo.IpPort;
                }
                private set
                {
                    this.ConnectInfo.NetWorkInfo.IpPort = value;
                }
            }

            public string PhoneNumber
            {
                get
                { 
                    return this.ConnectInfo.ModemInfo.PhoneNumber;
                }
                private set
                {
                    this.ConnectInfo.ModemInfo.PhoneNumber = value;
                }
            }
            /// <summary>
            /// UseModem is stored as ModemInfo.DialPhoneNumber.
            /// </summary>
            public bool UseModem
            {
                get
                {
                    return this.ConnectInfo.ModemInfo.DialPhoneNumber;
                }
                private set
                {
                    this.ConnectInfo.ModemInfo.DialPhoneNumber = value;
                }
            }

            /// <summary>
            /// Plain string taken from the file; it is used for the date conversion and written
            /// into the device XML.
            /// </summary>
            public string TimeZoneID { get; private set; }

            /// <summary>
            /// Held in local time for display; it is the UtcDateTimeZero fallback when the file
            /// gives no usable date.
            /// </summary>
            public DateTime LastRecordDateTime { get; private set; }


            /// <summary>
            /// SerialSwitch, SwitchPort and TimeOut have no place in ConnectInfo and are only shown
            /// under the NotUsed node.
            /// </summary>
            public bool SerialSwitch { get; private set; }
            public string SwitchPort { get; private set; }
            public int TimeOut { get; private set; }


            /// <summary>
            /// Raises OnSaveStation with empty arguments, and does nothing when there is no
            /// handler.
            /// </summary>
            public void SaveStation()
            {
                if (OnSaveStation != null)
                {
                    OnSaveStation(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Set by each BuildTree call and null until the first one; the click handlers and
        /// GetDeviceXmlList check for null.
        /// </summary>
        TreeNode RootNode;

        public FrmImportStation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each control's text is looked up by a resource key, with the designer text passed
        /// alongside; the "Available Stations" root text is not localized.
        /// </summary>
        private void GlobalizeText()
        {
            Text                                = UtilityFunc.GetResourceString("IMPSTN", Text);

            GroupBoxDataFolder.Text            = UtilityFunc.GetResourceString("STNFLD", GroupBoxDataFolder.Text);
            BtnBrowse.Text                     = UtilityFunc.GetResourceString("Browse", BtnBrowse.Text);
            BtnClearSelection.Text               = UtilityFunc.GetResourceString("CLRSEL", BtnClearSelection.Text);
            BtnSelectAll.Text               = UtilityFunc.GetResourceString("SELALL", BtnSelectAll.Text);
            BtnOK.Text                        = UtilityFunc.GetResourceString("OK", BtnOK.Text);
            BtnCancel.Text                   = UtilityFunc.GetResourceString("CAN", BtnCancel.Text);
        }
        /// <summary>
        /// Load runs before Shown, so the texts are already localized when the tree is first built.
        /// </summary>
        private void FrmImportStation_Load(object sender, EventArgs e)
        {
            GlobalizeText();
        }
        /// <summary>
        /// The default folder is a fixed subpath of the machine-wide CommonApplicationData folder,
        /// and the tree is built from it each time the form is shown.
        /// </summary>
        private void FrmImportStation_Shown(object sender, EventArgs e)
        {
            string moduleFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            moduleFolder = Path.Combine(moduleFolder, "Comet_DataBase");
            moduleFolder = Path.Combine(moduleFolder, "Saved Stations");

            MaskedTextBoxFolder.Text = moduleFolder;

            BuildTree();
        }


        private void TreeViewStation_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// The dialog opens at the current folder, and the tree is rebuilt only when the user
        /// confirms a choice.
        /// </summary>
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            folderBrowserDialog.SelectedPath = MaskedTextBoxFolder.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                MaskedTextBoxFolder.Text = folderBrowserDialog.SelectedPath;
                BuildTree();
            }
        }
        /// <summary>
        /// Rebuilds the tree from scratch, so earlier check marks are lost. Only *.tsf files
        /// directly in the folder are read. A missing folder (the default one on a machine with
        /// no saved stations) lists none, and Browse picks another.
        /// </summary>
        private void BuildTree()
        {
            // Clearing removes all old nodes, including their LegacyStation Tags, before the new
            // root is added.
            this.TreeViewStation.Nodes.Clear();

            RootNode = this.TreeViewStation.Nodes.Add("Available Stations");

            // Directory.GetFiles does not search subfolders; the order it returns is the order of
            // the tree, and so of GetDeviceXmlList's output.
            string[] files = Directory.Exists(this.MaskedTextBoxFolder.Text) ? Directory.GetFiles(this.MaskedTextBoxFolder.Text, "*.tsf") : new string[0];
            foreach (string file in files)
            {
                TreeNode deviceNode = GetDeviceNode(file);
                if (deviceNode != null)
                {
                    RootNode.Nodes.Add(deviceNode);
                }
            }

            RootNode.Expand();
            // The new root starts unchecked, so setting it to true raises AfterCheck, which checks
            // every station node and leaves all stations selected by default.
            RootNode.Checked = true;
        }

        /// <summary>
        /// Returns null when the file fails to load or no plug-in matches its model name, so
        /// BuildTree skips that file.
        /// </summary>
        private TreeNode GetDeviceNode(string FilePath)
        {
            TreeNode Ret_Val = null;

            LegacyStation Station = LegacyStation.LoadFromFile(FilePath);
            if ((Station != null) && (Station.SelectedModel != null))
            {
                Ret_Val = new TreeNode(Station.StationName);
                // The Tag is the only link GetDeviceXmlList uses to get back from a checked node
                // to its parsed station.
                Ret_Val.Tag = Station;
                Ret_Val.Nodes.Add(new TreeNode("Legacy Comet Model = " + Station.PlugInName));
                Ret_Val.Nodes.Add(new TreeNode("New Comet Model = " + Station.SelectedModel.ModelString));

                // Add returns the index of the new node, used here to get the node back so detail
                // lines can go under it.
                int NodeIndex = Ret_Val.Nodes.Add(new TreeNode("ConnectCategory = " + Station.ConnectCategory));
                TreeNode ConnectTypeNode = Ret_Val.Nodes[NodeIndex];
                switch (Station.ConnectCategory)
                {
                    case ConnectCategoryType.Local:
                        NodeIndex = ConnectTypeNode.Nodes.Add(new TreeNode("ConnectionType = " + Station.CommType));
                        TreeNode ConnectTypeInfoNode = ConnectTypeNode.Nodes[NodeIndex];
                        // Connection types other than SerialPort and TcpIp show only the type line.
                        switch (Station.CommType)
                        {
                            case ConnectType.SerialPort:
                                ConnectTypeInfoNode.Nodes.Add(new TreeNode("ComPort = " + Station.ComPort));
                                ConnectTypeInfoNode.Nodes.Add(new TreeNode("BaudRate = " + Station.BaudRate));
                                break;
                            case ConnectType.TcpIp:
                                ConnectTypeInfoNode.Nodes.Add(new TreeNode("IpAddress = " + Station.IpAddress));
                                ConnectTypeInfoNode.Nodes.Add(new TreeNode("IpPort = " + Station.IpPort));
                                break;
                        }
                        break;
                    // Cloud stations show their keys as flat lines under the station node, not
                    // under the ConnectCategory node.
                    case ConnectCategoryType.Cloud:
                        Ret_Val.Nodes.Add(new TreeNode("ApiKey = " + Station.ApiKey));
                        Ret_Val.Nodes.Add(new TreeNode("Serial# = " + Station.SN));
                        Ret_Val.Nodes.Add(new TreeNode("TimeZoneID = " + Station.TimeZoneID));
                        break;
                }

                Ret_Val.Nodes.Add(new TreeNode("LastRecordDateTime = " + Station.LastRecordDateTime));

                // Groups the values that are read from the file but never written by
                // GetDeviceXmlList, except through ConnectInfo.
                NodeIndex = Ret_Val.Nodes.Add(new TreeNode("NotUsed"));
                TreeNode NotUsedNode = Ret_Val.Nodes[NodeIndex];
                NotUsedNode.Nodes.Add(new TreeNode("PlugInID = " + Station.PlugInID));

                NotUsedNode.Nodes.Add(new TreeNode("PhoneNumber = " + Station.PhoneNumber));
                NotUsedNode.Nodes.Add(new TreeNode("UseModem = " + Station.UseModem));
                NotUsedNode.Nodes.Add(new TreeNode("SerialSwitch = " + Station.SerialSwitch));
                NotUsedNode.Nodes.Add(new TreeNode("SwitchPort = " + Station.SwitchPort));
                NotUsedNode.Nodes.Add(new TreeNode("TimeOut = " + Station.TimeOut));
            }

            return Ret_Val;
        }
        /// <summary>
        /// Only a change to the root node spreads, and only to its direct children. Those child
        /// changes raise AfterCheck again, but as they are not the root they stop there, and detail
        /// nodes keep their own check state.
        /// </summary>
        private void TreeViewStation_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if ((RootNode != null) && (RootNode.Equals(e.Node)))
            {
                foreach (TreeNode node in RootNode.Nodes)
                {
                    node.Checked = RootNode.Checked;
                }
            }
        }
        /// <summary>
        /// Unchecking the root clears every station through TreeViewStation_AfterCheck.
        /// </summary>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            if (RootNode != null)
            {
                RootNode.Checked = false;
            }
        }

        /// <summary>
        /// Checking the root selects every station through TreeViewStation_AfterCheck.
        /// </summary>
        private void BtnSelectAll_Click(object sender, EventArgs e)
        {
            if (RootNode != null)
            {
                RootNode.Checked = true;
            }
        }

        /// <summary>
        /// Builds one XML string for each checked station node, reading the check marks as they
        /// stand at the moment of the call. Returns an empty list if the tree was never built or
        /// nothing is checked.
        /// </summary>
        public List<string> GetDeviceXmlList()
        {
            List<string> DeviceXmlList = new List<string>();
            if (RootNode != null)
            {
                for (TreeNode ChildNode = RootNode.FirstNode; ChildNode != null; ChildNode = ChildNode.NextNode)
                {
                    // Only direct children of the root are read; a check on a detail node below a
                    // station has no effect.
                    if ((ChildNode.Checked == true) && (ChildNode.Tag is LegacyStation))
                    {
                        LegacyStation Station = ChildNode.Tag as LegacyStation;
                        // GetDeviceNode only adds stations that have a model, so this check
                        // repeats the one made when the tree was built.
                        if (Station.SelectedModel != null)
                        {                            
                            ConnectInfoType ConnectInfo = Station.GetConnectInfo();
                            XmlControl DeviceXmlControl = new XmlControl(XmlTag.Root);
                            // Each station gets its own XmlControl with a Root element, and a
                            // Device element under it that holds the fields below.
                            XmlNode DeviceXmlNode = DeviceXmlControl.UpdateXmlElement(null, XmlTag.Device, null);
                            DeviceXmlControl.UpdateXmlElement(DeviceXmlNode, XmlTag.StationName, Station.StationName);
                            DeviceXmlControl.UpdateXmlElement(DeviceXmlNode, XmlTag.Model, Station.SelectedModel.ModelString);
                            DeviceXmlControl.UpdateXmlElement(DeviceXmlNode, XmlTag.SerialNumber, Station.SN);
                            DeviceXmlControl.UpdateXmlElement(DeviceXmlNode, XmlTag.IsCloudDevice, Station.SelectedModel.IsCloudDevice);
                            DeviceXmlControl.UpdateXmlElement(DeviceXmlNode, XmlTag.TimeZoneID, Station.TimeZoneID);
                            // Epoch milliseconds, as the plug-ins read LastRecUtc.
                            DeviceXmlControl.UpdateXmlElement(DeviceXmlNode, XmlTag.LastRecUtc, CloudProcessor0000.UtcDateTimeToEpochMilli(Station.LastRecordDateTime.ToUniversalTime()));                            

                            // The connection data, including ApiKey and SN from CloudInfo, is
                            // written by XmlControl.PushConnectInfo rather than field by field
                            // here.
                            XmlControl.PushConnectInfo(ConnectInfo, DeviceXmlControl);
                            // The list holds serialized text, not the XmlControl objects, so the
                            // caller gets one string per selected station.
                            DeviceXmlList.Add(DeviceXmlControl.ToString());
                        }
                    }
                }
            }

            return DeviceXmlList;
        }
    }
}
