/*
 * Wraps PlugInBT610.PlugInDevice as a component kept out of the designer toolbox.
 */
using System.ComponentModel;

namespace CometPlugIn
{
    [ToolboxItem(false)]
    public partial class PlugIn : PlugInBT610.PlugInDevice
    {
        public PlugIn()
        {
            InitializeComponent();
        }
    }
}
