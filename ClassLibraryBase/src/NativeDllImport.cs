using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>
    /// Window helpers, written in managed code so they also work where user32 is missing.
    /// </summary>
    public static class NativeDllImport
    {
        /// <summary>
        /// Scrolls the text box to its last line.
        /// </summary>
        public static void VScrollBottom(TextBoxBase TextCtrl)
        {
            TextCtrl.SelectionStart = TextCtrl.TextLength;
            TextCtrl.SelectionLength = 0;
            TextCtrl.ScrollToCaret();
        }
    }
}
