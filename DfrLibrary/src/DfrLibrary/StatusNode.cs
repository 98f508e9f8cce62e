namespace DfrLibrary
{
    /// <summary>
    /// The state of a tree node: live (the default) or deleted.
    /// </summary>
    public enum StatusNode
    {
        Normal = 0,
        Deleted
    }
}
