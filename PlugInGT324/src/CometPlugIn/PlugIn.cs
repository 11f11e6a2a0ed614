using System.ComponentModel;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDevice;
using TelneTec;
using System.Xml.Serialization;
using PlugInGT324;

namespace CometPlugIn
{
	/// <summary>
	/// Hidden from the designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class PlugIn : PlugInGT324.PlugInDevice
	{
		private System.ComponentModel.IContainer components;
		public PlugIn()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The designer container is disposed only on explicit disposal, before base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
