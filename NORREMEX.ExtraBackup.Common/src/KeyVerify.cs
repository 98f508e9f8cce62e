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
            // A first run that can't be read counts from the year 1, so the trial has ended; one
            // later than now (a clock set back) leaves no more than the trial's days.
            long ticks;
            if (!long.TryParse(firstRun.ToString(), out ticks) || ticks < 0 || ticks > DateTime.MaxValue.Ticks)
                ticks = 0;
            double used = (DateTime.Now - new DateTime(ticks)).TotalDays;
            DemoNDay = Math.Min(TrialDays, Math.Max(0, TrialDays - (int)Math.Floor(used)));
            return DemoNDay > 0 ? 1 : 2;
        }

        public bool EnterKey(string key)
        {
            return false;
        }
    }
}
