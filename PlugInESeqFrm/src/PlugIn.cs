/*
 * An empty subclass: every member comes from PlugInESeqFrm.PlugInDevice.
 */
using System.ComponentModel;

namespace CometPlugIn
{
    [ToolboxItem(false)]
    public class PlugIn : PlugInESeqFrm.PlugInDevice
    {
    }
}
