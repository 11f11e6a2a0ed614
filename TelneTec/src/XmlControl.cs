/*
 * Wraps an XML document class used to store connection settings. The static readers load XML from
 * a string or a file and return null after showing any exception. The typed GetItemValue overloads
 * turn node text into XmlTag or CategoryTag values. PushConnectInfo writes a ConnectInfoType under
 * Device/Connection. PopConnectInfo reads the fields back by walking nodes recursively and
 * matching element names to XmlTag members, and the same tags are used in both directions, so
 * values written by PushConnectInfo map back to the same fields.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    #region XmlDefine for CSV
    public class XmlControl : XmlControlBase
    {
        public XmlControl(object RootName)
            : base(RootName)
        {
        }

        /// <summary>
        /// Parameterless constructor used by the two static readers, which fill the document with
        /// LoadXml or Load.
        /// </summary>
        private XmlControl()
        {
        }

        /// <summary>
        /// The document's root element (Root in the host's XML).
        /// </summary>
        public XmlNode RootXmlNode
        {
            get
            {
                return DocumentElement;
            }
        }

        public static XmlControl ReadXmlString(string XmlString)
        {
            XmlControl XmlCtrl = null;

            try
            {
                // A parse or load failure is shown through AccessoryLibrary.ShowException and
                // yields null, so callers must check the result before use.
                XmlCtrl = new XmlControl();

                XmlCtrl.LoadXml(XmlString);
            }
            catch (Exception exc)
            {
                AccessoryLibrary.ShowException(exc);
                XmlCtrl = null;
            }

            return XmlCtrl;
        }

        public static XmlControl ReadXmlFile(string FileName)
        {
            XmlControl XmlCtrl = null;

            try
            {
                XmlCtrl = new XmlControl();

                // Same error handling as ReadXmlString, with the exception shown and null
                // returned.
                XmlCtrl.Load(FileName);
            }
            catch (Exception exc)
            {
                AccessoryLibrary.ShowException(exc);
                XmlCtrl = null;
            }

            return XmlCtrl;
        }

        public static XmlTag GetItemValue(XmlControl XmlCtrl, object Name, XmlTag DefaultValue)
        {
            // Searches from the document level (null parent) for the element named Name and
            // converts its text.
            return GetItemValue(XmlCtrl.Search(null, Name, true), DefaultValue);
        }

        public static XmlTag GetItemValue(XmlNode Node, XmlTag DefaultValue)
        {
            XmlTag RetVal = DefaultValue;
            try
            {
                string ItemValue = GetItemValue(Node);
                // Enum.TryParse matches the node text against XmlTag member names
                // case-sensitively; an exception while reading the node is swallowed and
                // DefaultValue is returned.
                Enum.TryParse<XmlTag>(ItemValue, out RetVal);
            }
            catch
            {
            }

            return RetVal;
        }

        public static CategoryTag GetItemValue(XmlNode Node, CategoryTag DefaultValue)
        {
            CategoryTag RetVal = DefaultValue;
            try
            {
                string ItemValue = GetItemValue(Node);
                // Same conversion as the XmlTag overload, applied to CategoryTag.
                Enum.TryParse<CategoryTag>(ItemValue, out RetVal);
            }
            catch
            {
            }

            return RetVal;
        }

        public static void PushConnectInfo(ConnectInfoType ConnectInfo, XmlControl XmlCtrl)
        {
            // Builds or updates Device, then Connection beneath it; each field is then written as
            // a child of Connection, using the same tags ExecPopConnectInfo matches.
            XmlNode DeviceNode = XmlCtrl.UpdateXmlElement(null, XmlTag.Device, null);
            XmlNode ConnectNode = XmlCtrl.UpdateXmlElement(DeviceNode, XmlTag.Connection, null);

            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.ConnectCategoryType, ConnectInfo.ConnectCategory);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.ApiKey, ConnectInfo.CloudInfo.ApiKey);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.SerialNumber, ConnectInfo.CloudInfo.SerialNumber);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.ConnectType, ConnectInfo.ConnectType);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.ComPort, ConnectInfo.ComPortInfo.ComPortName);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.BaudRate, ConnectInfo.ComPortInfo.BaudRate);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.IpAddress, ConnectInfo.NetWorkInfo.IpAddress);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.IpPort, ConnectInfo.NetWorkInfo.IpPort);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.SwitchPort, ConnectInfo.ModemInfo.SwitchPort);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.WaitFirstByte, ConnectInfo.TimeInfo.WaitFirstByte);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.WaitNextByte, ConnectInfo.TimeInfo.WaitNextByte);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.LongWaitFirstByte, ConnectInfo.TimeInfo.LongWaitFirstByte);
            XmlCtrl.UpdateXmlElement(ConnectNode, XmlTag.LongWaitNextByte, ConnectInfo.TimeInfo.LongWaitNextByte);
        }

        public static ConnectInfoType PopConnectInfo(XmlNode Connection)
        {
            // Defaults to a serial-port connection; with a null node this default is returned unchanged.
            ConnectInfoType ConnectInfo = new ConnectInfoType(ConnectType.SerialPort);

            if (Connection != null)
            {
                ExecPopConnectInfo(Connection, ref ConnectInfo);
            }

            return ConnectInfo;
        }

		public static ConnectInfoType PopConnectInfo(XmlControl XmlCtrl)
        {
            // With no Device or Connection element the serial-port default is returned unchanged.
            ConnectInfoType ConnectInfo = new ConnectInfoType(ConnectType.SerialPort);

            XmlNode DeviceNode = XmlCtrl.Search(null, XmlTag.Device, true);
            if (DeviceNode != null)
            {
                XmlNode ConnectNode = XmlCtrl.Search(DeviceNode, XmlTag.Connection, true);
                if (ConnectNode != null)
                {
                    // UseTimeSetting is set only on this document path, and only when a Connection
                    // element exists; the node overload above leaves it as the constructor set it.
                    ConnectInfo.TimeInfo.UseTimeSetting = true;
                    ExecPopConnectInfo(ConnectNode, ref ConnectInfo);
                }
            }
            return ConnectInfo;
        }

        private static void ExecPopConnectInfo(XmlNode Node, ref ConnectInfoType ConnectInfo)
        {
            XmlTag NameTag = XmlTag.None;
            // Element names that match no case below, such as Device and Connection themselves,
            // fall to default and are searched recursively, so each known tag is found at any
            // depth and a later occurrence overwrites an earlier one.
            Enum.TryParse<XmlTag>(Node.Name, out NameTag);
            switch (NameTag)
            {
                case XmlTag.ConnectCategoryType:
                    Enum.TryParse<ConnectCategoryType>(GetItemValue(Node), out ConnectInfo.ConnectCategory);
                    // Choosing the Cloud category also sets CloudType to Gen5; any other category
                    // leaves CloudType as it was.
                    if (ConnectInfo.ConnectCategory == ConnectCategoryType.Cloud)
                    {
                        ConnectInfo.CloudType = CloudType.Gen5;
                    }
                    break;
                case XmlTag.ApiKey:
                    ConnectInfo.CloudInfo.ApiKey = GetItemValue(Node);
                    break;
                case XmlTag.SerialNumber:
                    ConnectInfo.CloudInfo.SerialNumber = GetItemValue(Node);
                    break;
                case XmlTag.ConnectType:
                    Enum.TryParse<ConnectType>(GetItemValue(Node), out ConnectInfo.ConnectType);
                    break;
                case XmlTag.ComPort:
                    ConnectInfo.ComPortInfo.ComPortName = GetItemValue(Node);
                    break;
                case XmlTag.BaudRate:
                    // int.TryParse writes 0 into the field when the text is not a whole number.
                    int.TryParse(GetItemValue(Node), out ConnectInfo.ComPortInfo.BaudRate);
                    break;
                case XmlTag.IpAddress:
                    ConnectInfo.NetWorkInfo.IpAddress = GetItemValue(Node);
                    break;
                case XmlTag.IpPort:
                    int.TryParse(GetItemValue(Node), out ConnectInfo.NetWorkInfo.IpPort);
                    break;
                case XmlTag.SwitchPort:
                    ConnectInfo.ModemInfo.SwitchPort = GetItemValue(Node);
                    break;
                case XmlTag.WaitFirstByte:
                    // The four timing values follow the same int.TryParse rule as BaudRate and
                    // IpPort.
                    int.TryParse(GetItemValue(Node), out ConnectInfo.TimeInfo.WaitFirstByte);
                    break;
                case XmlTag.WaitNextByte:
                    int.TryParse(GetItemValue(Node), out ConnectInfo.TimeInfo.WaitNextByte);
                    break;
                case XmlTag.LongWaitFirstByte:
                    int.TryParse(GetItemValue(Node), out ConnectInfo.TimeInfo.LongWaitFirstByte);
                    break;
                case XmlTag.LongWaitNextByte:
                    int.TryParse(GetItemValue(Node), out ConnectInfo.TimeInfo.LongWaitNextByte);
                    break;
                default:
                    // Children are visited in document order, including text nodes, whose names
                    // match no tag and which have no children, so they add nothing.
                    for (XmlNode Child = Node.FirstChild; Child != null; Child = Child.NextSibling)
                    {
                        ExecPopConnectInfo(Child, ref ConnectInfo);
                    }
                    break;
            }
        }
    }
    #endregion
}
