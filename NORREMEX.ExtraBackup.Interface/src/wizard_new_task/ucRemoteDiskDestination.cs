/*
 * Lets the user pick a removable drive for a task: a Windows Forms timer re-reads the ready
 * removable drives every two seconds and rebuilds the list only when their root names change.
 * Choosing an entry copies its letter, volume label and serial number into the text boxes. The
 * timer runs from construction until USBWorkerStop is called.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface.wizard_new_task
{
    /// <summary>
    /// The removable drive a task backs up to when it appears (smart detection): its letter,
    /// label and serial number. The ready removable drives are listed as they come and go; picking
    /// one fills the fields.
    /// </summary>
    public class ucRemoteDiskDestination : UserControl
    {
        public TextBox txtDriveLetter = new TextBox { Location = new Point(120, 110), Width = 40 };
        public TextBox txtVolumeLabel = new TextBox { Location = new Point(120, 140), Width = 200 };
        public TextBox txtVolumeSN = new TextBox { Location = new Point(120, 170), Width = 200 };
        public CheckBox cbSmart = new CheckBox { Text = "Back up when this drive is attached", Location = new Point(0, 200), AutoSize = true };
        public ListBox lstDrives = new ListBox { Location = new Point(0, 20), Size = new Size(320, 80) };
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and ListDrives can change the list
        /// box directly.
        /// </summary>
        private readonly Timer usbWorker = new Timer { Interval = 2000 };

        public ucRemoteDiskDestination()
        {
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Removable drives:", Location = new Point(0, 0), AutoSize = true }, lstDrives,
                new Label { Text = "Drive letter:", Location = new Point(0, 113), AutoSize = true }, txtDriveLetter,
                new Label { Text = "Volume label:", Location = new Point(0, 143), AutoSize = true }, txtVolumeLabel,
                new Label { Text = "Serial number:", Location = new Point(0, 173), AutoSize = true }, txtVolumeSN, cbSmart
            });
            lstDrives.SelectedIndexChanged += (s, e) =>
            {
                DriveInfo drive = lstDrives.SelectedItem as DriveInfo;
                if (drive == null)
                    return;
                // DriveInfo.Name is the root, such as E:\, so its first character is the letter;
                // the serial is then looked up by that letter.
                txtDriveLetter.Text = drive.Name.Substring(0, 1);
                txtVolumeLabel.Text = drive.VolumeLabel;
                txtVolumeSN.Text = USBWorker.GetVolumeSerial(txtDriveLetter.Text);
            };
            usbWorker.Tick += (s, e) => ListDrives();
            // Fills the list at once instead of after the first two-second tick.
            ListDrives();
            usbWorker.Start();
        }

        private void ListDrives()
        {
            string[] names = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady).Select(d => d.Name).ToArray();
            // Compares root names in order; when they match, the items are left alone, so the
            // user's selection survives each tick.
            if (names.SequenceEqual(lstDrives.Items.Cast<DriveInfo>().Select(d => d.Name)))
                return;
            // Clearing drops the selection; the handler then sees a null item and leaves the text
            // boxes as they were.
            lstDrives.Items.Clear();
            foreach (string name in names)
                lstDrives.Items.Add(new DriveInfo(name));
        }

        /// <summary>Stops following the drives.</summary>
        public void USBWorkerStop()
        {
            usbWorker.Stop();
        }
    }
}
