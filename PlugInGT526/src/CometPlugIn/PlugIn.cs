using System.ComponentModel;

namespace CometPlugIn
{
    /// <summary>
    /// Concrete plug-in class that takes all GT-526 behaviour from PlugInDevice and adds only a
    /// designer container.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugIn : PlugInGT526.PlugInDevice
    {
        private IContainer components = null;

        public PlugIn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This container is separate from the base class's private one; each level disposes
            // its own.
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
