/*
 * Wraps PlugInES405.PlugInDevice as a plug-in control that is hidden from the Windows Forms
 * toolbox.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace CometPlugIn
{
    [ToolboxItem(false)]
    public partial class PlugIn : PlugInES405.PlugInDevice
    {
        public PlugIn()
        {
            InitializeComponent();

        }
    }
}
