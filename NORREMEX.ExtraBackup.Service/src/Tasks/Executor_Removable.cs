/*
 * Backs up to a removable drive picked at run time, and restores by unzipping in place. Backup
 * reloads the task settings from the database, then scans the system drives for the first ready
 * removable volume that passes the configured label, serial number and letter filters. It builds
 * the destination folder on that drive and zips straight to it. Restore only unzips from
 * Task.SettingsRestore, and the identity check always passes.
 */
using System;
using System.IO;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;
using NORREMEX.ExtraBackup.Service.DataBase;

namespace NORREMEX.ExtraBackup.Service.Tasks
{
    public class Executor_Removable : ExecutorBase
    {
        public Executor_Removable(TaskWork task)
            : base(task)
        {
        }
      
        /// <summary>
        /// Throws with the Removable_Disk_Not_Found message when no drive qualifies. Returns false
        /// when PrepareZIP reports zero bytes.
        /// </summary>
        protected override bool BackUP_Implementation()
        {
            try
            {
                Console.WriteLine("Back UP on Removable");

                string tempfilename = GetBackupFileName();

                //Прогружаем из базы настройки
                Common.Task Settings = Task.Settings;
                // Reloads the settings for this task ID before the drive filters below are read.
                Settings.Load(Task.TaskID);

                //Рабочий датасет
                TaskWork taskWork = ExecutorBase.GetTaskByID(Task.TaskID);

                //Логические буквы дисков на системе
                string DriveLetter = string.Empty;
                string DriveRoot = string.Empty;

                DriveInfo[] drives = DriveInfo.GetDrives();

                //Находим логическую букву подходящего носителя
                foreach (DriveInfo drive in drives)
                {
                    // Drives that are not removable, or not ready, are skipped before their serial
                    // is read.
                    if (drive.DriveType == DriveType.Removable)
                    {
                        if (drive.IsReady)
                        {
                            // The serial is looked up by drive letter, the first character of a
                            // root such as E:\.
                            string VolumeSN = USBWorker.GetVolumeSerial(drive.Name[0].ToString());
                            bool IsReady = true;

                            // Each filter applies only when its setting is non-empty, and a drive
                            // must pass every filter that is set. With only DR_VolumeLetter set to
                            // E, the first ready removable drive whose root starts with E is
                            // chosen.
                            if (Settings.DR_VolumeLabel != string.Empty)
                                if (Settings.DR_VolumeLabel != drive.VolumeLabel)
                                    IsReady = false;

                            if (Settings.DR_VolumeSN != string.Empty)
                                if (Settings.DR_VolumeSN != VolumeSN)
                                    IsReady = false;

                            if (Settings.DR_VolumeLetter != string.Empty)
                                if (Settings.DR_VolumeLetter != drive.Name[0].ToString())
                                    IsReady = false;

                            if (IsReady)
                            {
                                DriveLetter = drive.Name[0].ToString();
                                DriveRoot = drive.Name;
                                // The first matching drive wins; later drives are not examined.
                                break;
                            }
                        }
                    }
                }

                if (DriveLetter == string.Empty)
                {
                    Exception exc = new Exception(Constant.Removable_Disk_Not_Found);
                    throw exc;
                }

                // Without a configured folder the backup goes to the drive's root.
                string destfilepath = DriveRoot;
                if (Settings.DR_DestinationFolder != string.Empty)
                {
                    // Replaces the first character of the stored folder with the found drive
                    // letter. A stored F:\Backups therefore becomes E:\Backups when the drive is
                    // now mounted as E.
                    destfilepath = DriveLetter + Settings.DR_DestinationFolder.Substring(1);
                }

                if (!Directory.Exists(destfilepath))
                {
                    Directory.CreateDirectory(destfilepath);
                }

                tempfilename = Path.Combine(destfilepath, tempfilename);

                // The task records the full path on the removable drive.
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
                // is returned as is.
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
        /// No check is made for removable media; the result is always true.
        /// </summary>
        protected override bool Check_BackupIdentity()
        {
            return true;
        }
    }
}
