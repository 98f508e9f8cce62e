/*
 * Moves backup archives to and from an FTP server, and checks that recorded archives are still
 * there. Backup builds a zip in the temp folder, uploads it under the name from GetBackupFileName,
 * and deletes the local zip whatever the outcome. Restore downloads the named archive to a temp
 * file, points Task.SettingsRestore at it and unzips it before the same cleanup. All three
 * operations use one pattern: up to Task_destinationFTPAdvProxiNumberConnect attempts, each
 * opening a fresh connection through PrepareFtpClient, with a pause between failures. A login
 * reply containing code=530 stops backup and the check at once, while restore asks for new
 * credentials and retries with them.
 */
using System;
using System.Collections.Generic;
using EnterpriseDT.Net.Ftp;
using System.Threading;
using NORREMEX.ExtraBackup.Service.DataBase;
using NORREMEX.ExtraBackup.Service.DataBase.FilesDataBaseDataSetTableAdapters;
using System.IO;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;

namespace NORREMEX.ExtraBackup.Service.Tasks
{
    internal class Executor_FTP : ExecutorBase
    {
        /// <summary>
        /// Size returned by PrepareZIP for the current backup. It is copied into a local before the
        /// progress handler is attached, so the handler divides by this run's value.
        /// </summary>
        private long zipSize = 0;

        public Executor_FTP(TaskWork task)
            : base(task)
        {
        }

