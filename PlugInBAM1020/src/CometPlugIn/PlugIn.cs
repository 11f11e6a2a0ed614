using System.ComponentModel;

namespace CometPlugIn
{
    /// <summary>
    /// The class the host loads by name; all BAM-1020 behaviour comes from PlugInDevice.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugIn : PlugInBAM1020.PlugInDevice
    {
    }
}
