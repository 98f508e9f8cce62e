// Stand-in for the Windows Task Scheduler (a host these machines lack): it keeps each job's
// triggers, for the backup interface's scheduler page to list, add and remove. Nothing here runs
// the jobs.
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;

namespace TaskScheduler
{
    public enum TriggerType { Once, Daily, Weekly }

    /// <summary>When a job starts: once at Start, or every day or week from Start.</summary>
    public class Trigger
    {
        public TriggerType Type { get; set; }
        public DateTime Start { get; set; }

        public override string ToString()
        {
            switch (Type)
            {
                case TriggerType.Daily: return string.Format("Daily at {0:t}, from {0:d}", Start);
                case TriggerType.Weekly: return string.Format("Weekly on {0:dddd} at {0:t}, from {0:d}", Start);
                default: return string.Format("Once at {0:g}", Start);
            }
        }
    }

    /// <summary>The jobs' triggers, kept under HKEY_CURRENT_USER\Software\TaskScheduler\&lt;job&gt;.</summary>
    public static class Scheduler
    {
        private const string Root = @"Software\TaskScheduler\";

        public static List<Trigger> GetTriggers(string job)
        {
            List<Trigger> triggers = new List<Trigger>();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Root + job))
                if (key != null)
                    for (int i = 0; key.GetValue(i.ToString()) != null; i++)
                    {
                        string[] parts = key.GetValue(i.ToString()).ToString().Split('|');
                        triggers.Add(new Trigger
                        {
                            Type = (TriggerType)Enum.Parse(typeof(TriggerType), parts[0]),
                            Start = DateTime.Parse(parts[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                        });
                    }
            return triggers;
        }

        public static void SetTriggers(string job, List<Trigger> triggers)
        {
            Registry.CurrentUser.DeleteSubKeyTree(Root + job, false);
            if (triggers.Count == 0)
                return;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Root + job))
                for (int i = 0; i < triggers.Count; i++)
                    key.SetValue(i.ToString(), triggers[i].Type + "|" + triggers[i].Start.ToString("o", CultureInfo.InvariantCulture));
        }
    }
}
