/*
 * Holds one Alert per task event and copies all five to and from the registry, one subkey per
 * event, named as in Names.
 */
using System;
using Microsoft.Win32;

namespace NORREMEX.ExtraBackup.Common
{
    /// <summary>
    /// What the user wants to happen on each kind of task event, kept under
    /// Settings.masterKey\Alerts\&lt;event&gt;.
    /// </summary>
    public class AlertSettings
    {
        public class Alert
        {
            public string FilePath = "";
            public bool PlaySound;
            public bool ShowBalloon;
            public bool SendEmail;
        }

        public Alert Aborted = new Alert();
        public Alert Error = new Alert();
        public Alert Warning = new Alert();
        public Alert Started = new Alert();
        public Alert Completed = new Alert();

        /// <summary>
        /// All is built anew on each read but holds the same Alert objects, so writes through
        /// All[i] change the fields. Its order must match Names.
        /// </summary>
        private Alert[] All { get { return new[] { Aborted, Error, Warning, Started, Completed }; } }
        private static readonly string[] Names = { "Aborted", "Error", "Warning", "Started", "Completed" };

        public void LoadSettings()
        {
            for (int i = 0; i < Names.Length; i++)
                using (RegistryKey key = Settings.masterKey.OpenSubKey(@"Alerts\" + Names[i]))
                {
                    // A missing subkey leaves that event's current values in place.
                    if (key == null)
                        continue;
                    All[i].FilePath = (string)key.GetValue("FilePath", "");
                    All[i].PlaySound = Convert.ToBoolean(key.GetValue("PlaySound", false));
                    All[i].ShowBalloon = Convert.ToBoolean(key.GetValue("ShowBalloon", false));
                    All[i].SendEmail = Convert.ToBoolean(key.GetValue("SendEmail", false));
                }
        }

        public void SaveSettings()
        {
            for (int i = 0; i < Names.Length; i++)
                using (RegistryKey key = Settings.masterKey.CreateSubKey(@"Alerts\" + Names[i]))
                {
                    // A null path is stored as an empty string.
                    key.SetValue("FilePath", All[i].FilePath ?? "");
                    // Flags are stored as the strings "True" or "False", which Convert.ToBoolean
                    // reads back in LoadSettings.
                    key.SetValue("PlaySound", All[i].PlaySound.ToString());
                    key.SetValue("ShowBalloon", All[i].ShowBalloon.ToString());
                    key.SetValue("SendEmail", All[i].SendEmail.ToString());
                }
        }
    }
}
