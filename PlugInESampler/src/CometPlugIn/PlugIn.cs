using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CometPlugIn
{
    /// <summary>
    /// Subclass in the CometPlugIn namespace. It adds only its own designer container, and all
    /// device behaviour comes from PlugInDevice.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugIn : PlugInESampler.PlugInDevice
    {
        private IContainer components;

        public PlugIn()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees this class's own container before base disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
