/*
 * Lets the user edit the sound, balloon and email alert options for five task events: started,
 * completed, aborted, warning and error. The constructor creates an AlertSettings object, loads
 * it, and copies its values into the checkboxes and path boxes. SaveSettings copies the control
 * values back and persists them, so edits reach AS only when it is called. Each event row has a
 * browse button that fills its path box through GetPlayFile, plus play and stop buttons that all
 * drive the one shared MySoundPlayer.
 */
using System;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Interface.Properties;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>
    /// Control to config alerts for each event from each task.
    /// </summary>
    public partial class ucAlerts : BaseUserControl
    {
        #region Properties

        /// <summary>
        /// Get/Set alert settings object.
        /// </summary>
        public NORREMEX.ExtraBackup.Common.AlertSettings AS { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor to initialize the control.
        /// </summary>
       public ucAlerts()
        {
            // InitializeComponent must run first, because LoadSettings writes into the controls it
            // creates.
            InitializeComponent();
            // Any exception while creating or loading the settings is swallowed, leaving the
            // controls at their designer defaults.
            try
            {
                AS = new NORREMEX.ExtraBackup.Common.AlertSettings();
                AS.LoadSettings();

                // Runs after AS.LoadSettings so that the controls show the loaded values.
                LoadSettings();
            }
            catch {}
        }

        #endregion

        #region Load Settings

        /// <summary>
        /// Copies each event's settings from AS into its row of controls. Error and Warning have no
        /// email checkbox, so their SendEmail value is never shown here.
        /// </summary>
        private void LoadSettings()
        {
            //Aborted
            txtAborted.Text = AS.Aborted.FilePath;
            cbAbortedPlay.Checked = AS.Aborted.PlaySound;
            cbAbortedShow.Checked = AS.Aborted.ShowBalloon;
            cbAbortedSendEmail.Checked = AS.Aborted.SendEmail;

            //Error
            txtError.Text = AS.Error.FilePath;
            cbErrorPlay.Checked = AS.Error.PlaySound;
            cbErrorShow.Checked = AS.Error.ShowBalloon;

            //Warning
            txtWarning.Text = AS.Warning.FilePath;
            cbWarningPlay.Checked = AS.Warning.PlaySound;
            cbWarningShow.Checked = AS.Warning.ShowBalloon;

            //TaskStarted
            txtTaskStarted.Text = AS.Started.FilePath;
            cbTaskStartedPlay.Checked = AS.Started.PlaySound;
            cbTaskStartedBalloon.Checked = AS.Started.ShowBalloon;
            cbStartedSendEmail.Checked = AS.Started.SendEmail;

            //TaskCompleted
            txtTaskCompleted.Text = AS.Completed.FilePath;
            cbTaskCompletedPlay.Checked = AS.Completed.PlaySound;
            cbTaskCompletedShowBalloon.Checked = AS.Completed.ShowBalloon;
            cbCompletedSendEmail.Checked = AS.Completed.SendEmail;
        }

        #endregion

        #region Save Settings

        /// <summary>
        /// Save the user settings for each event from each task.
        /// 
        /// </summary>
        public void SaveSettings()
        {
            //Aborted
            AS.Aborted.FilePath = txtAborted.Text;
            // Each row is read back in the same field order LoadSettings used, so both methods
            // must change together when a field is added.
            AS.Aborted.PlaySound = cbAbortedPlay.Checked;
            AS.Aborted.ShowBalloon = cbAbortedShow.Checked;
            AS.Aborted.SendEmail = cbAbortedSendEmail.Checked;

            //Error
            AS.Error.FilePath = txtError.Text;
            AS.Error.PlaySound = cbErrorPlay.Checked;
            AS.Error.ShowBalloon = cbErrorShow.Checked;

            //Warning
            AS.Warning.FilePath = txtWarning.Text;
            AS.Warning.PlaySound = cbWarningPlay.Checked;
            AS.Warning.ShowBalloon = cbWarningShow.Checked;

            //TaskStarted
            AS.Started.FilePath = txtTaskStarted.Text;
            AS.Started.PlaySound = cbTaskStartedPlay.Checked;
            AS.Started.ShowBalloon = cbTaskStartedBalloon.Checked;
            AS.Started.SendEmail = cbStartedSendEmail.Checked;

            //TaskCompleted
            AS.Completed.FilePath = txtTaskCompleted.Text;
            AS.Completed.PlaySound = cbTaskCompletedPlay.Checked;
            AS.Completed.ShowBalloon = cbTaskCompletedShowBalloon.Checked;
            AS.Completed.SendEmail = cbCompletedSendEmail.Checked;

            // Persists only after every field has been copied from the controls. Error and Warning
            // SendEmail keep whatever value AS already held.
            AS.SaveSettings();
        }

        #endregion


        #region Task Started buttons evnets

        /// <summary>
        /// When the dialog is cancelled, GetPlayFile returns an empty string and the path box is
        /// left unchanged.
        /// </summary>
        private void btnTaskStartedFile_Click(object sender, EventArgs e)
        {
            string file = GetPlayFile();
            if (file != string.Empty)
            {
                txtTaskStarted.Text = file;
            }
        }

        private void btnTaskStartedPlay_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing first stops any sound already playing from any row, because every row
                // shares the same MySoundPlayer. Any exception from these three calls is ignored.
                MySoundPlayer.Close();
                MySoundPlayer.Open(txtTaskStarted.Text);
                MySoundPlayer.Play();
            }
            catch { }
        }

        /// <summary>
        /// Stops whatever sound is playing, whichever row started it, since the player is shared.
        /// </summary>
        private void btnTaskStartedStop_Click(object sender, EventArgs e)
        {
            try
            {
                MySoundPlayer.Close();
            }
            catch { }
        }

        #endregion

        #region Task completed buttons events

        private void btnTaskCompletedFile_Click(object sender, EventArgs e)
        {
            // Same browse pattern as Task Started, writing into the completed path box only when a
            // file was chosen.
            string file = GetPlayFile();
            if (file != string.Empty)
            {
                txtTaskCompleted.Text = file;
            }
        }

        private void bntTaskCompletedPlay_Click(object sender, EventArgs e)
        {
            try
            {
                // Close, Open and Play on the shared player with this row's path; failures are
                // ignored.
                MySoundPlayer.Close();
                MySoundPlayer.Open(txtTaskCompleted.Text);
                MySoundPlayer.Play();
            }
            catch { }
        }

        private void bntTaskCompletedStop_Click(object sender, EventArgs e)
        {
            // This Close call has no try block, unlike the other stop buttons, so an exception
            // from it leaves the click handler.
            MySoundPlayer.Close();
        }

        #endregion

        #region Task aborted buttons events

        private void btnAbortedFile_Click(object sender, EventArgs e)
        {
            // Browse for the aborted row; a cancelled dialog keeps the current path.
            string file = GetPlayFile();
            if (file != string.Empty)
            {
                txtAborted.Text = file;
            }
        }

        private void btnAbortedPlay_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces any sound in progress with the aborted row's file.
                MySoundPlayer.Close();
                MySoundPlayer.Open(txtAborted.Text);
                MySoundPlayer.Play();
            }
            catch { }
        }

        private void btnAbortedStop_Click(object sender, EventArgs e)
        {
            try
            {
                MySoundPlayer.Close();
            }
            catch { }
        }

        #endregion

        #region Task warning buttons events

        private void btnWarningFile_Click(object sender, EventArgs e)
        {
            // Browse for the warning row; a cancelled dialog keeps the current path.
            string file = GetPlayFile();
            if (file != string.Empty)
            {
                txtWarning.Text = file;
            }
        }

        private void btnWarningPlay_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces any sound in progress with the warning row's file.
                MySoundPlayer.Close();
                MySoundPlayer.Open(txtWarning.Text);
                MySoundPlayer.Play();
            }
            catch { }
        }
                
        private void btnWarningStop_Click(object sender, EventArgs e)
        {
            try
            {
                MySoundPlayer.Close();
            }
            catch{}
        }

        #endregion

        #region Task error buttons events

        private void btnErrorFile_Click(object sender, EventArgs e)
        {
            // Browse for the error row; a cancelled dialog keeps the current path.
            string file = GetPlayFile();
            if (file != string.Empty)
            {
                txtError.Text = file;
            }
        }

        private void btnErrorPlay_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces any sound in progress with the error row's file.
                MySoundPlayer.Close();
                MySoundPlayer.Open(txtError.Text);
                MySoundPlayer.Play();
            }
            catch { }
        }

        private void btnErrorStop_Click(object sender, EventArgs e)
        {
            try
            {
                MySoundPlayer.Close();
            }
            catch { }
        }

        #endregion

        #region Get play file

        /// <summary>
        /// Shows a file dialog limited to .wav, .mid and .mp3 files and returns the chosen full
        /// path, or an empty string when the user cancels. The using block disposes the dialog on
        /// both paths.
        /// </summary>
        private string GetPlayFile()
        {
            using (OpenFileDialog fdlg = new OpenFileDialog())
            {
            fdlg.Title = "Select sound file";
            fdlg.Filter = "Sounf files|*.wav;*.mid;*.mp3";
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                return fdlg.FileName;
            }
            }

            return "";
        }

        #endregion

        /// <summary>
        /// Wired to the Load event by the designer but does nothing; all loading happens in the
        /// constructor.
        /// </summary>
        private void ucAlerts_Load(object sender, EventArgs e)
        {

        }

    }
}
