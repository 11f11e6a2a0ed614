/*
 * Subclasses PlugInEBAM.PlugInDevice with no added behaviour beyond a designer component
 * container, created in InitializeComponent and released in Dispose.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelneTec;
using ClassLibraryBase;

namespace CometPlugIn
{
    [ToolboxItem(false)]
    public class PlugIn : PlugInEBAM.PlugInDevice
    {
        private System.ComponentModel.IContainer components;

        #region constructor

        public PlugIn():base()
        {
            InitializeComponent();
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, and only once
            // InitializeComponent has created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
