using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraviRex.Controls;
using FileRescueLib;

/// <summary>
/// Short example of the drive map: this machine's ready drives as one disk with a partition and
/// a volume per drive. Selecting the disk, a partition or a volume in the tree shows it on the map.
/// </summary>
static class Program
{
    [STAThread]
    static void Main()
    {
        PhysicalDrive disk = new PhysicalDrive { Caption = "This computer" };
        foreach (DriveInfo info in DriveInfo.GetDrives().Where(d => d.IsReady && d.TotalSize > 0))
        {
            PartitionDrive partition = new PartitionDrive { Parent = disk, Size = info.TotalSize, Caption = info.Name };
            partition.GetLogicalDrives().Add(new LogicalDrive { Parent = partition, Size = info.TotalSize, FreeSpace = info.AvailableFreeSpace, Caption = info.Name });
            disk.GetPartitionDrives().Add(partition);
            disk.Size += info.TotalSize;
        }

        Form form = new Form { Text = "Drive map", Width = 900, Height = 500 };
        ucDriveMap map = new ucDriveMap { Dock = DockStyle.Fill };
        TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 250, HideSelection = false };
        TreeNode root = tree.Nodes.Add(disk.Caption);
        root.Tag = disk;
        foreach (PartitionDrive partition in disk.GetPartitionDrives())
        {
            TreeNode node = root.Nodes.Add("Partition " + partition.Caption);
            node.Tag = partition;
            foreach (LogicalDrive volume in partition.GetLogicalDrives())
                node.Nodes.Add(new TreeNode("Volume " + volume.Caption) { Tag = volume });
        }
        tree.ExpandAll();
        tree.AfterSelect += (s, e) => map.SelectedElement = e.Node.Tag as Drive;
        form.Controls.Add(map);
        form.Controls.Add(tree);
        Application.Run(form);
    }
}