        /// <summary>
        /// Returns true after a completed upload, and false only when a ThreadAbortException is
        /// caught. Every other failure writes an error notification and throws. The finally block
        /// deletes the temp zip on all exits, including that early return.
        /// </summary>
        protected override bool BackUP_Implementation()
        {
            String tempfilename = String.Empty;
            try
            {
                // A fixed file name under the user's temp folder, reused by every FTP backup run
                // and removed in the finally block.
                tempfilename = Path.Combine(Path.GetTempPath(), "temp_zip.zip");

                zipSize = PrepareZIP(tempfilename);

                string destfilename = GetBackupFileName();
                
                // The task records the bare remote name; the upload places it in the working
                // directory chosen below, not at a full path.
                Task.BackUpFileName = destfilename;

                //Connections
                int connectionAttempts = Task.Settings.Task_destinationFTPAdvProxiNumberConnect;
                // Stays true until some attempt gets a connected client back from
                // PrepareFtpClient. Once cleared it is never set again, so failures in later
                // attempts, connection failures included, are handled as transfer errors.
                bool ConnectError = true;
                // Cleared only by a finished upload, or by a caught exception after the progress
                // handler saw every byte. If no attempt gets that far it stays true, and the
                // method throws after the loop.
                bool CopyError = true;

                //File upload complete
                bool fileupload = false;

                // If the configured count is zero or negative the body never runs, ConnectError
                // stays true and the connection error is thrown. With 3 attempts, the retry
                // messages show 3, 2 and 1 remaining as i goes 0, 1, 2.
                for (int i = 0; i < connectionAttempts; i++)
                {
                    // Declared outside the try so the catch blocks can reach it. It stays null
                    // when PrepareFtpClient throws, because the assignment never completes.
                    FTPConnection FTPClient = null;

                    try
                    {
                        OutPut.Write(new NotifyInfo()
                        {
                            TaskID = Task.TaskID,
                            Event = EBEvents.TASK_CONNECTION_TRY_ESTABLISH,
                            Type = EventType.Normal,
                            Message = Constant.Connection_Try_Establish
                        });

                        // Leaving this block by break, return or exception disposes the client.
                        using (FTPClient = PrepareFtpClient())
                        {
                            ConnectError = false;

                            long allSize = this.zipSize;

                            bool hundredSend = false;

                            decimal lastproc = 0;
                            // Called during the upload with the running byte count. Worked example
                            // with allSize 2,000,000: a count of 50,000 gives proc 2.5, which is
                            // more than 1 above lastproc 0, so progress is written and lastproc
                            // becomes 2.5. A count of 70,000 then gives 3.5, a rise of exactly 1,
                            // so nothing is written.
                            FTPClient.BytesTransferred += delegate(object o, BytesTransferredEventArgs e)
                            {
                                if (hundredSend) return;

                                // Guards the division when zipSize is zero or negative; then no
                                // progress is reported and fileupload is never set.
                                if (allSize <= 0) return;

                                decimal proc = -1;

                                proc = ((decimal)e.ByteCount / (decimal)allSize) * 100;

                                // Decimal equality holds only when ByteCount equals allSize
                                // exactly. A count past the size gives more than 100 and leaves
                                // hundredSend false.
                                if (proc == 100)
                                    hundredSend = true;

                                // Marks the file as fully sent once the count reaches the zip
                                // size. If a later exception is caught, this flag lets the catch
                                // accept the upload instead of retrying.
                                if (e.ByteCount >= allSize)
                                    fileupload = true;

                                if (proc - lastproc > 1)
                                {
                                    OutPut.Write(new NotifyInfo()
                                    {
                                        TaskID = Task.TaskID,
                                        Event = EBEvents.TASK_PROGRESS,
                                        Type = EventType.Normal,
                                        StateComplited = (double)proc,
                                        Message = String.Format(Constant.Task_Copy_Uploading_Progress, proc.ToString("0.00"))
                                    });

                                    lastproc = proc;
                                }
                            };

                            // An empty path leaves the client in the login directory. Otherwise
                            // the directory is created if missing and made the working directory,
                            // so the relative destfilename lands inside it.
                            if (!String.IsNullOrEmpty(Task.Settings.Task_destinationFTPPath))
                            {
                                if (!FTPClient.DirectoryExists(Task.Settings.Task_destinationFTPPath))
                                {
                                    FTPClient.CreateDirectory(Task.Settings.Task_destinationFTPPath);
                                }
                                FTPClient.ChangeWorkingDirectory(Task.Settings.Task_destinationFTPPath);
                            }

                            // Written after the directory step. A failure there is treated as a
                            // transfer error, not a connection error, because ConnectError was
                            // already cleared.
                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                Event = EBEvents.TASK_CONNECTION_ESTABLISHED,
                                Type = EventType.Normal,
                                Message = Constant.Connection_Established
                            });

                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                Event = EBEvents.TASK_STATUS,
                                Type = EventType.Informative,
                                Message = String.Format(Constant.Task_Copy_Uploading)
                            });

                            // Progress events reach the handler above while this call runs.
                            FTPClient.UploadFile(tempfilename, destfilename);

                            // Closes explicitly before leaving; the using block still disposes the
                            // client afterwards.
                            if (FTPClient != null) { FTPClient.Close(); }

                            //Single upload complete
                            CopyError = false;
                            // The first successful upload ends the retry loop.
                            break;
                        }
                    }
                    catch (FTPAuthenticationException a)
                    {
                        //Check login passwd
                        if (a.Message.Contains("code=530"))//---> Login password mismatch
                        {
                            // A rejected login is not retried. The error is written first, and the
                            // marker exception then leaves through the outer catch and finally, so
                            // the temp zip is still deleted.
                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                Event = EBEvents.TASK_ERROR,
                                Type = EventType.Error,
                                Message = Constant.Error_WrongLoginPassword
                            });
                            throw new Exception("DONT_LOG_EXCEPTION");
                        }
                        else
                        {
                            // Other authentication failures count as a failed attempt and pause
                            // before the next one.
                            LogErrorAndWait(Task.Settings.Task_destinationFTPAddr, connectionAttempts - i);
                        }
                    }
                    catch (Exception e1)
                    {
                        // A thread abort returns false at once; the finally block still runs.
                        if (e1 is ThreadAbortException)
                            return false;

                        if (fileupload == true)//---> When file has completely transfered
                        {
                            if (FTPClient != null) { try { FTPClient.Close(); } catch { } }

                            CopyError = false;//---> File uploaded in full

                            break;
                        }

                        if (ConnectError)
                        {
                            // No attempt has connected yet: warn with the address and remaining
                            // count, then pause.
                            LogErrorAndWait(Task.Settings.Task_destinationFTPAddr, connectionAttempts - i);
                        }
                        else
                        {
                            //----we have IO error during upload---
                            if (FTPClient != null) { FTPClient.CancelTransfer(); }

                            // Adds a locked-file error before the generic retry warning when the
                            // exception text says another process holds the file.
                            if (e1.Message.Contains("used by another process"))
                            {
                                OutPut.Write(new NotifyInfo()
                                {
                                    TaskID = Task.TaskID,
                                    Event = EBEvents.TASK_WARNING,
                                    Type = EventType.Error,
                                    Message = String.Format(Constant.Error_File_Locked)
                                });
                            }

                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                Event = EBEvents.TASK_WARNING,
                                Type = EventType.Warning,
                                Message = String.Format(Constant.Error_Upload_Retry, (connectionAttempts - i).ToString())
                            });
                            // Uses the same pause setting as the connection retries.
                            Wait(Task.Settings.Task_destinationFTPAdvProxiPause);
                        }
                    }
                }

                // Checked before CopyError, so when no attempt connected only the connection error
                // is reported.
                if (ConnectError)
                {
                    OutPut.Write(new NotifyInfo()
                    {
                        TaskID = Task.TaskID,
                        Event = EBEvents.TASK_ERROR,
                        Type = EventType.Error,
                        Message = Constant.Error_Connection
                    });
                    throw new Exception("DONT_LOG_EXCEPTION");
                }

                // Some attempt connected, but none finished the upload.
                if (CopyError)
                {
                    OutPut.Write(new NotifyInfo()
                    {
                        TaskID = Task.TaskID,
                        Event = EBEvents.TASK_ERROR,
                        Type = EventType.Error,
                        Message = String.Format(Constant.Error_Upload, tempfilename)
                    });
                    throw new Exception("DONT_LOG_EXCEPTION");
                }

                OutPut.Write(new NotifyInfo()
                {
                    TaskID = Task.TaskID,
                    Event = EBEvents.TASK_COPY_COMPLETE,
                    Type = EventType.Normal,
                    Message = Constant.Task_Copy_Upload_Complete
                });

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs on every exit, including the thread-abort return and the marker exceptions.
                DeleteZIP(tempfilename);
            }
        }

        /// <summary>
        /// Downloads Task.SettingsRestore.ZipFileName and unzips it. Returns false when the remote
        /// directory or file is missing, or on thread abort. Throws after writing an error when the
        /// attempts run out or no new credentials are supplied. Returns true once Unzip returns.
        /// </summary>
        protected override bool Restore_Implementation()
        {
            String tempfilename = String.Empty;
            try
            {
                // A fixed temp path, separate from the backup's temp_zip.zip. The download is
                // written here and deleted in the finally block after unzipping.
                tempfilename = Path.Combine(Path.GetTempPath(), "temp_unzip.zip");

                // Looked up relative to the working directory chosen below.
                string destfilename = Task.SettingsRestore.ZipFileName;

                //Connections
                int connectionAttempts = Task.Settings.Task_destinationFTPAdvProxiNumberConnect;
                bool ConnectError = true;
                bool CopyError = true;

                // Same attempt loop as backup: with zero or fewer attempts, ConnectError stays
                // true and the connection error is thrown.
                for (int i = 0; i < connectionAttempts; i++)
                {
                    FTPConnection FTPClient = null;

                    try
                    {
                        OutPut.Write(new NotifyInfo()
                        {
                            TaskID = Task.TaskID,
                            IsRestore = true,
                            Event = EBEvents.TASK_CONNECTION_TRY_ESTABLISH,
                            Type = EventType.Normal,
                            Message = Constant.Connection_Try_Establish
                        });

                        using (FTPClient = PrepareFtpClient())
                        {
                            ConnectError = false;

                            // Starts at zero so the handler stays silent until the remote size is
                            // known. The anonymous method captures the variable itself, so it
                            // divides by the value assigned from file.Size further down.
                            long allSize = 0;

                            bool hundredSend = false;

                            decimal lastproc = 0;
                            FTPClient.BytesTransferred += delegate(object sender, BytesTransferredEventArgs e)
                            {
                                if (hundredSend) return;

                                if (allSize <= 0) return;

                                decimal proc = -1;

                                proc = ((decimal)e.ByteCount / (decimal)allSize) * 100;

                                if (proc == 100)
                                    hundredSend = true;

                                // Reports in finer steps than backup. With a 1,000,000 byte file,
                                // counts of 6,000 and 12,000 give 0.6 and 1.2, and both are
                                // written because each rise exceeds 0.5. A count of 15,000 gives
                                // 1.5, a rise of 0.3, so nothing is written.
                                if (proc - lastproc > (decimal)0.5)
                                {
                                    OutPut.Write(new NotifyInfo()
                                    {
                                        TaskID = Task.TaskID,
                                        IsRestore = true,
                                        Event = EBEvents.TASK_PROGRESS,
                                        Type = EventType.Normal,
                                        StateComplited = (double)proc,
                                        Message = String.Format(Constant.Task_Copy_Downloading_Progress, proc.ToString("0.00"))
                                    });

                                    lastproc = proc;
                                }
                            };

                            // As in backup, an empty path restores from the login directory. A
                            // missing directory or file reports Error_Backup_Not_Found and returns
                            // false, with no retry.
                            if (!String.IsNullOrEmpty(Task.Settings.Task_destinationFTPPath))
                            {
                                if (!FTPClient.DirectoryExists(Task.Settings.Task_destinationFTPPath))
                                {
                                    OutPut.Write(new NotifyInfo()
                                    {
                                        TaskID = Task.TaskID,
                                        IsRestore = true,
                                        Event = EBEvents.TASK_ERROR,
                                        Type = EventType.Error,
                                        Message = String.Format(Constant.Error_Backup_Not_Found, destfilename)
                                    });
                                    return false;
                                }
                                FTPClient.ChangeWorkingDirectory(Task.Settings.Task_destinationFTPPath);
                            }

                            // A missing archive is reported and not retried. Returning here
                            // disposes the client and still runs finally.
                            if (!FTPClient.Exists(destfilename))
                            {
                                OutPut.Write(new NotifyInfo()
                                {
                                    TaskID = Task.TaskID,
                                    IsRestore = true,
                                    Event = EBEvents.TASK_ERROR,
                                    Type = EventType.Error,
                                    Message = String.Format(Constant.Error_Backup_Not_Found, destfilename)
                                });
                                return false;
                            }

                            // The first entry of the listing is taken as the archive's metadata;
                            // its Size feeds the progress handler.
                            FTPFile[] files = FTPClient.GetFileInfos(destfilename);
                            FTPFile file = files[0];

                            allSize = file.Size;

                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                IsRestore = true,
                                Event = EBEvents.TASK_CONNECTION_ESTABLISHED,
                                Type = EventType.Normal,
                                Message = Constant.Connection_Established
                            });

                            // The message carries this archive's position within the restore run,
                            // from RestoreWorker's counters.
                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                IsRestore = true,
                                Event = EBEvents.TASK_STATUS,
                                Type = EventType.Informative,
                                Message = String.Format(Constant.Task_Copy_Downloading, RestoreWorker.Backup_Current.ToString(), RestoreWorker.Backup_Count.ToString())
                            });

                            FTPClient.DownloadFile(tempfilename, destfilename);

                            if (FTPClient != null) { FTPClient.Close(); }

                            //Single download complete
                            CopyError = false;

                            break;
                        }
                    }
                    catch (FTPAuthenticationException a)
                    {
                        //Check login passwd
                        if (a.Message.Contains("code=530"))//---> Login password mismatch
                        {
                            // Unlike backup and the check, a rejected login here is only a
                            // warning. The user is asked for new credentials, and if they come
                            // back the next attempt uses them, because PrepareFtpClient reads the
                            // login and password from Task.Settings each time.
                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                IsRestore = true,
                                Event = EBEvents.TASK_WARNING,
                                Type = EventType.Warning,
                                Message = Constant.Error_WrongLoginPassword
                            });

                            //Запрашиваем новые логин/пароль
                            RestoreWorker.FTPWaitNewAuth = true;

                            // RestoreWorker.FTPNewAuth_status, NewLogin and NewPassword are read
                            // as soon as this call returns.
                            ExtraBackUpService.FireFTPPassword(Task.Settings.Task_destinationFTPAddr);

                            //Если данные получены
                            if (RestoreWorker.FTPNewAuth_status)
                            {
                                // The request still uses up the current attempt. If it was the
                                // last one, the loop ends before the new credentials are tried.
                                Task.Settings.Task_destinationFTPLogin = RestoreWorker.NewLogin;
                                Task.Settings.Task_destinationFTPPass = RestoreWorker.NewPassword;
                            }
                            else
                            {
                                // No credentials came back, so the marker exception ends the
                                // restore.
                                throw new Exception("DONT_LOG_EXCEPTION");
                            }
                        }
                        else
                        {
                            LogErrorAndWait(Task.Settings.Task_destinationFTPAddr, connectionAttempts - i);
                        }
                    }
                    catch (Exception e1)
                    {
                        // There is no completed-transfer check here, unlike backup; every other
                        // failure leads to a retry or, after the last attempt, to the errors
                        // below.
                        if (e1 is ThreadAbortException)
                            return false;

                        if (ConnectError)
                        {
                            // No attempt has connected yet: warn with the address and remaining
                            // count, then pause.
                            LogErrorAndWait(Task.Settings.Task_destinationFTPAddr, connectionAttempts - i);
                        }
                        else
                        {
                            //----we have IO error during download---
                            if (FTPClient != null) { FTPClient.CancelTransfer(); }

                            if (e1.Message.Contains("used by another process"))
                            {
                                OutPut.Write(new NotifyInfo()
                                {
                                    TaskID = Task.TaskID,
                                    IsRestore = true,
                                    Event = EBEvents.TASK_WARNING,
                                    Type = EventType.Error,
                                    Message = String.Format(Constant.Error_File_Locked)
                                });
                            }

                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                IsRestore = true,
                                Event = EBEvents.TASK_WARNING,
                                Type = EventType.Warning,
                                Message = String.Format(Constant.Error_Download_Retry, (connectionAttempts - i).ToString())
                            });
                            // Same pause as the connection retries before the next attempt.
                            Wait(Task.Settings.Task_destinationFTPAdvProxiPause);
                        }
                    }
                }

                // Connection failure takes precedence over copy failure, as in backup.
                if (ConnectError)
                {
                    OutPut.Write(new NotifyInfo()
                    {
                        TaskID = Task.TaskID,
                        IsRestore = true,
                        Event = EBEvents.TASK_ERROR,
                        Type = EventType.Error,
                        Message = Constant.Error_Connection
                    });
                    throw new Exception("DONT_LOG_EXCEPTION");
                }

                //Если ошибка во время копирования файлов
                if (CopyError)
                {
                    // Some attempt connected, but none finished the download.
                    OutPut.Write(new NotifyInfo()
                    {
                        TaskID = Task.TaskID,
                        IsRestore = true,
                        Event = EBEvents.TASK_ERROR,
                        Type = EventType.Error,
                        Message = String.Format(Constant.Error_Upload, tempfilename)
                    });
                    throw new Exception("DONT_LOG_EXCEPTION");
                }

                OutPut.Write(new NotifyInfo()
                {
                    TaskID = Task.TaskID,
                    IsRestore = true,
                    Event = EBEvents.TASK_COPY_COMPLETE,
                    Type = EventType.Normal,
                    Message = String.Format(Constant.Task_Copy_Download_Complete, RestoreWorker.Backup_Current.ToString(), RestoreWorker.Backup_Count.ToString())
                });

                //Если ошибок нет
                Task.SettingsRestore.ZipFileName = tempfilename;

                OutPut.Write(new NotifyInfo()
                {
                    TaskID = Task.TaskID,
                    IsRestore = true,
                    Event = EBEvents.TASK_UNZIP,
                    Type = EventType.Informative,
                    Message = String.Format(Constant.Task_Unzipping, RestoreWorker.Backup_Current.ToString(), RestoreWorker.Backup_Count.ToString())
                });

                // Unzip reads the archive through Task.SettingsRestore, whose ZipFileName was just
                // switched from the remote name to the local temp file. The finally block deletes
                // that file only after Unzip returns, and the method returns true whenever Unzip
                // returns without throwing.
                Unzip(Task.SettingsRestore);

                OutPut.Write(new NotifyInfo()
                {
                    TaskID = Task.TaskID,
                    IsRestore = true,
                    Event = EBEvents.TASK_UNZIP_COMPLETE,
                    Type = EventType.Informative,
                    Message = String.Format(Constant.Task_Unzipping_Complete, RestoreWorker.Backup_Current.ToString(), RestoreWorker.Backup_Count.ToString())
                });

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Deletes the downloaded archive on every exit; on success this happens after the
                // unzip.
                DeleteZIP(tempfilename);
            }
        }

        /// <summary>
        /// Builds a new connection from the current Task.Settings on each call, so changed
        /// credentials take effect on the next attempt. The connected client is handed to the
        /// caller, which disposes it with a using block. Connection failures are rethrown.
        /// </summary>
        private FTPConnection PrepareFtpClient()
        {
            //FTP
            String ftpServer = Task.Settings.Task_destinationFTPAddr;
            String ftpLogin = Task.Settings.Task_destinationFTPLogin;
            String ftpPasswd = Task.Settings.Task_destinationFTPPass;
            int ftpPort = Task.Settings.Task_destinationFTPPort;

            FTPConnection FTPClient = new FTPConnection();
            // With AutoLogin set, the credentials below are used during Connect, so login failures
            // surface from that call.
            FTPClient.AutoLogin = true;
            FTPClient.ServerAddress = ftpServer;
            FTPClient.UserName = ftpLogin;
            FTPClient.Password = ftpPasswd;
            FTPClient.ServerPort = ftpPort;

            // Treats the setting as seconds: a setting of 30 gives 30000.
            FTPClient.Timeout = 1000 * Task.Settings.Task_destinationFTPAdvProxiTimeout;

            // Connect runs before the mode and transfer type are set. Those values only take
            // effect for the transfers made after connecting. A client that fails to connect is
            // released here, as the callers' using never receives it.
            try
            {
                FTPClient.Connect();
            }
            catch
            {
                FTPClient.Dispose();
                throw;
            }

            // Passive mode when the task asks for it, active otherwise.
            if (Task.Settings.Task_destinationFTPPassive)
            {
                FTPClient.ConnectMode = FTPConnectMode.PASV;
            }
            else
            {
                FTPClient.ConnectMode = FTPConnectMode.ACTIVE;
            }

            // Binary type keeps the zip bytes unchanged in transit.
            FTPClient.TransferType = FTPTransferType.BINARY;

            return FTPClient;
        }

        /// <summary>
        /// Used by all three attempt loops for connection failures. It writes a warning naming the
        /// server and the attempts left, then blocks for the configured pause. IsRestore is not set
        /// on this notice, even when restore calls it.
        /// </summary>
        private void LogErrorAndWait(String ftpServer, int RetriesLeft)
        {
            OutPut.Write(new NotifyInfo()
            {
                TaskID = Task.TaskID,
                Event = EBEvents.TASK_WARNING,
                Type = EventType.Warning,
                Message = String.Format(Constant.Error_Connection_Retry, ftpServer, RetriesLeft.ToString())
            });
            Wait(Task.Settings.Task_destinationFTPAdvProxiPause);
        }

        /// <summary>
        /// Confirms that every archive the database lists for this task, apart from rows already
        /// flagged deleted, still exists on the server. Missing files are flagged deleted and
        /// warned about, and the result is false. With nothing to check it returns true without
        /// connecting.
        /// </summary>
        protected override bool Check_BackupIdentity()
        {
            bool ret = true;
            // Keyed by row ID; Dictionary.Add throws if the table yields the same ID twice.
            Dictionary<Int64, String> Files = new Dictionary<Int64, String>();

            // The adapter stays open for the whole check because missing files are flagged through
            // it inside the attempt loop.
            using (BackUpFilesTableAdapter backupFiles = new BackUpFilesTableAdapter(true))
            {
                FilesDataBaseDataSet.BackUpFilesDataTable dtFiles = new FilesDataBaseDataSet.BackUpFilesDataTable();
                backupFiles.FillByTaskID(dtFiles, Task.TaskID);
                foreach (FilesDataBaseDataSet.BackUpFilesRow row in dtFiles.Rows)
                {
                    if (!row.IsDeleted)
                        Files.Add(row.ID, row.Name);
                }

                if (Files.Count == 0)
                    return ret;

                //Connections
                int connectionAttempts = Task.Settings.Task_destinationFTPAdvProxiNumberConnect;
                bool ConnectError = true;
                bool Error = false;

                for (int i = 0; i < connectionAttempts; i++)
                {
                    FTPConnection FTPClient = null;

                    try
                    {
                        OutPut.Write(new NotifyInfo()
                        {
                            TaskID = Task.TaskID,
                            Event = EBEvents.TASK_CONNECTION_TRY_ESTABLISH,
                            Type = EventType.Normal,
                            Message = Constant.Connection_Try_Establish
                        });

                        // The method returns from inside this block on the first connection, so
                        // further attempts happen only after an exception.
                        using (FTPClient = PrepareFtpClient())
                        {
                            ConnectError = false;

                            //connected; an empty path checks the login directory, as in backup
                            if (!String.IsNullOrEmpty(Task.Settings.Task_destinationFTPPath))
                            {
                                // A missing directory returns false without flagging any rows.
                                if (!FTPClient.DirectoryExists(Task.Settings.Task_destinationFTPPath))
                                {
                                    ret = false;

                                    OutPut.Write(new NotifyInfo()
                                    {
                                        TaskID = Task.TaskID,
                                        IsRestore = false,
                                        Event = EBEvents.TASK_WARNING,
                                        Type = EventType.Warning,
                                        Message = String.Format(Constant.Task_BI_File_Not_Found, Task.Settings.Task_destinationFTPPath)
                                    });
                                    return ret;
                                }
                                FTPClient.ChangeWorkingDirectory(Task.Settings.Task_destinationFTPPath);
                            }

                            foreach (Int64 key in Files.Keys)
                            {
                                // Names are checked relative to the working directory. Every
                                // missing name is flagged and reported in this single pass.
                                if (!FTPClient.Exists(Files[key]))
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

                            return ret;
                        }
                    }
                    catch (FTPAuthenticationException a)
                    {
                        //Check login passwd
                        if (a.Message.Contains("code=530"))//---> Login password mismatch
                        {
                            // As in backup, a rejected login ends the check with the marker
                            // exception.
                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                Event = EBEvents.TASK_ERROR,
                                Type = EventType.Error,
                                Message = Constant.Error_WrongLoginPassword
                            });
                            throw new Exception("DONT_LOG_EXCEPTION");
                        }
                        else
                        {
                            // Other authentication failures count as a failed attempt and pause.
                            LogErrorAndWait(Task.Settings.Task_destinationFTPAddr, connectionAttempts - i);
                        }
                    }
                    catch (Exception e)
                    {
                        if (e is ThreadAbortException)
                            return false;

                        if (Error == true)
                        {
                            if (FTPClient != null) { try { FTPClient.Close(); } catch { } }

                            break;
                        }

                        if (ConnectError)
                        {
                            // No attempt has connected yet: warn, then pause before retrying.
                            LogErrorAndWait(Task.Settings.Task_destinationFTPAddr, connectionAttempts - i);
                        }
                        else
                        {
                            //----we have IO error during transfer---
                            if (FTPClient != null) { FTPClient.CancelTransfer(); }

                            if (e.Message.Contains("used by another process"))
                            {
                                OutPut.Write(new NotifyInfo()
                                {
                                    TaskID = Task.TaskID,
                                    Event = EBEvents.TASK_WARNING,
                                    Type = EventType.Error,
                                    Message = String.Format(Constant.Error_File_Locked)
                                });
                            }

                            OutPut.Write(new NotifyInfo()
                            {
                                TaskID = Task.TaskID,
                                Event = EBEvents.TASK_WARNING,
                                Type = EventType.Warning,
                                Message = String.Format(Constant.Error_Upload_Retry, (connectionAttempts - i).ToString())
                            });
                            // Pauses before the next attempt.
                            Wait(Task.Settings.Task_destinationFTPAdvProxiPause);
                        }
                    }
                }
            }
            // Reached only when every attempt threw without one of the early exits. ret is still
            // true here, because it is set false only on paths that return directly.
            return ret;
        }
    }
}
