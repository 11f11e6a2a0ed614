/*
 * Designer shell for the device plug-in control, kept out of the Toolbox; beyond
 * PlugInAEROCET532.PlugInDevice it only owns a component container, which the constructor creates
 * and Dispose releases with the control.
 */
using System.Drawing;
using System.Windows.Forms;

using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace CometPlugIn
{
	[System.ComponentModel.ToolboxItem(false)]
	public class PlugIn : PlugInAEROCET532.PlugInDevice
	{
		#region Components

		private System.ComponentModel.IContainer components;

		#endregion

		public PlugIn() { InitializeComponent(); }

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
	}

}
