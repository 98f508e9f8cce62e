/*
 * Loads the splash and close-confirmation preferences from Settings.settings into check boxes when
 * the form is built, and hosts a ucAlerts control on a second tab. Only OK writes anything back:
 * it copies both check boxes into Settings.settings and calls alerts.SaveSettings. Cancel closes
 * without touching the shared settings object.
 */
using System.Drawing;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>The preferences (splash, confirmation on close) and the alerts.</summary>
    public class frmSettings : Form
    {
        public TabControl tabPreferences = new TabControl { Dock = DockStyle.Fill };
        public CheckBox cbShowSplash = new CheckBox { Text = "Show the splash screen at start", Location = new Point(12, 12), AutoSize = true };
        public CheckBox cbConfirmShutDown = new CheckBox { Text = "Ask before closing", Location = new Point(12, 40), AutoSize = true };
        public ucAlerts alerts = new ucAlerts { Dock = DockStyle.Fill };

        public frmSettings()
        {
            Text = "Settings";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(620, 480);
            cbShowSplash.Checked = Settings.settings.pShowSplash;
            cbConfirmShutDown.Checked = Settings.settings.pConfirmShutDown;
            TabPage preferences = new TabPage("Preferences");
            preferences.Controls.AddRange(new Control[] { cbShowSplash, cbConfirmShutDown });
            TabPage alertsPage = new TabPage("Alerts");
            alertsPage.Controls.Add(alerts);
            tabPreferences.TabPages.AddRange(new[] { preferences, alertsPage });

            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button ok = new Button { Text = "OK", Location = new Point(452, 8) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(535, 8), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                Settings.settings.pShowSplash = cbShowSplash.Checked;
                Settings.settings.pConfirmShutDown = cbConfirmShutDown.Checked;
                // The alerts page saves its own part through its own method; the two preferences
                // above are only assigned to Settings.settings here.
                alerts.SaveSettings();
                DialogResult = DialogResult.OK;
            };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            // The Fill control is added before the bottom panel; docking lays out the later-added
            // panel first, so the tab control fills only the space the panel leaves.
            Controls.Add(tabPreferences);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
