using System;
using ClassLibraryBase;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// The worker argument of a terminal thread: the terminal it talks through.
    /// </summary>
    public class TerminalThreadArgumentControl
    {
        public TerminalControl TerminalCtrl;
    }
}
