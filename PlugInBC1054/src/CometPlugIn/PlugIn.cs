using System.ComponentModel;

namespace CometPlugIn
{
    /// <summary>
    /// The class the host loads by name; all BC 1054 behaviour comes from PlugInDevice.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugIn : PlugInBC1054.PlugInDevice
    {
    }
}
