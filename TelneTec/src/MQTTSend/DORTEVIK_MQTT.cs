/*
 * Publishes installation telemetry to an MQTT broker as XML. Each public send method builds one of
 * the serializable records below (Users, Usage, Top or Diag), stamps it with this machine's MAC
 * address, serializes it with XmlSerializer, and passes the text to Send_MQTT_Msg. Send_MQTT_Msg
 * connects on demand and publishes under Domain/Topic/subtopic. The client is created once per
 * instance and reused, so a connection opened by one send serves later ones until do_disconnect.
 * Success or failure is reported only through Send_MQTT_Message's return value, which the senders
 * here discard.
 */
using System;

namespace MQTTSend
{
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Text;
    using System.Xml.Serialization;
    using uPLibrary.Networking.M2Mqtt;

    using ClassLibraryBase;

    public class DORTEVIK_MQTT
    {
        /// <summary>
        /// Created once in the constructor and connected lazily by the first send.
        /// </summary>
        MqttClient client;
        string MQTTServer = "203.0.113.10";
        string MQTTusername = "COMET";
        string MQTTpassword = "<MQTT_PASSWORD>";
        /// <summary>
        /// Domain and Topic supply the first two topic segments for every publish.
        /// </summary>
        string Domain = "DORTEVIK";
        string Topic = "Comet";

        /// <summary>
        /// Picks the last topic segment. None, and STOP (which has no case in the switch), leave
        /// that segment empty, so the topic becomes "DORTEVIK/Comet/".
        /// </summary>
        public enum subTopics
        {
            None,
            Users,
            Usage,
            Topology,
            Diagnostics,
            STOP
        }

        public DORTEVIK_MQTT()
        {
            // The system INI's [MQTT] Server points the client at a broker; MQTTServer is the default.
            client = new MqttClient(AccessoryLibrary.SystemIniCtrl.GetValue("MQTT", "Server", MQTTServer));
        }


        public bool IsConnected
        {
            get
            {
                return client.IsConnected;
            }
        }

        /// <summary>
        /// Disconnects only when connected. Any error is shown through ShowException instead of
        /// being thrown.
        /// </summary>
        public void do_disconnect()
        {
            try
            {
                if (client.IsConnected)
                    client.Disconnect();
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
            }
        }
   
        /// <summary>
        /// Returns the same value as the IsConnected property.
        /// </summary>
        public bool isConnected()
        {
            return client.IsConnected;
        }

        public bool Send_MQTT_Message(subTopics currentSubtopic, string XML)
        {
            return Send_MQTT_Msg(currentSubtopic, XML);
        }

        /// <summary>
        /// Picks the interface with the highest reported Speed among those whose physical address
        /// prints as at least 12 characters. This skips interfaces without a hardware address. The
        /// comparison is strict, so on a tie the first one enumerated wins. For example, with one
        /// interface at 1,000,000,000 and another at 300,000,000, the faster one's address is
        /// returned, without separators. Returns an empty string if no interface qualifies.
        /// </summary>
        private string GetMacAddress()
        {
            string macAddresses = string.Empty;
            long maxSpeed = -1;
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string tempMac = nic.GetPhysicalAddress().ToString();
                if (nic.Speed > maxSpeed &&
                    !string.IsNullOrEmpty(tempMac) &&
                    tempMac.Length >= 12)
                {
                    maxSpeed = nic.Speed;
                    macAddresses = tempMac;
                }
            }

            return macAddresses;
        }

