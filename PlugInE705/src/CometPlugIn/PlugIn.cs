/*
 * A Windows Forms control deriving from PlugInDevice that creates a component container when built
 * and releases it when disposed.
 */
using System.ComponentModel;

using ClassLibraryBase;
using TelneTec;

using PlugInE705;

namespace CometPlugIn
{
    [System.ComponentModel.ToolboxItem(false)]
    public class PlugIn : PlugInDevice
    {
        private IContainer components;

        public PlugIn()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, and before the base class
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            //
            // PlugIn
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
