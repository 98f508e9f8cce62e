using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace NORREMEX.ExtraBackup.Common
{
    /// <summary>
    /// A rule of a task that takes in (include) or leaves out (exclude) the files whose names fit
    /// its masks.
    /// </summary>
    [Serializable]
    public class Filter : ICloneable
    {
        public string Filter_Name { get; set; } = "";
        /// <summary>Wildcard masks of file names, separated by ';', e.g. "*.tmp;*.bak".</summary>
        public string filter_mask { get; set; } = "";
        public bool filter_include { get; set; } = true;
        public bool filter_enabled { get; set; } = true;

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>True when the file's name fits one of the masks (case ignored).</summary>
        public bool IsMatch(string fileName)
        {
            string name = Path.GetFileName(fileName);
            foreach (string mask in filter_mask.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string pattern = "^" + Regex.Escape(mask.Trim()).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                if (Regex.IsMatch(name, pattern, RegexOptions.IgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Whether a file is taken: the enabled filters are read in order and the last one that
        /// fits decides; a file no filter fits is taken unless an enabled filter includes.
        /// </summary>
        public static bool IsTaken(string fileName, List<Filter> filters)
        {
            bool taken = !filters.Exists(f => f.filter_enabled && f.filter_include);
            foreach (Filter filter in filters)
                if (filter.filter_enabled && filter.IsMatch(fileName))
                    taken = filter.filter_include;
            return taken;
        }
    }
}
