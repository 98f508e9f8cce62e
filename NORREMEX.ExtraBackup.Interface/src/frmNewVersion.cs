/*
 * UpdateInfo carries a version, its date and a download URL. frmNewVersion shows them and closes
 * after any of its three buttons. Download opens the URL, Skip writes the version as SkipUpdate
 * under the program's Settings key in HKEY_CURRENT_USER, and Later just closes.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>A newer version, as the vendor's program description gives it.</summary>
    public class UpdateInfo
    {
        public string Version;
        public string Date;
        public string URL;
    }

    /// <summary>Tells of a newer version: download it, skip it, or be told later.</summary>
    public class frmNewVersion : BaseDialog
    {
        public frmNewVersion(UpdateInfo info)
            : base(Common.Settings.ProgrammName, 380, 110)
        {
            Label text = new Label { Location = new Point(12, 12), Size = new Size(356, 50), Text = string.Format("Version {0} of {1} is out ({2}).", info.Version, Common.Settings.ProgrammName, info.Date) };
            Button download = new Button { Text = "Download", Location = new Point(12, 75), Width = 110 };
            Button skip = new Button { Text = "Skip this version", Location = new Point(135, 75), Width = 110 };
            Button later = new Button { Text = "Later", Location = new Point(258, 75), Width = 110 };
            download.Click += (s, e) => { CommonLibrary.Utils.SafeProcessStart(info.URL); Close(); };
            skip.Click += (s, e) =>
            {
                // CreateSubKey opens the key, or creates it when it is missing, and the using
                // block closes it after the write; a new SkipUpdate value replaces any version
                // skipped before.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Common.Settings.myRegKey + "\\Settings\\"))
                    key.SetValue("SkipUpdate", info.Version);
                Close();
            };
            later.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { text, download, skip, later });
        }
    }
}
