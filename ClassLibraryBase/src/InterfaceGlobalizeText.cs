namespace ClassLibraryBase
{
    /// <summary>
    /// A control whose texts follow the selected language.
    /// </summary>
    public interface InterfaceGlobalizeText
    {
        void GlobalizeText();
    }
}
