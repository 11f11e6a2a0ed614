/*
 * Acts as the base WinForms plug-in control that answers the host through XML. Query logs the
 * incoming string, parses it, and hands the root to ParseXml. ParseXml walks down until it reaches
 * Device, Query or Command nodes and passes each one to a virtual handler. Each handler writes its
 * results under a Response branch of a fresh Root document, which Query returns as a string.
 * Derived plug-ins extend this by overriding GlobalizeText, Init, UserInit, GetFuncXmlString and
 * the Process methods. Model and LegacyModel hold the names reported to queries, and the callback
 * from an Init command is kept as DefaultCallBack.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TelneTec
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PlugInBase0000Xml : UserControl, InterfacePlugIn
    {
        public PlugInBase0000Xml()
        {
            InitializeComponent();
            // Category stays None until a derived class assigns it, and it is reported unchanged
            // to a Category query.
            Category = CategoryTag.None;
        }

        protected virtual void GlobalizeText()
        {
        }

        /// <summary>
        /// Called while handling an Init command, after the optional UserInit; the base version
        /// only reapplies localized text, so overrides that skip base lose that step.
        /// </summary>
        protected virtual void Init()
        {
            GlobalizeText();
        }

        /// <summary>
        /// Receives the Device/UserInit node of the incoming query when one exists; anything thrown
        /// here is caught by ProcessCommandXml and reported as Failed rather than stopping Init.
        /// </summary>
        protected virtual void UserInit(System.Xml.XmlNode UserItem)
        {
        }

        #region Properties

        protected CategoryTag Category { get; set; }
        
        /// <summary>
        /// Assigned only while an Init command is handled, so it is null until the host has sent
        /// one.
        /// </summary>
        protected TelneTec.InterfaceCallBack DefaultCallBack { get; private set; }

        private string _Model = string.Empty;
        protected string Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
                // Setting the model also shows it on the label, keeping the displayed text and the
                // reported Model in step.
                LabelModel.Text = value;
            }
        }

        private string _LegacyModel = string.Empty;
        protected string LegacyModel
        {
            get
            {
                // Falls back to Model when no legacy name was set; for example, with Model "X1"
                // and LegacyModel never assigned, this returns "X1".
                if (string.IsNullOrEmpty(_LegacyModel))
                    return _Model;

                return _LegacyModel;
            }
            set
            {
                _LegacyModel = value;
            }
        }

        #endregion Properties

        #region Xml Processing

        /// <summary>
        /// The returned text becomes the value of Response/Func; the base reports an empty string.
        /// </summary>
        protected virtual string GetFuncXmlString()
        {
            return string.Empty;
        }

        protected virtual void ProcessDeviceXml(System.Xml.XmlNode Node, TelneTec.PlugInMsgCarrier Carrier)
        {
            // A Device node only stamps the plug-in name onto the station info; its children are
            // not examined here.
            Carrier.StationInfo.PluginName = Model;
        }

        protected virtual void ProcessQueryXml(System.Xml.XmlNode Node, TelneTec.PlugInMsgCarrier Carrier)
        {
            // Each child of the Query node is answered on its own, so a query with Model and
            // Category children produces both Response/Model and Response/Category.
            for (System.Xml.XmlNode lNode = Node.FirstChild; lNode != null; lNode = lNode.NextSibling)
            {
                XmlTag tag = XmlTag.None;
                Enum.TryParse<XmlTag>(lNode.Name, out tag);

                switch (tag)
                {
                    case XmlTag.Model:
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.Model }, Model);
                        break;
                    case XmlTag.LegacyModel:
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.LegacyModel }, LegacyModel);
                        break;
                    case XmlTag.Category:
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.Category }, Category);
                        break;
                    case XmlTag.Func:
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.Func }, GetFuncXmlString());
                        break;
                    default:
                        break;
                }
            }
        }

        protected virtual void ProcessCommandXml(System.Xml.XmlNode Node, TelneTec.PlugInMsgCarrier Carrier)
        {
            for (System.Xml.XmlNode lNode = Node.FirstChild; lNode != null; lNode = lNode.NextSibling)
            {
                XmlTag tag = XmlTag.None;
                Enum.TryParse<XmlTag>(lNode.Name, out tag);

                switch (tag)
                {
                    case XmlTag.Init:
                        // The UserInit data is looked up across the whole received query under
                        // Device/UserInit, not beneath this Init node.
                        System.Xml.XmlNode initNode = Carrier.QueryXmlCtrl.Search(null, new object[] { XmlTag.Device, XmlTag.UserInit }, false);
                        if (initNode != null)
                        {
                            // A failure in UserInit is reported and recorded as Failed, but the
                            // general Init below still runs.
                            try
                            {
                                UserInit(initNode);
                                Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.UserInit }, XmlTag.Done);
                            }
                            catch(Exception ex)
                            {
                                ReportMQTT.ShowExceptionAndPostMqtt(ex);
                                Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.UserInit }, XmlTag.Failed);
                            }
                        }

                        // Init runs whether UserInit was absent, succeeded or failed; the host
                        // callback is only stored at this point.
                        Init();
                        DefaultCallBack = Carrier.CallBack;
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.Init }, XmlTag.Done);
                        ReportMQTT.PostMqttMsg(Carrier.StationInfo, "PlugIn Initialized");
                        break;                    
                    case XmlTag.GlobalizePlugIn:
                        GlobalizeText();
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.GlobalizePlugIn }, XmlTag.Done);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Searches recursively, depth-first and in document order. The first Device, Query or
        /// Command node on a branch is handled, and its subtree is not searched further. For
        /// example, Root&gt;Command&gt;Init reaches ProcessCommandXml by way of the default branch
        /// at Root.
        /// </summary>
        private void ParseXml(System.Xml.XmlNode Node, TelneTec.PlugInMsgCarrier Carrier)
        {
            XmlTag action = XmlTag.None;
            Enum.TryParse<XmlTag>(Node.Name, out action);

            switch (action)
            {
                case XmlTag.Device:
                    ProcessDeviceXml(Node, Carrier);
                    break;
                case XmlTag.Query:
                    ProcessQueryXml(Node, Carrier);
                    break;
                case XmlTag.Command:
                    ProcessCommandXml(Node, Carrier);
                    break;
                default:
                    //No matching node, search down the nested chain.
                    for (System.Xml.XmlNode lNode = Node.FirstChild; lNode != null; lNode = lNode.NextSibling)
                        ParseXml(lNode, Carrier);
                    break;
            }
        }

        #endregion Xml Processing

        #region Public Interface

        /// <summary>
        /// Entry point for the host. It always returns a Root response; if the query string fails
        /// to parse, that response is empty. Both the request and the reply are pushed to the XML
        /// monitor.
        /// </summary>
        public string Query(string QueryXmlString, TelneTec.InterfaceCallBack CallBack)
        {
            //Push to monitor
            XmlMonitor.Push(XmlMonitorItem.XmlDirectionType.Host.ToString(),
                XmlMonitorItem.XmlDirectionType.PlugIn, QueryXmlString);

            //Prepare the response xml
            XmlControl qResponse = new XmlControl(XmlTag.Root);

            //Search query string for specific nodes to operate on.
            TelneTec.XmlControl qCtrl = XmlControl.ReadXmlString(QueryXmlString);

            //If the query string was parsed, process it
            if (qCtrl != null)
            {
                // The carrier bundles the parsed query, the response being built and the host
                // callback, so every handler can read the request and write the reply.
                TelneTec.PlugInMsgCarrier carrier = new PlugInMsgCarrier(qCtrl, qResponse, CallBack);
                ParseXml(qCtrl.RootXmlNode, carrier);
            }

            //Change the Response from Xml Node to string
            string retMsg = qResponse.ToString();

            //Push to monitor
            XmlMonitor.Push(Handle.ToString(), XmlMonitorItem.XmlDirectionType.Return, retMsg);

            return retMsg;
        }
        #endregion
    }
}
