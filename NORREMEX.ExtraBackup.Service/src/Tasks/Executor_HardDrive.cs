/*
 * Backs up to a local folder and restores by unzipping in place, with no transfer step. Backup
 * writes the zip straight to its final path under Task_destinationLocalPath and records that full
 * path on the task. Restore hands Task.SettingsRestore to Unzip, with start and completion notices
 * around the call. The identity check flags database rows whose files are gone from disk.
 */
using System;
using System.IO;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;
using NORREMEX.ExtraBackup.Service.DataBase;
using NORREMEX.ExtraBackup.Service.DataBase.FilesDataBaseDataSetTableAdapters;

namespace NORREMEX.ExtraBackup.Service.Tasks
{
    public class Executor_HardDrive : ExecutorBase
    {
        public Executor_HardDrive(TaskWork task)
            : base(task)
        {
        }

        /// <summary>
        /// Returns false when PrepareZIP reports a size of zero and true otherwise; exceptions
        /// propagate to the caller.
        /// </summary>
        protected override bool BackUP_Implementation()
        {
            try
            {
                Console.WriteLine("Back UP on HARD");

                string tempfilename = GetBackupFileName();

                // Creates the destination folder on first use so PrepareZIP can write into it.
                if (!Directory.Exists(Task.Settings.Task_destinationLocalPath))
                {
                    Directory.CreateDirectory(Task.Settings.Task_destinationLocalPath);
                }

                // From here tempfilename is the full path: the configured folder plus the
                // generated name. That full path is what the task records.
                tempfilename = Path.Combine(Task.Settings.Task_destinationLocalPath, tempfilename);

                Task.BackUpFileName = tempfilename;

                long zipSize = this.PrepareZIP(tempfilename);
                if (zipSize == 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        protected override bool Restore_Implementation()
        {
            try
            {
                OutPut.Write(new NotifyInfo()
                {
                    TaskID = Task.TaskID,
                    IsRestore = true,
                    Event = EBEvents.TASK_UNZIP,
                    Type = EventType.Normal,
                    Message = String.Format(Constant.Task_Unzipping, RestoreWorker.Backup_Current.ToString(), RestoreWorker.Backup_Count.ToString())
                });
                // The completion notice is written only when Unzip reports success; a false result
                // is passed straight back.
                bool ret = Unzip(Task.SettingsRestore);
                if (ret)
                {
                    OutPut.Write(new NotifyInfo()
                    {
                        TaskID = Task.TaskID,
                        IsRestore = true,
                        Event = EBEvents.TASK_UNZIP_COMPLETE,
                        Type = EventType.Normal,
                        Message = String.Format(Constant.Task_Unzipping_Complete, RestoreWorker.Backup_Current.ToString(), RestoreWorker.Backup_Count.ToString())
                    });
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads the task's rows not yet flagged deleted and tests each stored name with
        /// File.Exists, so a relative name resolves against the process's current directory. Each
        /// missing file is flagged deleted and warned about, and the result becomes false.
        /// </summary>
        protected override bool Check_BackupIdentity()
        {
            bool ret = true;

            System.Collections.Generic.Dictionary<Int64, String> Files = new System.Collections.Generic.Dictionary<Int64, String>();

            using (BackUpFilesTableAdapter backupFiles = new BackUpFilesTableAdapter(true))
            {
                FilesDataBaseDataSet.BackUpFilesDataTable dtFiles = new FilesDataBaseDataSet.BackUpFilesDataTable();
                backupFiles.FillByTaskID(dtFiles, Task.TaskID);
                foreach (FilesDataBaseDataSet.BackUpFilesRow row in dtFiles.Rows)
                {
                    if (!row.IsDeleted)
                        Files.Add(row.ID, row.Name);
                }

                // No rows means nothing to verify, so the check passes.
                if (Files.Count == 0)
                    return ret;


                foreach (Int64 key in Files.Keys)
                {
                    if (!File.Exists(Files[key]))
                    {
                        backupFiles.UpdateDeleted(true, key);

                        ret = false;

                        OutPut.Write(new NotifyInfo()
                        {
                            TaskID = Task.TaskID,
                            IsRestore = false,
                            Event = EBEvents.TASK_WARNING,
                            Type = EventType.Warning,
                            Message = String.Format(Constant.Task_BI_File_Not_Found, Files[key])
                        });
                    }
                }
            }
            return ret;
        }
    }
}
