using System.Windows.Forms;
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInGT521S
{
    /// <summary>
    /// A user control class representing a device plugged into the main application. 
    /// </summary>
    public abstract class PlugInDevice : PlugInDevice700G
    {
        /// <summary>
        /// Constructor,
        /// Gets data parsing terminal related parameters.
        /// </summary>
        public PlugInDevice()
            : base()
        {
            // The thread receives this control as its parent and uses the control's Name, as it is
            // when the constructor runs, for the model.
            TerminalRecordThread = new TerminalThread(Name, this);
        }
    }
}
