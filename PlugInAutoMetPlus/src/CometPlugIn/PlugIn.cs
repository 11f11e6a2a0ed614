using System.ComponentModel;

namespace CometPlugIn
{
    /// <summary>
    /// The class the host loads by name: all AUTOMET behaviour comes from PlugInDevice.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugIn : PlugInAutoMetPlus.PlugInDevice
    {
    }
}
