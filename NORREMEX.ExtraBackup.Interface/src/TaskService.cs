/*
 * Answers queries about stored tasks by scanning the subkeys of the "Tasks" key under
 * Settings.masterKey. Every method follows the same path. It opens the key and returns false, zero
 * or an empty list if the key is absent. It then copies the subkey names and closes the key.
 * Finally it parses each name as a long and loads a Task from it, skipping any task whose Load
 * returns false. Group names are compared after trimming and lower-casing. RenameGroup finds its
 * tasks through GetTasks(string) and saves each one.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface
{
    public  class TaskService
    {

        /// <summary>
        /// Case-insensitive name match that returns at the first hit; a subkey name that is not a
        /// number makes Convert.ToInt64 throw out of the method.
        /// </summary>
        public static bool ExiststTask(string TaskName)
        {
            RegistryKey masterKey = Settings.masterKey.OpenSubKey("Tasks");
            if (masterKey == null)
                return false;

            string[] sUB = masterKey.GetSubKeyNames();
            // The names were copied into sUB, so the key can be closed before the tasks are
            // loaded.
            masterKey.Close();
            foreach (string s in sUB)
            {
                Task task = new Task();
                if (task.Load(Convert.ToInt64(s)))
                {
                    if (task.Name.ToLower() == TaskName.ToLower())
                        return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Compares the loaded task's ID rather than the subkey name, so an ID counts only if its
        /// task loads.
        /// </summary>
        public static bool ExiststTask(long TaskID)
        {
            RegistryKey masterKey = Settings.masterKey.OpenSubKey("Tasks");
            if (masterKey == null)
                return false;

            string[] sUB = masterKey.GetSubKeyNames();
            masterKey.Close();
            foreach (string s in sUB)
            {
                Task task = new Task();
                if (task.Load(Convert.ToInt64(s)))
                {
                    if (task.ID == TaskID)
                        return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Возвращает список всех задач
        /// </summary>
        public static List<Task> GetTasks()
        {
            // Tasks come back in the order GetSubKeyNames returns them.
            List<Task> list = new List<Task>();
            RegistryKey masterKey = Settings.masterKey.OpenSubKey("Tasks");
            if (masterKey == null)
                return list;

            string[] sUB = masterKey.GetSubKeyNames();
            masterKey.Close();
            foreach (string s in sUB)
            {
                Task task = new Task();
                if (task.Load(Convert.ToInt64(s)))
                {
                    list.Add(task);
                }
            }
            return list;
        }

        public static List<long> GetTasksID()
        {
            List<long> list = new List<long>();
            RegistryKey masterKey = Settings.masterKey.OpenSubKey("Tasks");
            if (masterKey == null)
                return list;

            string[] sUB = masterKey.GetSubKeyNames();
            masterKey.Close();
            foreach (string s in sUB)
            {
                Task task = new Task();
                if (task.Load(Convert.ToInt64(s)))
                {
                    list.Add(task.ID);
                }
            }
            return list;
        }

        public static List<long> GetTasksID(string GroupName)
        {
            List<long> list = new List<long>();
            RegistryKey masterKey = Settings.masterKey.OpenSubKey("Tasks");
            if (masterKey == null)
                return list;

            string[] sUB = masterKey.GetSubKeyNames();
            masterKey.Close();
            foreach (string s in sUB)
            {
                Task task = new Task();
                if (task.Load(Convert.ToInt64(s)))
                {
                    // Both sides are trimmed and lower-cased, so "Daily " and "daily" match; an
                    // empty GroupName matches only tasks with a blank group.
                    if (task.Group.Trim().ToLower() == GroupName.Trim().ToLower())
                        list.Add(task.ID);
                }
            }
            return list;
        }

        public static List<Task> GetTasks(string GroupName)
        {
            List<Task> list = new List<Task>();
            RegistryKey masterKey = Settings.masterKey.OpenSubKey("Tasks");
            if (masterKey == null)
                return list;

            string[] sUB = masterKey.GetSubKeyNames();
            masterKey.Close();
            foreach (string s in sUB)
            {
                Task task = new Task();
                if (task.Load(Convert.ToInt64(s)))
                {
                    if (task.Group.Trim().ToLower() == GroupName.Trim().ToLower())
                        list.Add(task);
                }
            }
            return list;
        }

        public static List<string> GetGroupsNames()
        {
            List<string> list = new List<string>();
            RegistryKey masterKey = Settings.masterKey.OpenSubKey("Tasks");
            if (masterKey == null)
                return list;

            string[] sUB = masterKey.GetSubKeyNames();
            masterKey.Close();
            foreach (string s in sUB)
            {
                Task task = new Task();
                if (task.Load(Convert.ToInt64(s)))
                {
                    // Tasks with a blank or whitespace group add no name.
                    if (task.Group.Trim() != "")
                    {
                        // Names are stored lower-cased, so "Work" and "work " give one entry,
                        // "work", and callers never see the original case.
                        string tmp = task.Group.Trim().ToLower();
                        // A result below zero means the name is not yet listed.
                        if (list.LastIndexOf(tmp) < 0)
                        {
                            list.Add(tmp);
                        }
                    }
                }
            }
            return list;
        }

        public static void RenameGroup(string newName, string oldName)
        {
            // oldName is matched trimmed and case-insensitive; newName is saved exactly as passed.
            List<Task> tasks = GetTasks(oldName);

            foreach (Task tsk in tasks)
            {
                tsk.Group = newName;
                tsk.Save();
            }

        }

        public static int TaskNumInGroup(string GroupName)
        {
            int TaskNum = 0;

            RegistryKey masterKey = Settings.masterKey.OpenSubKey("Tasks");
            if (masterKey == null)
                return TaskNum;

            string[] sUB = masterKey.GetSubKeyNames();
            masterKey.Close();
            foreach (string s in sUB)
            {
                Task task = new Task();
                if (task.Load(Convert.ToInt64(s)))
                {
                    // An empty GroupName counts every task that loads. " " is not empty, so it
                    // takes the compare branch and counts only tasks whose trimmed group is "".
                    if (GroupName != "")
                    {
                        if (task.Group.Trim().ToLower() == GroupName.Trim().ToLower())
                            TaskNum = TaskNum + 1;
                    }
                    else
                    {
                        TaskNum = TaskNum + 1;
                    }
                }
            }
            // E.g. three tasks that load with groups "A", "a" and "": "A" gives 2, "" gives 3.
            return TaskNum;
        }

    }
}
