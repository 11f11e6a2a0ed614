namespace ClassLibraryBase
{
    /// <summary>
    /// How a control shows its status colour.
    /// </summary>
    public enum StatusColorItemType
    {
        Transparent
    }
}
