using System;

namespace NORREMEX.ExtraBackup.Common
{
    /// <summary>
    /// The licence check. The key scheme is not in this code, so no key is ever accepted: the copy
    /// runs as a trial of TrialDays days from the first run recorded in the registry.
    /// </summary>
    public class KeyVerify
    {
        public const int TrialDays = 30;

        /// <summary>Days of the trial left, as of the last IsRegistered.</summary>
        public static int DemoNDay;

        /// <summary>0 registered, 1 trial, 2 trial ended.</summary>
        public int IsRegistered()
        {
            object firstRun = Settings.masterKey.GetValue("FirstRun");
            if (firstRun == null)
            {
                firstRun = DateTime.Now.Ticks.ToString();
                Settings.masterKey.SetValue("FirstRun", firstRun);
                Settings.masterKey.Flush();
            }
            double used = (DateTime.Now - new DateTime(Convert.ToInt64(firstRun))).TotalDays;
            DemoNDay = Math.Max(0, TrialDays - (int)Math.Floor(used));
            return DemoNDay > 0 ? 1 : 2;
        }

        public bool EnterKey(string key)
        {
            return false;
        }
    }
}