        /// <summary>
        /// Connects only when needed, with "Comet_" plus the MAC as the client ID, so the ID
        /// follows the chosen interface; with no MAC found it is just "Comet_". Returns false if
        /// the client is still disconnected, and false after writing the message to the console on
        /// any exception.
        /// </summary>
        private bool Send_MQTT_Msg(subTopics currentSubTopic, string XML)
        {
            try
            {
                string subTopic = string.Empty;
                string MAC = GetMacAddress();
      
                if (!client.IsConnected)
                {
                    client.Connect("Comet_" + MAC, MQTTusername, MQTTpassword);
                }

                switch (currentSubTopic)
                {
                    case subTopics.Users:
                        subTopic = "Users";
                        break;
                    case subTopics.Usage:
                        subTopic = "Usage";
                        break;
                    case subTopics.Topology:
                        subTopic = "Topology";
                        break;
                    case subTopics.Diagnostics:
                        subTopic = "Diagnostics";
                        break;
                    case subTopics.None:
                        break;
                }

                // Checked again after the connect attempt. If the client is still disconnected,
                // nothing is published.
                if (client.IsConnected == true)
                {
                    string Full_Topic = string.Format("{0}/{1}/{2}", Domain, Topic, subTopic);

                    byte[] data = Encoding.UTF8.GetBytes(XML);

                    // QoS 1 asks for at-least-once delivery, so a message may arrive more than
                    // once. Retain is false, so subscribers that join later do not get it.
                    client.Publish(Full_Topic, data, 1, false);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                return false;
            }
        }

        public void send_diagnostic_mqtt(string pluginName, string Exception)
        {
            send_diagnostic_mqtt_p(pluginName, Exception);
        }

        public void send_diagnostic_mqtt(string pluginName, string[] Exception)
        {
            send_diagnostic_mqtt_p(pluginName, Exception);
        }

        public void send_customer_info_mqtt(string CustomerEmail, string CustomerName, string PhoneNumber)
        {
            send_customer_info_mqtt_p(CustomerEmail, CustomerName, PhoneNumber);
        }

        public void send_topology_mqtt()
        {
            send_topology_mqtt_p();
        }

        public void send_usage_mqtt(Stations stationInfo, string usageAction)
        {
            send_usage_mqtt_p(stationInfo, usageAction);
        }

        public void send_usage_mqtt(Stations stationInfo, string[] usageAction)
        {
            send_usage_mqtt_p(stationInfo, usageAction);
        }

        /// <summary>
        /// The timestamp is year-month-day and 24-hour time from DateTime.Now, with no zone, so it
        /// reflects the local clock.
        /// </summary>
        private void send_usage_mqtt_p(Stations stationInfo, string usageAction)
        {
            string message = string.Empty;

            string MAC = GetMacAddress();

            Usage usage = new Usage();
            usage.MacAddress = MAC;
            usage.DateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            usage.Action = usageAction;
            usage.Station = stationInfo;

            // StringWriter keeps its text after Close, so ToString still returns the XML; the root
            // element takes the class name, <Usage>.
            StringWriter sw = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Usage));
            xmlSerializer.Serialize(sw, usage);

            sw.Close();

            message = sw.ToString();

