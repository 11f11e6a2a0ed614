namespace ClassLibraryBase
{
    /// <summary>
    /// A small non-modal message window with a moving busy bar, for work that takes a while. Show
    /// and Close may be called from any thread.
    /// </summary>
    public static class ShortMessageWithBusyBar
    {
        private static readonly ShortMessageHost Host = new ShortMessageHost(true);

        public static void Show(string Message)
        {
            Host.Show(Message, 0);
        }

        public static void Close()
        {
            Host.Close();
        }
    }
}
