using System.Collections.Generic;
using System.Drawing;

namespace FileRescueLib
{
    /// <summary>
    /// A node of a disk tree: a physical disk, a partition on it or a volume on a partition.
    /// </summary>
    public class Drive
    {
        /// <summary>The partition of a volume, the disk of a partition.</summary>
        public Drive Parent { get; set; }
        /// <summary>Where the node was last drawn.</summary>
        public Rectangle Rectangle { get; set; }
        /// <summary>Size in bytes.</summary>
        public long Size { get; set; }
        public string Caption { get; set; }
    }

    public class PhysicalDrive : Drive
    {
        private readonly List<PartitionDrive> partitions = new List<PartitionDrive>();

        /// <summary>The partitions of the disk, in disk order.</summary>
        public List<PartitionDrive> GetPartitionDrives() { return partitions; }
    }

    public class PartitionDrive : Drive
    {
        private readonly List<LogicalDrive> volumes = new List<LogicalDrive>();

        /// <summary>The volumes on the partition.</summary>
        public List<LogicalDrive> GetLogicalDrives() { return volumes; }
    }

    public class LogicalDrive : Drive
    {
        /// <summary>Free bytes of the volume.</summary>
        public long FreeSpace { get; set; }
    }
}
