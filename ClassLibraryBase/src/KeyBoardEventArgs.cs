using System;

namespace ClassLibraryBase
{
    /// <summary>
    /// A character typed into a terminal.
    /// </summary>
    public class KeyBoardEventArgs : EventArgs
    {
        public char KeyChar { get; private set; }

        public KeyBoardEventArgs(char KeyChar)
        {
            this.KeyChar = KeyChar;
        }
    }
}
