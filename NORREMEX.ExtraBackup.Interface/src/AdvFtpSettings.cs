/*
 * Lets the user edit a task's FTP retry settings: the number of attempts, the pause between them
 * and the timeout. The constructor copies the three values into spinners, and only the OK handler
 * writes them back, so Cancel or closing the window leaves the task unchanged.
 */
using System.Drawing;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>The FTP connection's attempts, the pause between them and its timeout.</summary>
    public class AdvFtpSettings : BaseDialog
    {
        /// <summary>
        /// Allowed ranges: 1–100 attempts, 0–3600 s pause (NumericUpDown's Minimum defaults to 0),
        /// 1–3600 s timeout.
        /// </summary>
        public NumericUpDown nudAttempts = new NumericUpDown { Location = new Point(200, 12), Minimum = 1, Maximum = 100 };
        public NumericUpDown nudPause = new NumericUpDown { Location = new Point(200, 42), Maximum = 3600 };
        public NumericUpDown nudTimeout = new NumericUpDown { Location = new Point(200, 72), Minimum = 1, Maximum = 3600 };

        public AdvFtpSettings(Task task)
            : base("Advanced FTP settings", 340, 140)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // the task's stored values must lie in the ranges above.
            nudAttempts.Value = task.Task_destinationFTPAdvProxiNumberConnect;
            nudPause.Value = task.Task_destinationFTPAdvProxiPause;
            nudTimeout.Value = task.Task_destinationFTPAdvProxiTimeout;
            Button ok = new Button { Text = "OK", Location = new Point(172, 105) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(253, 105), DialogResult = DialogResult.Cancel };
            // The int casts from decimal lose nothing because the spinners have no decimal places;
            // setting DialogResult closes the modal dialog.
            ok.Click += (s, e) =>
            {
                task.Task_destinationFTPAdvProxiNumberConnect = (int)nudAttempts.Value;
                task.Task_destinationFTPAdvProxiPause = (int)nudPause.Value;
                task.Task_destinationFTPAdvProxiTimeout = (int)nudTimeout.Value;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Connection attempts:", Location = new Point(12, 15), AutoSize = true }, nudAttempts,
                new Label { Text = "Pause between attempts (s):", Location = new Point(12, 45), AutoSize = true }, nudPause,
                new Label { Text = "Timeout (s):", Location = new Point(12, 75), AutoSize = true }, nudTimeout, ok, cancel
            });
            // Enter runs the OK handler and Esc acts as Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
