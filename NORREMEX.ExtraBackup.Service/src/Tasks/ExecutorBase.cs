using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Service.DataBase;
using NORREMEX.ExtraBackup.Service.DataBase.FilesDataBaseDataSetTableAdapters;

namespace NORREMEX.ExtraBackup.Service.Tasks
{
    /// <summary>
    /// One job of the service's queue: a backup of a task, or a restore when SettingsRestore is
    /// set.
    /// </summary>
    public class TaskWork
    {
        public long TaskID { get; set; }
        public Common.Task Settings { get; set; }
        public RestoreOptions SettingsRestore { get; set; }
        /// <summary>The backup file the job writes (a full path, or the remote name on FTP).</summary>
        public string BackUpFileName { get; set; }
        public bool IsRestore { get { return SettingsRestore != null; } }
    }

    /// <summary>
    /// The flow around a destination's backup, restore and backup check, and the zip work they
    /// share.
    /// </summary>
    public abstract class ExecutorBase
    {
        protected TaskWork Task;

        protected ExecutorBase(TaskWork task)
        {
            Task = task;
        }

        protected abstract bool BackUP_Implementation();
        protected abstract bool Restore_Implementation();
        /// <summary>Marks the recorded backups that are gone as deleted; false when any is.</summary>
        protected abstract bool Check_BackupIdentity();

        /// <summary>The executor of the task's destination.</summary>
        public static ExecutorBase Create(TaskWork task)
        {
            switch (task.Settings.Task_destination)
            {
                case Common.Task.DestinationVariant.FTPPath: return new Executor_FTP(task);
                case Common.Task.DestinationVariant.Removable: return new Executor_Removable(task);
                default: return new Executor_HardDrive(task);
            }
        }

        /// <summary>
        /// Checks the recorded backups when the task asks for it, backs up, and records the new
        /// backup in the database, in the place of an older one it was written over.
        /// </summary>
        public bool BackUp()
        {
            return Run(false, () =>
            {
                if (Task.Settings.CheckBackup)
                    Check_BackupIdentity();
                if (!BackUP_Implementation())
                    return false;
                using (BackUpFilesTableAdapter backupFiles = new BackUpFilesTableAdapter(true))
                {
                    FilesDataBaseDataSet.BackUpFilesDataTable rows = new FilesDataBaseDataSet.BackUpFilesDataTable();
                    backupFiles.FillByTaskID(rows, Task.TaskID);
                    foreach (FilesDataBaseDataSet.BackUpFilesRow row in rows.Rows)
                        if (row.Name == Task.BackUpFileName && !row.IsDeleted)
                            backupFiles.UpdateDeleted(true, row.ID);
                    backupFiles.Insert(Task.TaskID, Task.BackUpFileName, DateTime.Now);
                }
                return true;
            });
        }

        public bool Restore()
        {
            return Run(true, Restore_Implementation);
        }

