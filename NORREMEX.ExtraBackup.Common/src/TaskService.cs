/*
 * Builds lists of backup tasks from the registry. Each subkey name under the master key's "Tasks"
 * subkey is parsed as a 64-bit id, a Task is loaded for it, and the task is kept only if one flag
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Common
{
    public class TaskService
    {
        public static List<Task> GetRemovableTasks()
        {
            List<Task> tasks = new List<Task>();

            RegistryKey key = Settings.masterKey.OpenSubKey("Tasks");
            // A missing "Tasks" subkey yields an empty list, not null.
            if (key == null)
                return tasks;
            // The names are read before Close, so the loop needs no open key.
            string[] values = key.GetSubKeyNames();
            key.Close();
            foreach (var tval in values)
            {
                Task newTask = new Task();
                // Convert.ToInt64 throws on a non-numeric subkey name, ending the whole scan.
                newTask.Load(Convert.ToInt64(tval));
                if (newTask.DR_EnableSmartDetect)
                {
                    tasks.Add(newTask);
                }
            }
            return tasks;
        }

        public static List<Task> GetFileSystemWatcherTasks()
        {
            List<Task> tasks = new List<Task>();

            RegistryKey key = Settings.masterKey.OpenSubKey("Tasks");
            if (key == null)
                return tasks;
            string[] values = key.GetSubKeyNames();
            key.Close();
            foreach (var tval in values)
            {
                Task newTask = new Task();
                newTask.Load(Convert.ToInt64(tval));
                // Same scan as GetRemovableTasks, filtered on CheckFileSystemWatcher instead.
                if (newTask.CheckFileSystemWatcher)
                {
                    tasks.Add(newTask);
                }
            }
            return tasks;
        }

    }
}
