/*
 * A borderless, centred splash screen showing the program name and short version. A two-second
 * timer or a click on the label closes it. The timer is disposed once the form has closed, so it
 * cannot tick again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>The start picture; it closes itself after two seconds or on a click.</summary>
    public class frmSplash : Form
    {
        private readonly Timer timer = new Timer { Interval = 2000 };

        public frmSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 120);
            BackColor = Color.FromArgb(24, 50, 81);
            Label title = new Label
            {
                Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 16),
                Text = Common.Settings.ProgrammName + Environment.NewLine + "Version " + CommonLibrary.Utils.GetVersionShort()
            };
            // The label fills the whole form, so a click anywhere lands on the label rather than
            // on the form.
            title.Click += (s, e) => Close();
            Controls.Add(title);
            timer.Tick += (s, e) => Close();
            timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
