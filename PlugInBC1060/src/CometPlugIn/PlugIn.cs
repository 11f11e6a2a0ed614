/*
 * Exposes the PlugInDevice base as a control that the designer toolbox does not list.
 */
using System.ComponentModel;

using PlugInBC1060;


namespace CometPlugIn
{
    [ToolboxItem(false)]
    public partial class PlugIn : PlugInBC1060.PlugInDevice
	{
        public PlugIn()
		{
			InitializeComponent();
        }
	}
}
