namespace DfrLibrary
{
    /// <summary>
    /// A file-description plug-in; its results are keyed by it (FileNode.results,
    /// Settings.RegisteredPlugins).
    /// </summary>
    public interface IPlugin
    {
    }
}
