namespace ClassLibraryBase
{
    /// <summary>
    /// Control characters as strings.
    /// </summary>
    public static class CtrlString
    {
        public const string NULL = "\x00";
        public const string LF = "\n";
        public const string CR = "\r";
        public const string ESC = "\x1B";
    }

    /// <summary>
    /// Control character codes.
    /// </summary>
    public enum CharCode : byte
    {
        CR = 0x0D
    }
}
