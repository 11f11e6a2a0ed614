using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>
    /// Tab control for wizards: the tab headers are hidden and each page fills the control, so
    /// the owner moves between pages with its own Next/Back buttons (SelectedTab, SelectedIndex).
    /// </summary>
    public class WizardControl : TabControl
    {
        public WizardControl()
        {
            Appearance = TabAppearance.FlatButtons;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(0, 1);
        }

        /// <summary>
        /// The pages take the whole control; no room is kept for the headers.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get { return ClientRectangle; }
        }
    }
}
