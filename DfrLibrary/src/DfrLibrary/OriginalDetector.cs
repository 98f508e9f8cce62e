namespace DfrLibrary
{
    public static class OriginalDetector
    {
        /// <summary>
        /// Keeps the group's original on a file that is not deleted, while one is left.
        /// </summary>
        public static void DetectOriginal(FileNode node)
        {
            GroupNode group = node.group;
            if (group == null || group.original.status != StatusNode.Deleted)
                return;
            foreach (FileNode file in group.Files)
            {
                if (file.status != StatusNode.Deleted)
                {
                    group.original = file;
                    return;
                }
            }
        }
    }
}
