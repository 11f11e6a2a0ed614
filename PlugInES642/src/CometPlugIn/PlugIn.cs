using System.ComponentModel;

namespace CometPlugIn
{
    /// <summary>
    /// The class the host loads by name: all ES-642 behaviour comes from PlugInDevice.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugIn : PlugInES642.PlugInDevice
    {
    }
}
