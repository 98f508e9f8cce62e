/*
 * Holds one backup task's settings and moves them between memory and the registry. Load and Save
 * use reflection: Stored() yields every public property except ID, status and Filters, and each
 * becomes a string value of the task's key. Filters are kept as numbered subkeys "0", "1", and so
 * on. Save deletes the task's whole key before writing it again. NewID gives rising, clock-based
 * IDs to the constructor and to Clone, under a lock that all instances share.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;

namespace NORREMEX.ExtraBackup.Common
{
    /// <summary>
    /// A backup task, kept in the registry under Settings.masterKey\Tasks\&lt;ID&gt;: each settable
    /// property but ID, status and Filters is a value of that key, each filter a subkey of
    /// Filters.
    /// </summary>
    [Serializable]
    public class Task : ICloneable
    {
        /// <summary>
        /// Where the backup goes. Local and FTP are the names the wizard uses for LocalPath and
        /// FTPPath.
        /// </summary>
        public enum DestinationVariant
        {
            /// <summary>
            /// The numbers are what matter when stored: Enum.Parse in Load accepts the name
            /// LocalPath or Local, or the digit "0", and each gives the same value.
            /// </summary>
            LocalPath = 0,
            FTPPath = 1,
            Removable = 2,
            Local = LocalPath,
            FTP = FTPPath
        }

        /// <summary>A new task gets a new ID.</summary>
        public Task()
        {
            ID = NewID();
        }

        /// <summary>
        /// The last ID handed out in this process, shared by all instances and only touched inside
        /// NewID's lock.
        /// </summary>
        private static long lastID;

        /// <summary>
        /// Returns whichever is larger, the previous ID plus one or the current clock ticks, so IDs
        /// strictly rise even when two come in the same tick: with lastID 1000 and Ticks 1000 the
        /// result is 1001. The first call in a process takes the tick count, because lastID starts
        /// at 0.
        /// </summary>
        private static long NewID()
        {
            // The lock makes the read, the compare and the write of lastID one step for concurrent
            // callers.
            lock (typeof(Task))
                return lastID = Math.Max(lastID + 1, DateTime.Now.Ticks);
        }

        /// <summary>
        /// Names the registry subkey and is never written as a value; Load takes it from its
        /// argument instead.
        /// </summary>
        public long ID { get; set; }
        /// <summary>0 backup running, 1 restore running, 2 idle, 3 queued; not stored.</summary>
        public int status { get; set; } = 2;
        /// <summary>
        /// Load replaces this list and Clone deep-copies it, so two tasks never share one list.
        /// </summary>
        public List<Filter> Filters { get; set; } = new List<Filter>();

        public string Name { get; set; } = "";
        public string Group { get; set; } = "";
        public bool Enabled { get; set; } = true;
        /// <summary>Full paths of the sources, separated by ';'.</summary>
        public string TaskSourceList { get; set; } = "";

        /// <summary>
        /// Defaults to LocalPath, the enum's zero value.
        /// </summary>
        public DestinationVariant Task_destination { get; set; }
        public string Task_destinationLocalPath { get; set; } = "";
        public string Task_destinationFTPAddr { get; set; } = "";
        public string Task_destinationFTPPath { get; set; } = "";
        /// <summary>
        /// 21 is the standard FTP control port.
        /// </summary>
        public int Task_destinationFTPPort { get; set; } = 21;
        public string Task_destinationFTPLogin { get; set; } = "";
        public string Task_destinationFTPPass { get; set; } = "";
        public bool Task_destinationFTPPassive { get; set; } = true;
        /// <summary>Connection attempts.</summary>
        public int Task_destinationFTPAdvProxiNumberConnect { get; set; } = 3;
        /// <summary>Seconds between attempts.</summary>
        public int Task_destinationFTPAdvProxiPause { get; set; } = 5;
        /// <summary>Seconds.</summary>
        public int Task_destinationFTPAdvProxiTimeout { get; set; } = 30;

        public string DR_VolumeLetter { get; set; } = "";
        public string DR_VolumeLabel { get; set; } = "";
        public string DR_VolumeSN { get; set; } = "";
        public bool DR_EnableSmartDetect { get; set; }
        public string DR_DestinationFolder { get; set; } = "";

        /// <summary>"" for none.</summary>
        public string TaskCompressPassword { get; set; } = "";
        public bool CheckBackup { get; set; }
        public bool CheckFileSystemWatcher { get; set; }
        /// <summary>Seconds without changes in the sources before a watched task runs.</summary>
        public long TimeWorkFileSystemWatcher { get; set; } = 60;

        /// <summary>
        /// Adding a public property to Task makes it stored at once. Load can only read it back if
        /// Convert.ChangeType can turn a string into its type, or if the type is an enum.
        /// </summary>
        private static IEnumerable<PropertyInfo> Stored()
        {
            foreach (PropertyInfo p in typeof(Task).GetProperties())
                if (p.Name != "ID" && p.Name != "status" && p.Name != "Filters")
                    yield return p;
        }

        public bool Load(long id)
        {
            // The key is opened read-only. When it is missing the method returns false and the
            // instance keeps its current values.
            using (RegistryKey key = Settings.masterKey.OpenSubKey(@"Tasks\" + id))
            {
                if (key == null)
                    return false;
                ID = id;
                foreach (PropertyInfo p in Stored())
                {
                    // A value missing from the key leaves the property as it was (the constructor
                    // default on a fresh task), so keys written before a property existed still
                    // load.
                    object value = key.GetValue(p.Name);
                    // Save writes strings, so Convert.ChangeType turns "True" into a bool and "60"
                    // into a long. A string that does not parse makes Convert or Enum.Parse throw,
                    // and the load stops there.
                    if (value != null)
                        p.SetValue(this, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, value.ToString()) : Convert.ChangeType(value, p.PropertyType));
                }
                // Cleared first so that a reused instance does not keep the filters of an earlier
                // task.
                Filters = new List<Filter>();
                // Indexes are read upward from 0 and the scan stops at the first missing one, so
                // filters after a gap are not read. Save always writes contiguous indexes.
                using (RegistryKey filters = key.OpenSubKey("Filters"))
                    if (filters != null)
                        for (int i = 0; filters.OpenSubKey(i.ToString()) != null; i++)
                            using (RegistryKey f = filters.OpenSubKey(i.ToString()))
                                Filters.Add(new Filter
                                {
                                    Filter_Name = (string)f.GetValue("Name", ""),
                                    filter_mask = (string)f.GetValue("Mask", ""),
                                    filter_include = Convert.ToBoolean(f.GetValue("Include", true)),
                                    filter_enabled = Convert.ToBoolean(f.GetValue("Enabled", true))
                                });
                return true;
            }
        }

        public void Save()
        {
            // Deleting the tree first removes filters and values that no longer exist; the false
            // argument stops it throwing when the key does not exist yet.
            Settings.masterKey.DeleteSubKeyTree(@"Tasks\" + ID, false);
            using (RegistryKey key = Settings.masterKey.CreateSubKey(@"Tasks\" + ID))
            {
                foreach (PropertyInfo p in Stored())
                    key.SetValue(p.Name, (p.GetValue(this) ?? "").ToString());
                // Filters get subkeys 0 to Count-1 with no gaps, which is what Load's scan needs.
                for (int i = 0; i < Filters.Count; i++)
                    using (RegistryKey f = key.CreateSubKey(@"Filters\" + i))
                    {
                        f.SetValue("Name", Filters[i].Filter_Name ?? "");
                        f.SetValue("Mask", Filters[i].filter_mask ?? "");
                        f.SetValue("Include", Filters[i].filter_include.ToString());
                        f.SetValue("Enabled", Filters[i].filter_enabled.ToString());
                    }
            }
        }

        /// <summary>
        /// Acts on the id argument, not this instance's ID, and returns false when no such key
        /// exists.
        /// </summary>
        public bool Delete(long id)
        {
            using (RegistryKey key = Settings.masterKey.OpenSubKey(@"Tasks\" + id))
                if (key == null)
                    return false;
            // Without the false flag this call throws on a missing key, which the check above
            // rules out.
            Settings.masterKey.DeleteSubKeyTree(@"Tasks\" + id);
            return true;
        }

        /// <summary>A copy with its own filters and a new ID.</summary>
        public object Clone()
        {
            // MemberwiseClone copies every property, status included; strings can be shared
            // because they are immutable. ID and Filters are then replaced, so the copy saves
            // under its own key and changes to its filters do not reach the original.
            Task copy = (Task)MemberwiseClone();
            copy.ID = NewID();
            copy.Filters = Filters.ConvertAll(f => (Filter)f.Clone());
            return copy;
        }
    }
}
