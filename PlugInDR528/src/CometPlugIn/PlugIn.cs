/*
 * Toolbox-hidden control that only runs its designer setup over the device base class.
 */
using System.ComponentModel;
using System.Windows.Forms;



namespace CometPlugIn
{
	[ToolboxItem(false)]
	public partial class PlugIn : PlugInDR528.PlugInDevice
	{
		public PlugIn()
		{
			InitializeComponent();

		}
	}
}
