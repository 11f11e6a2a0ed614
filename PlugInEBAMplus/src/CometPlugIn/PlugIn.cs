using System.ComponentModel;

namespace CometPlugIn
{
    /// <summary>
    /// The class the host loads by name; all E-BAM Plus behaviour comes from PlugInDevice.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugIn : PlugInEBAMplus.PlugInDevice
    {
    }
}
