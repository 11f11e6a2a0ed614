/*
 * Holds one station's plug-in message data: identity, connection settings, and the query and
 * response XML controls plus a callback, all fixed at construction. The StationID, SerialNumber,
 * FirmwareVersion and ConnectInfo setters keep their own backing field and also copy the value
 * into the current StationInfo object. StationInfo must therefore be non-null whenever those
 * setters run. The UpdateXmlElement overloads pass writes on to the response XML control and
 * return null when there is none.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using ClassLibraryBase;

namespace TelneTec
{
    public class PlugInMsgCarrier
    {
        private string _StationID = string.Empty;
        private string _SerialNumber = string.Empty;
        private string _FirmwareVersion = string.Empty;
        /// <summary>
        /// This starting value does not go through the ConnectInfo setter, so
        /// StationInfo.Connection is not filled from it.
        /// </summary>
        private ConnectInfoType _ConnectInfo = new ConnectInfoType(null);
        public PlugInMsgCarrier(XmlControl QueryXmlCtrl, XmlControl ResponseXmlCtrl, InterfaceCallBack CallBack)
        {
            // The setters copy into whichever StationInfo instance is current, so assigning a new
            // StationInfo later does not carry over values copied earlier.
            this.StationInfo = new MQTTSend.Stations();
            this.PartNumber = string.Empty;
            this.FullPath = string.Empty;
            this.Password = string.Empty;
            this.IsCloudDevice = false;
            this.LastRecUtc = 0;
            this.TimeZoneID = string.Empty;
            this.DataTag = null;

            // These three properties have private setters, so the constructor is the only place
            // they are assigned; null is accepted for each.
            this.QueryXmlCtrl = QueryXmlCtrl;
            this.ResponseXmlCtrl = ResponseXmlCtrl;
            this.CallBack = CallBack;
        }
        public string PartNumber { get; set; }
        public string FullPath { get; set; }
        public string Password { get; set; }
        public MQTTSend.Stations StationInfo { get; set; }
        public string StationID
        {
            get
            {
                return this._StationID;
            }
            set
            {
                // The raw text is kept even when it is not numeric.
                this._StationID = value;
                int i = 0;
                // Only when IntTryParse reports success does LocationID change; otherwise it keeps
                // its previous number while StationID holds the new text.
                if (ParsingUtility.IntTryParse(value, out i))
                {
                    this.StationInfo.LocationID = i;
                }
            }
        }
        public string SerialNumber
        {
            get
            {
                return this._SerialNumber;
            }
            set
            {
                this._SerialNumber = value;
                this.StationInfo.SerialNumber = value;
            }
        }
        public string FirmwareVersion
        {
            get
            {
                return this._FirmwareVersion;
            }
            set
            {
                this._FirmwareVersion = value;
                // The firmware version is stored on the station as its DeviceRevision.
                this.StationInfo.DeviceRevision = value;
            }
        }
        public ConnectInfoType ConnectInfo
        {
            get
            {
                return this._ConnectInfo;
            }
            set
            {
                this._ConnectInfo = value;
                // A null value throws here after _ConnectInfo has already been replaced.
                // Both categories, Local and Cloud, fill Connection.
                switch (value.ConnectCategory)
                {
                    // Local connections record the connect type's name, and IPorCOMPort and
                    // PortOrBaudRate serve both transports: a COM port name and baud rate for
                    // serial, an IP address and port for TCP/IP.
                    case ConnectCategoryType.Local:
                        {
                            this.StationInfo.Connection.ConnectionType = value.ConnectType.ToString();
                            // For connect types other than SerialPort and TcpIp, only ConnectionType
                            // changes; address and port keep their previous values.
                            switch (value.ConnectType)
                            {
                                case ConnectType.SerialPort:
                                    this.StationInfo.Connection.IPorCOMPort = value.ComPortInfo.ComPortName;
                                    this.StationInfo.Connection.PortOrBaudRate = value.ComPortInfo.BaudRate;
                                    break;
                                case ConnectType.TcpIp:
                                    this.StationInfo.Connection.IPorCOMPort = value.NetWorkInfo.IpAddress;
                                    this.StationInfo.Connection.PortOrBaudRate = value.NetWorkInfo.IpPort;
                                    break;
                            }

                        }
                        break;
                    case ConnectCategoryType.Cloud:
                        {
                            // Cloud records the category name rather than a connect type, puts the
                            // API key in the address field and sets the port to 0. Any other
                            // category matches no case, so Connection keeps its old values even
                            // though _ConnectInfo already holds the new object.
                            this.StationInfo.Connection.ConnectionType = ConnectCategoryType.Cloud.ToString();
                            this.StationInfo.Connection.IPorCOMPort = value.CloudInfo.ApiKey;
                            this.StationInfo.Connection.PortOrBaudRate = 0;
                        }
                        break;
                }
            }
        }
        public bool IsCloudDevice { get; set; }
        public long LastRecUtc { get; set; }
        public string TimeZoneID { get; set; }
        public object DataTag { get; set; }
        public XmlControl QueryXmlCtrl { get; private set; }
        public XmlControl ResponseXmlCtrl { get; private set; }
        public InterfaceCallBack CallBack { get; private set; }
        /// <summary>
        /// Only the response control is written to; QueryXmlCtrl is never used by these overloads.
        /// </summary>
        public XmlNode UpdateXmlElement(XmlNode Node, object Name, object Value)
        {
            if (this.ResponseXmlCtrl != null)
            {
                return this.ResponseXmlCtrl.UpdateXmlElement(Node, Name, Value);
            }
            return null;
        }
        /// <summary>
        /// Writes Value into Name2 under Name1 below Node, as the two-name list form does.
        /// </summary>
        public XmlNode UpdateXmlElement(XmlNode Node, object Name1, object Name2, object Value)
        {
            // Packing the two names into an array routes the call through the array overload, so
            // it also returns null when there is no response control.
            return UpdateXmlElement(Node, new object[] { Name1, Name2 }, Value);
        }
        public XmlNode UpdateXmlElement(XmlNode Node, object[] NameList, object Value)
        {
            if (this.ResponseXmlCtrl != null)
            {
                return this.ResponseXmlCtrl.UpdateXmlElement(Node, NameList, Value);
            }
            return null;
        }
        /// <summary>
        /// The List form behaves like the array form and returns null when ResponseXmlCtrl is null.
        /// </summary>
        public XmlNode UpdateXmlElement(XmlNode Node, List<object> NameList, object Value)
        {
            if (this.ResponseXmlCtrl != null)
            {
                return this.ResponseXmlCtrl.UpdateXmlElement(Node, NameList, Value);
            }
            return null;
        }
    }
}