        /// <summary>
        /// An error ends the job and is reported, unless it was reported already or came while the
        /// job was being stopped.
        /// </summary>
        private bool Run(bool isRestore, Func<bool> job)
        {
            try
            {
                return job();
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception e)
            {
                if (e.Message != "DONT_LOG_EXCEPTION" && (Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0)
                    OutPut.Write(new NotifyInfo { TaskID = Task.TaskID, IsRestore = isRestore, Event = EBEvents.TASK_ERROR, Type = EventType.Error, Message = e.Message });
                return false;
            }
        }

        /// <summary>The bare name of this run's backup: the task's name and the day.</summary>
        protected string GetBackupFileName()
        {
            string name = Task.Settings.Name;
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return string.Format("{0}_{1:yyyy-MM-dd}.zip", name, DateTime.Now);
        }

        /// <summary>Where a file is stored in the zip: its full path without the root's separators.</summary>
        private static string EntryName(string file)
        {
            return file.Replace(":", "").Replace('\\', '/').TrimStart('/');
        }

        /// <summary>Where a zip entry came from.</summary>
        private static string OriginalPath(string entry)
        {
            if (Path.DirectorySeparatorChar == '\\')
                return entry.Substring(0, entry.IndexOf('/')) + ":\\" + entry.Substring(entry.IndexOf('/') + 1).Replace('/', '\\');
            return "/" + entry;
        }

        /// <summary>
        /// Zips the files of the task's sources that its filters take, protected by its password.
        /// When the backup file exists already the user chooses to overwrite it, to write another
        /// name or to cancel. Returns the zip's size, 0 when nothing was zipped.
        /// </summary>
        protected long PrepareZIP(string zipPath)
        {
            if (zipPath == Task.BackUpFileName && File.Exists(zipPath))
            {
                OverwriteResponse answer = ExtraBackUpService.FireOverwrite(new OverwriteRequest { TaskID = Task.TaskID, FileName = zipPath });
                if (answer.Status == OverwriteStatus.CANCEL)
                    return 0;
                if (answer.Status == OverwriteStatus.RENAME)
                    Task.BackUpFileName = zipPath = Path.Combine(Path.GetDirectoryName(zipPath), answer.NewZipFileName);
            }

            OutPut.Write(new NotifyInfo { TaskID = Task.TaskID, Event = EBEvents.GENERATE_FILELIST, Type = EventType.Normal });
            List<string> files = new List<string>();
            foreach (string source in Task.Settings.TaskSourceList.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Directory.Exists(source))
                    files.AddRange(Directory.GetFiles(source, "*", SearchOption.AllDirectories));
                else if (File.Exists(source))
                    files.Add(source);
            }
            files.RemoveAll(f => !Filter.IsTaken(f, Task.Settings.Filters));
            if (files.Count == 0)
                return 0;

            string password = Task.Settings.TaskCompressPassword;
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipPath)))
            {
                if (!string.IsNullOrEmpty(password))
                    zip.Password = password;
                for (int i = 0; i < files.Count; i++)
                {
                    zip.PutNextEntry(new ZipEntry(EntryName(files[i])) { DateTime = File.GetLastWriteTime(files[i]), AESKeySize = string.IsNullOrEmpty(password) ? 0 : 256 });
                    using (FileStream input = File.OpenRead(files[i]))
                        input.CopyTo(zip);
                    OutPut.Write(new NotifyInfo { TaskID = Task.TaskID, Event = EBEvents.ZIP_PROCESSING, Type = EventType.Normal, StateComplited = 100.0 * (i + 1) / files.Count, Message = files[i] });
                }
            }
            OutPut.Write(new NotifyInfo { TaskID = Task.TaskID, Event = EBEvents.ZIP_COMPLETE, Type = EventType.Normal, Message = zipPath });
            return new FileInfo(zipPath).Length;
        }

        /// <summary>
        /// Extracts the backup options.ZipFileName with the task's password, to the files' original
        /// places or into options.DestinationPath.
        /// </summary>
        protected bool Unzip(RestoreOptions options)
        {
            using (ZipFile zip = new ZipFile(options.ZipFileName))
            {
                if (!string.IsNullOrEmpty(Task.Settings.TaskCompressPassword))
                    zip.Password = Task.Settings.TaskCompressPassword;
                long done = 0;
                foreach (ZipEntry entry in zip)
                {
                    done++;
                    if (!entry.IsFile)
                        continue;
                    string target = string.IsNullOrEmpty(options.DestinationPath)
                        ? OriginalPath(entry.Name)
                        : Path.Combine(options.DestinationPath, entry.Name.Replace('/', Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = File.Create(target))
                        input.CopyTo(output);
                    File.SetLastWriteTime(target, entry.DateTime);
                    OutPut.Write(new NotifyInfo { TaskID = Task.TaskID, IsRestore = true, Event = EBEvents.UNZIP_PROCESSING, Type = EventType.Normal, StateComplited = 100.0 * done / zip.Count, Message = target });
                }
            }
            OutPut.Write(new NotifyInfo { TaskID = Task.TaskID, IsRestore = true, Event = EBEvents.UNZIP_COMPLETE, Type = EventType.Normal, Message = options.ZipFileName });
            return true;
        }

        protected void DeleteZIP(string zipPath)
        {
            try
            {
                if (File.Exists(zipPath))
                    File.Delete(zipPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Waits the given seconds (the pause between FTP attempts).</summary>
        protected void Wait(int seconds)
        {
            Thread.Sleep(seconds * 1000);
        }

        /// <summary>The running or queued job of a task.</summary>
        public static TaskWork GetTaskByID(long TaskID)
        {
            return ExtraBackUpService.Instance == null ? null : ExtraBackUpService.Instance.GetTaskWork(TaskID);
        }
    }

    /// <summary>Hands each notification to the service's log and to every connected interface.</summary>
    public static class OutPut
    {
        public static void Write(NotifyInfo info)
        {
            Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2} {3} {4}", info.DateCreated, info.TaskID, info.Event, info.Type, info.Message);
            if (ExtraBackUpService.Instance != null)
                ExtraBackUpService.Instance.SendNotify(info);
        }
    }

    /// <summary>
    /// Runs a restore job: each chosen backup in turn. Holds the answer to the FTP login prompt.
    /// </summary>
    public static class RestoreWorker
    {
        public static int Backup_Current;
        public static int Backup_Count;
        public static bool FTPWaitNewAuth;
        public static bool FTPNewAuth_status;
        public static string NewLogin = "";
        public static string NewPassword = "";

        public static void Run(TaskWork work)
        {
            List<FileData> files = work.SettingsRestore.Files;
            Backup_Count = files.Count;
            for (int i = 0; i < files.Count; i++)
            {
                Backup_Current = i + 1;
                string name = files[i].Name;
                if (work.Settings.Task_destination != Common.Task.DestinationVariant.FTPPath && !File.Exists(name))
                {
                    NotFoundResponce answer = ExtraBackUpService.FireNotFound(name);
                    if (answer.Status == NotFoundStatus.ABORT)
                        return;
                    if (answer.Status == NotFoundStatus.IGNORE)
                        continue;
                    name = answer.NewFileName;
                }
                work.SettingsRestore.ZipFileName = name;
                ExecutorBase.Create(work).Restore();
            }
        }
    }
}
