using System;

namespace ClassLibraryBase
{
    /// <summary>
    /// How a station is reached. The names round-trip through Device.XML as text.
    /// </summary>
    public enum ConnectType
    {
        SerialPort,
        TcpIp,
        Cloud
    }

    /// <summary>
    /// Whether the station's data comes from the instrument itself or from a cloud service.
    /// </summary>
    public enum ConnectCategoryType
    {
        Local,
        Cloud
    }

    public enum CloudType
    {
        Gen5
    }

    /// <summary>
    /// A TCP terminal either connects to the instrument (Client) or waits for it to call in
    /// (Server).
    /// </summary>
    public enum SocketOperateType
    {
        Client,
        Server
    }

    /// <summary>
    /// Wait times in milliseconds for a terminal exchange. A struct, so that assigning one copies
    /// it and the copy can be changed without changing the original.
    /// </summary>
    public struct TimeInfo
    {
        public bool UseTimeSetting;
        public int SendCharWait;
        public int WaitFirstByte;
        public int WaitNextByte;
        public int LongWaitFirstByte;
        public int LongWaitNextByte;

        /// <summary>
        /// Copies Source, or with null starts from the library's default waits.
        /// </summary>
        public TimeInfo(TimeInfo? Source)
        {
            if (Source.HasValue)
            {
                this = Source.Value;
            }
            else
            {
                UseTimeSetting = false;
                SendCharWait = 0;
                WaitFirstByte = AccessoryLibrary.DefaultWaitFirstByte;
                WaitNextByte = AccessoryLibrary.DefaultWaitNextByte;
                LongWaitFirstByte = AccessoryLibrary.DefaultLongWaitFirstByte;
                LongWaitNextByte = AccessoryLibrary.DefaultLongWaitNextByte;
            }
        }
    }

    public class ComPortInfoType
    {
        public string ComPortName = "COM1";
        public int BaudRate = 9600;
    }

    public class NetWorkInfoType
    {
        public string IpAddress = "127.0.0.1";
        public int IpPort = 4001;
        public string UserName = string.Empty;
        public string PassWord = string.Empty;
    }

    public class ModemInfoType
    {
        public string SwitchPort = string.Empty;
        public string PhoneNumber = string.Empty;
        public string ModemInitString = string.Empty;
        public bool DialPhoneNumber = false;
    }

    public class CloudInfoType
    {
        public string ApiKey = string.Empty;
        public string SerialNumber = string.Empty;
        public bool DayLightSaving = false;
    }

    /// <summary>
    /// Everything needed to reach one station. Public fields, because callers pass them as out
    /// arguments.
    /// </summary>
    public class ConnectInfoType
    {
        public ConnectType ConnectType;
        public ConnectCategoryType ConnectCategory = ConnectCategoryType.Local;
        public CloudType CloudType = CloudType.Gen5;
        public ComPortInfoType ComPortInfo = new ComPortInfoType();
        public NetWorkInfoType NetWorkInfo = new NetWorkInfoType();
        public ModemInfoType ModemInfo = new ModemInfoType();
        public CloudInfoType CloudInfo = new CloudInfoType();
        public TimeInfo TimeInfo = new TimeInfo(null);

        /// <summary>
        /// With null the connection type keeps its default, SerialPort.
        /// </summary>
        public ConnectInfoType(ConnectType? ConnectType)
        {
            if (ConnectType.HasValue)
            {
                this.ConnectType = ConnectType.Value;
            }
        }
    }
}
