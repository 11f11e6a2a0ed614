using System;

namespace TelneTec
{
    /// <summary>
    /// The one call the host makes on a plug-in: an XML query in, the XML reply out. CallBack
    /// receives the replies of jobs that finish later; it is null when the host only asks for
    /// the plug-in's Model, LegacyModel and Category.
    /// </summary>
    public interface InterfacePlugIn
    {
        string Query(string QueryXmlString, InterfaceCallBack CallBack);
    }

    /// <summary>
    /// The host side of a plug-in: receives XML sent by the plug-in on its own, such as step
    /// results, NewDeviceInfo or a Trigger.
    /// </summary>
    public interface InterfaceCallBack
    {
        void ExecCallBack(object Data);
    }

    /// <summary>
    /// A remote-control panel that the remote job drives: bytes from the instrument are pushed in,
    /// the keys pressed come out through OnRemoteCmd.
    /// </summary>
    public interface InterfaceRemoteControl
    {
        RemoteControlStatus DeviceStatus { get; }
        event EventHandler<RemoteControlStatusEventArgs> OnRemoteStatus;
        event EventHandler<RemtoeControlCommandEventArgs> OnRemoteCmd;
        void StartRemoteCtrl();
        void StopRemoteCtrl();
        void PushToRemoteCtrl(string Data);
        void PushToRemoteCtrl(byte[] Data, int Index, int Count);
    }

    /// <summary>
    /// State of a remote-control panel. The names are the status strings the panels report.
    /// </summary>
    public enum RemoteControlStatus
    {
        NONE,
        STARTING,
        ONLINE,
        ONLINEFAILED,
        OFFLINE,
        STOPPING,
        STOPPED
    }

    /// <summary>
    /// The instrument categories the Add Station wizard offers. UtilityFunc indexes one list per
    /// value by (int)value, so the values run 0..n-1 with no gap.
    /// </summary>
    public enum CategoryTag
    {
        None = 0,
        BAM,
        BlackCarbon,
        FilterSampler,
        MET,
        Nephelometer,
        ParticleCounter,
        Cloud
    }

    /// <summary>
    /// Level of a node in the station tree: Root/Model/Station/DataFolder.
    /// </summary>
    public enum TreeNodeType
    {
        Root,
        Model,
        Station,
        DataFolder
    }

    /// <summary>
    /// What a plug-in DLL told the host about itself when it was loaded.
    /// </summary>
    public class PlugInInfoType
    {
        public PlugInInfoType(string FileName, string ModelString, string LegacyModelString, CategoryTag Category)
        {
            this.FileName = FileName;
            this.ModelString = ModelString;
            this.LegacyModelString = LegacyModelString;
            this.Category = Category;
        }

        public string FileName { get; private set; }
        public string ModelString { get; private set; }
        public string LegacyModelString { get; private set; }
        public CategoryTag Category { get; private set; }

        /// <summary>
        /// A plug-in of the Cloud category reads its data from the cloud, not from a port.
        /// </summary>
        public bool IsCloudDevice
        {
            get
            {
                return Category == CategoryTag.Cloud;
            }
        }
    }
}
