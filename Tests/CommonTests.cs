/*
 * Tests the shared backup library against a throwaway registry key. Each test gets a fresh subkey
 * under the current user, which replaces the static Settings.masterKey. Dispose puts the old key
 * back and deletes the subkey tree. The tests cover four things: a task and its filters
 * round-tripped through Save, Load, Clone and Delete; which stored tasks the service queries
 * return; the order in which filters accept or refuse a path; and the trial-day count at its
 * edges. Because masterKey is static, these tests depend on parallel test runs being switched off
 * for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using NORREMEX.ExtraBackup.Common;
using Xunit;

namespace Tests
{
    using Settings = NORREMEX.ExtraBackup.Common.Settings;

    public class CommonTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps each test's tasks and FirstRun value apart from those
        /// of any other test.
        /// </summary>
        private readonly string keyName = @"Software\NORREMEX\Tests\" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Read during field initialisation, which runs before the constructor swaps in the test
        /// key, so Dispose can restore the real one.
        /// </summary>
        private readonly RegistryKey saved = Settings.masterKey;

        public CommonTests()
        {
            Settings.masterKey = Registry.CurrentUser.CreateSubKey(keyName);
        }

        public void Dispose()
        {
            Settings.masterKey = saved;
            // The false argument means no exception is thrown if the subkey is already gone.
            Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
        }

        [Fact]
        public void ATaskIsStoredWholeAndDeleted()
        {
            Task task = new Task
            {
                Name = "Documents", Group = " Daily ", TaskSourceList = "/a;/b",
                Task_destination = Task.DestinationVariant.FTP, Task_destinationFTPAddr = "127.0.0.1", Task_destinationFTPPort = 2121,
                Task_destinationFTPPassive = false, TaskCompressPassword = "secret", CheckBackup = true, TimeWorkFileSystemWatcher = 15,
                Filters = new List<Filter> { new Filter { Filter_Name = "Temp", filter_mask = "*.tmp", filter_include = false, filter_enabled = false } }
            };
            task.Save();

            Task loaded = new Task();
            Assert.True(loaded.Load(task.ID));
            Assert.Equal(task.ID, loaded.ID);
            // Saved with the FTP variant, the task loads back as FTPPath.
            Assert.Equal(Task.DestinationVariant.FTPPath, loaded.Task_destination);
            // Group keeps its surrounding spaces. TimeWorkFileSystemWatcher comes back as a long
            // (15L). DR_VolumeSN, never set, loads as an empty string.
            Assert.Equal(new object[] { "Documents", " Daily ", "/a;/b", "127.0.0.1", 2121, false, "secret", true, 15L, "" },
                         new object[] { loaded.Name, loaded.Group, loaded.TaskSourceList, loaded.Task_destinationFTPAddr, loaded.Task_destinationFTPPort,
                                        loaded.Task_destinationFTPPassive, loaded.TaskCompressPassword, loaded.CheckBackup, loaded.TimeWorkFileSystemWatcher, loaded.DR_VolumeSN });
            Filter filter = loaded.Filters.Single();
            Assert.Equal(new object[] { "Temp", "*.tmp", false, false }, new object[] { filter.Filter_Name, filter.filter_mask, filter.filter_include, filter.filter_enabled });

            // Clone gives the copy a new ID and its own filter objects, so changing the copy's
            // filter leaves the loaded task's filter disabled.
            Task copy = (Task)loaded.Clone();
            Assert.NotEqual(loaded.ID, copy.ID);
            copy.Filters[0].filter_enabled = true;
            Assert.False(loaded.Filters[0].filter_enabled);

            Assert.True(task.Delete(task.ID));
            Assert.False(new Task().Load(task.ID));
            // Deleting an ID that is already gone returns false instead of throwing.
            Assert.False(task.Delete(task.ID));
        }

        [Fact]
        public void ServiceQueriesPickWatchedAndRemovableTasks()
        {
            // The test key starts empty, so no task is watched before these are saved.
            Assert.Empty(TaskService.GetFileSystemWatcherTasks());
            Task watched = new Task { Name = "watched", CheckFileSystemWatcher = true };
            Task removable = new Task { Name = "removable", DR_EnableSmartDetect = true };
            Task plain = new Task { Name = "plain" };
            foreach (Task t in new[] { watched, removable, plain }) t.Save();

            // Only CheckFileSystemWatcher puts a task in the watcher query, and only
            // DR_EnableSmartDetect puts it in the removable query; the plain task is in neither.
            Assert.Equal(new[] { "watched" }, TaskService.GetFileSystemWatcherTasks().Select(t => t.Name));
            Assert.Equal(new[] { "removable" }, TaskService.GetRemovableTasks().Select(t => t.Name));
        }

        [Fact]
        public void FiltersDecideInOrder()
        {
            List<Filter> filters = new List<Filter>();
            // With no filters every path is taken.
            Assert.True(Filter.IsTaken("/x/a.txt", filters));

            // A mask may hold several patterns split by semicolons, and matching ignores case
            // (A.TXT passes *.txt). Once an include filter exists, a path matching none of them is
            // refused.
            filters.Add(new Filter { filter_mask = "*.txt;*.doc", filter_include = true });
            Assert.True(Filter.IsTaken("/x/A.TXT", filters));
            Assert.False(Filter.IsTaken("/x/a.bin", filters));

            // secret.txt matches both filters; the later exclude filter wins.
            filters.Add(new Filter { filter_mask = "secret*", filter_include = false });
            Assert.False(Filter.IsTaken("/x/secret.txt", filters));

            // A disabled filter is skipped, so the include filter alone decides again.
            filters[1].filter_enabled = false;
            Assert.True(Filter.IsTaken("/x/secret.txt", filters));
        }

        [Fact]
        public void TrialRunsThirtyDaysAndRefusesEveryKey()
        {
            KeyVerify verify = new KeyVerify();
            // A fresh key counts as a trial (1) with all 30 days left.
            Assert.Equal(1, verify.IsRegistered());
            Assert.Equal(30, KeyVerify.DemoNDay);

            // At 29.5 days, one day is still reported left. At exactly 30 days the result turns to
            // 2 with zero days left.
            Settings.masterKey.SetValue("FirstRun", DateTime.Now.AddDays(-29.5).Ticks.ToString());
            Assert.Equal(1, verify.IsRegistered());
            Assert.Equal(1, KeyVerify.DemoNDay);

            Settings.masterKey.SetValue("FirstRun", DateTime.Now.AddDays(-30).Ticks.ToString());
            Assert.Equal(2, verify.IsRegistered());
            Assert.Equal(0, KeyVerify.DemoNDay);

            // A FirstRun in the future resets to a full 30-day trial. A value that is not a number
            // counts as an ended trial (2, zero days).
            Settings.masterKey.SetValue("FirstRun", DateTime.Now.AddYears(10).Ticks.ToString());
            Assert.Equal(1, verify.IsRegistered());
            Assert.Equal(30, KeyVerify.DemoNDay);

            Settings.masterKey.SetValue("FirstRun", "not a date");
            Assert.Equal(2, verify.IsRegistered());
            Assert.Equal(0, KeyVerify.DemoNDay);

            // Neither a dashed key nor an empty one is accepted.
            Assert.False(verify.EnterKey("AAAA-BBBB-CCCC-DDDD"));
            Assert.False(verify.EnterKey(""));
        }
    }
}
