/*
 * Renders the drive map control to a bitmap and checks its layout and colours. The test disk has
 * two partitions, and the second partition holds one volume. Selecting an element lays out
 * rectangles nested by parent and sized by their Size values, then draws the selected element's
 * right border darker than its parent's.
 */
using System.Drawing;
using System.Windows.Forms;
using BraviRex.Controls;
using FileRescueLib;
using Xunit;

namespace Tests
{
    public class DriveMapTests
    {
        /// <summary>
        /// DrawToBitmap paints the control without showing it in a window.
        /// </summary>
        private static Bitmap Draw(ucDriveMap map)
        {
            Bitmap bitmap = new Bitmap(map.Width, map.Height);
            map.DrawToBitmap(bitmap, new Rectangle(0, 0, map.Width, map.Height));
            return bitmap;
        }

        [Fact]
        public void DrawsTheSelectedDriveTree()
        {
            PhysicalDrive disk = new PhysicalDrive { Caption = "disk", Size = 1000 };
            PartitionDrive first = new PartitionDrive { Parent = disk, Size = 600 };
            PartitionDrive second = new PartitionDrive { Parent = disk, Size = 400 };
            LogicalDrive volume = new LogicalDrive { Parent = second, Size = 400, FreeSpace = 100, Caption = "D:" };
            // Each child is linked both ways: Parent on the child, and an entry in the parent's
            // list.
            second.GetLogicalDrives().Add(volume);
            disk.GetPartitionDrives().Add(first);
            disk.GetPartitionDrives().Add(second);

            using (ucDriveMap map = new ucDriveMap { Width = 400, Height = 100 })
            {
                Color idle = Draw(map).GetPixel(200, 10);
                // With nothing selected, the map is painted plain light grey.
                Assert.Equal(Color.FromArgb(245, 245, 245).ToArgb(), idle.ToArgb());

                map.SelectedElement = volume;
                Bitmap drawn = Draw(map);

                // The disk fills the control less one pixel on each axis. Partitions of 600 and
                // 400 give a width ratio near 1.5; the range allows for borders.
                Assert.Equal(new Rectangle(0, 0, 399, 99), disk.Rectangle);
                double ratio = (double)first.Rectangle.Width / second.Rectangle.Width;
                Assert.InRange(ratio, 1.3, 1.7);
                Assert.True(second.Rectangle.Contains(volume.Rectangle));
                // The selected volume's right edge is Gray while its partition's is Silver.
                // Selecting the partition moves the Gray edge to it.
                Assert.Equal(Color.Gray.ToArgb(), drawn.GetPixel(volume.Rectangle.Right, volume.Rectangle.Y + 20).ToArgb());
                Assert.Equal(Color.Silver.ToArgb(), drawn.GetPixel(second.Rectangle.Right, second.Rectangle.Y + 20).ToArgb());
                // Three quarters of the volume are used: shaded on the left, plain on the right.
                Color data = Color.FromArgb(170, 200, 235);
                // The volume is 400 with 100 free, so 300 is used. Its midpoint falls in the
                // shaded used part, while a point near its right edge does not.
                Assert.Equal(data.ToArgb(), drawn.GetPixel(volume.Rectangle.X + volume.Rectangle.Width / 2, volume.Rectangle.Y + 5).ToArgb());
                Assert.NotEqual(data.ToArgb(), drawn.GetPixel(volume.Rectangle.Right - 3, volume.Rectangle.Y + 5).ToArgb());

                map.SelectedElement = second;
                Assert.Equal(Color.Gray.ToArgb(), Draw(map).GetPixel(second.Rectangle.Right, second.Rectangle.Y + 20).ToArgb());
            }
        }
    }
}
