using System.ComponentModel;

namespace CometPlugIn
{
    /// <summary>
    /// The class the host loads by name: all GT-526S behaviour comes from PlugInDevice.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugIn : PlugInGT526S.PlugInDevice
    {
    }
}