            Send_MQTT_Message(subTopics.Usage, message);
        }

        /// <summary>
        /// Wraps each entry in brackets and joins them: {"Start", "Stop"} becomes "[Start][Stop]".
        /// An empty array gives an empty Action.
        /// </summary>
        private void send_usage_mqtt_p(Stations stationInfo, string[] usageAction)
        {
            string combinedUsageAction = string.Empty;

            foreach (string eqStat in usageAction)
            {
                combinedUsageAction = combinedUsageAction + "[";
                combinedUsageAction = combinedUsageAction + eqStat;
                combinedUsageAction = combinedUsageAction + "]";
            }

            send_usage_mqtt_p(stationInfo, combinedUsageAction);
        }

        /// <summary>
        /// Sends the MAC together with the main program version and the Windows name built by
        /// FriendlyName.
        /// </summary>
        private void send_topology_mqtt_p()
        {
            string message = string.Empty;

            string MAC = GetMacAddress();
            string CometVersion = AccessoryLibrary.MainProgramVersion;
            string WindowsVersion = FriendlyName();
  
            Top topology = new Top();
            topology.MacAddress = MAC;
            topology.CometVersion = CometVersion;
            topology.WindowsVersion = WindowsVersion;

            StringWriter sw = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Top));
            xmlSerializer.Serialize(sw, topology);

            sw.Close();

            message = sw.ToString();

            Send_MQTT_Message(subTopics.Topology, message);
        }

        /// <summary>
        /// Builds a display name from two registry values. "Microsoft " is prefixed unless
        /// ProductName already starts with it, and a non-empty CSDVersion is appended after a
        /// space. So "Windows 7 Professional" with "Service Pack 1" gives "Microsoft Windows 7
        /// Professional Service Pack 1". An empty ProductName gives an empty string even when
        /// CSDVersion is set.
        /// </summary>
        private string FriendlyName()
        {
            string ProductName = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
            string CSDVersion = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CSDVersion");
            if (ProductName != "")
            {
                return (ProductName.StartsWith("Microsoft") ? "" : "Microsoft ") + ProductName +
                            (CSDVersion != "" ? " " + CSDVersion : "");
            }
            return "";
        }

        /// <summary>
        /// Returns an empty string when the key or value is missing, or when anything throws,
        /// including the cast for a value that is not a string.
        /// </summary>
        private string HKLM_GetString(string path, string key)
        {
            try
            {
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path);
                if (rk == null) return "";
                return (string)rk.GetValue(key, "");
            }
            catch { return ""; }
        }

        /// <summary>
        /// The contact details are nested inside a Users record, so the XML root is &lt;Users&gt;
        /// with a &lt;CustomerInfo&gt; child next to the MAC.
        /// </summary>
        private void send_customer_info_mqtt_p(string CustomerEmail, string CustomerName, string PhoneNumber)
        {
            string message = string.Empty;

            string MAC = GetMacAddress();
        
            CustomerInfo customerInfo = new CustomerInfo();
            customerInfo.CustomerEmail = CustomerEmail;
            customerInfo.CustomerName = CustomerName;
            customerInfo.CustomerPhone = PhoneNumber;
          
            Users user = new Users();
            user.CustomerInfo = customerInfo;
            user.MacAddress = MAC;

            StringWriter sw = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Users));
            xmlSerializer.Serialize(sw, user);

            sw.Close();

            message = sw.ToString();

            Send_MQTT_Message(subTopics.Users, message);
        }

        /// <summary>
        /// Puts the whole diagnostic text into one Exception element; the array overload flattens
        /// its entries first.
        /// </summary>
        private void send_diagnostic_mqtt_p(string pluginName, string Exception)
        {
            string message = string.Empty;

            string MAC = GetMacAddress();
 
            Diag diag = new Diag();
            diag.MacAddress = MAC;
            diag.PluginName = pluginName;
            diag.Exception = Exception;

            StringWriter sw = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Diag));
            xmlSerializer.Serialize(sw, diag);

            sw.Close();

            message = sw.ToString();

            Send_MQTT_Message(subTopics.Diagnostics, message);
        }

        /// <summary>
        /// Uses the same bracket joining as the usage overload: {"x", "y"} becomes "[x][y]".
        /// </summary>
        private void send_diagnostic_mqtt_p(string pluginName, string[] Exception)
        {
            string combinedException = string.Empty;

            foreach (string eqStat in Exception)
            {
                combinedException = combinedException + "[";
                combinedException = combinedException + eqStat;
                combinedException = combinedException + "]";
            }

            send_diagnostic_mqtt_p(pluginName, combinedException);
        }
    }

    // CUSTOMER INFO
    public class CustomerInfo
    {
        public string CustomerName { get; set; }

        public string CustomerPhone { get; set; }

        public string CustomerEmail { get; set; }

        /// <summary>
        /// Every string starts as empty instead of null, so XmlSerializer writes each element,
        /// empty if unset, instead of leaving it out.
        /// </summary>
        public CustomerInfo()
        {
            CustomerName = string.Empty;
            CustomerPhone = string.Empty;
            CustomerEmail = string.Empty;
        }
    }

    // USERS
    public class Users
    {
        public string MacAddress { get; set; }

        public CustomerInfo CustomerInfo { get; set; }

        /// <summary>
        /// A fresh CustomerInfo ensures a serialized Users always contains the nested element.
        /// </summary>
        public Users()
        {
            this.MacAddress = string.Empty;
            this.CustomerInfo = new CustomerInfo();
        }
    }

    //STATIONS
    public class Stations
    {
        public string SerialNumber { get; set; }

        public string DeviceRevision { get; set; }

        public Conn Connection { get; set; }

        public string PluginName { get; set; }

        public int LocationID { get; set; }

        /// <summary>
        /// Connection starts as a fresh Conn and LocationID at 0, so a Stations without details
        /// still serializes completely.
        /// </summary>
        public Stations()
        {
            this.SerialNumber = string.Empty;
            this.DeviceRevision = string.Empty;
            this.Connection = new Conn();
            this.PluginName = string.Empty;
            this.LocationID = 0;
        }
    }

    //CONNECTIONS
    public class Conn
    {
        public string ConnectionType { get; set; }

        public string IPorCOMPort { get; set; }

        public int PortOrBaudRate { get; set; }

        public Conn()
        {
            this.ConnectionType = string.Empty;
            this.IPorCOMPort = string.Empty;
            this.PortOrBaudRate = 0;
        }
    }

    //USAGE
    public class Usage
    {
        public string MacAddress { get; set; }

        /// <summary>
        /// Held as text already formatted by send_usage_mqtt_p, so it serializes exactly as written
        /// and not as an XML dateTime.
        /// </summary>
        public string DateTime { get; set; }

        public string Action { get; set; }

        public Stations Station { get; set; }

        public Usage()
        {
            this.MacAddress = string.Empty;
            this.DateTime = string.Empty;
            this.Action = string.Empty;
            this.Station = new Stations();
        }
    }

    // Topology
    public class Top
    {
        public string MacAddress { get; set; }

        public string CometVersion { get; set; }

        public string WindowsVersion { get; set; }

        public Top()
        {
            this.MacAddress = string.Empty;
            this.CometVersion = string.Empty;
            this.WindowsVersion = string.Empty;
        }
    }

    // Diagnostics
    public class Diag
    {
        public string MacAddress { get; set; }

        public string Exception { get; set; }

        public string PluginName { get; set; }

        /// <summary>
        /// Empty defaults keep all three elements present in the published XML.
        /// </summary>
        public Diag()
        {
            this.MacAddress = string.Empty;
            this.Exception = string.Empty;
            this.PluginName = string.Empty;
        }
    }
}
