using System.ComponentModel;

namespace CometPlugIn
{
    /// <summary>
    /// The class the host loads by name: all GT-521 behaviour comes from PlugInDevice.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugIn : PlugInGT521.PlugInDevice
    {
    }
}
