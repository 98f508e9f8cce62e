/*
 * Serves as the remoted backup service. Jobs enter a locked list through ExecuteTask or
 * CreateRestoreTask, and one background thread takes them oldest first, running a restore or the
 * destination's backup and ending each with TASK_COMPLETE. Notifications pass through a blocking
 * collection to a second thread that calls the interfaces' events. Prompts go out from pool
 * threads and are answered by the Set methods, which fill fields the asking job polls. Folder
 * watchers with one-shot timers and a five-second poll of removable drives queue tasks through
 * ExecuteTask.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Service.DataBase;
using NORREMEX.ExtraBackup.Service.DataBase.FilesDataBaseDataSetTableAdapters;
using NORREMEX.ExtraBackup.Service.Tasks;

namespace NORREMEX.ExtraBackup.Service
{
    /// <summary>
    /// The backup service as its interfaces see it: a queue of jobs run one at a time, the
    /// prompts it puts to the user while a job runs, and the watchers that queue tasks by
    /// themselves.
    /// </summary>
    public class ExtraBackUpService : MarshalByRefObject, ISharedAssemblyInterface
    {
        /// <summary>
        /// Set by the constructor; the static prompts and OutPut reach the service through it and
        /// see null before one is built.
        /// </summary>
        public static ExtraBackUpService Instance;

        /// <summary>How long a prompt waits for the user's answer.</summary>
        public static TimeSpan AnswerTimeout = TimeSpan.FromMinutes(10);

        public event NotifyCallback Notify;
        public event OverwriteCallback Overwrite;
        public event AboutCallback About;
        public event FTPPasswordCallback FTPPassword;
        public event NotFoundCallback NotFound;

        private readonly List<TaskWork> queue = new List<TaskWork>();
        /// <summary>
        /// Written only by the job thread and read without the lock, so readers copy it to a local
        /// before testing and using it.
        /// </summary>
        private TaskWork current;
        private readonly Thread worker;

        private readonly BlockingCollection<NotifyInfo> notes = new BlockingCollection<NotifyInfo>();

        /// <summary>
        /// Null while a prompt waits; the Set methods make them non-null, which is what Ask polls
        /// for.
        /// </summary>
        private OverwriteResponse overwriteResponse;
        private NotFoundResponce notFoundResponse;

        private readonly Dictionary<long, List<FileSystemWatcher>> watchers = new Dictionary<long, List<FileSystemWatcher>>();
        /// <summary>
        /// Both are keyed by task ID and guarded by lock(watchers); each task with watchers has one
        /// timer.
        /// </summary>
        private readonly Dictionary<long, Timer> watchTimers = new Dictionary<long, Timer>();
        private readonly Timer drivePoll;
        private List<string> readyDrives;

        public ExtraBackUpService()
        {
            Instance = this;
            worker = new Thread(Work) { IsBackground = true, Name = "Jobs" };
            worker.Start();
            new Thread(() =>
            {
                // Blocks until a notification arrives and sends each one in the order added; a
                // failing interface is skipped by Fire.
                foreach (NotifyInfo info in notes.GetConsumingEnumerable())
                    Fire(Notify, d => ((NotifyCallback)d)(info));
            }) { IsBackground = true, Name = "Notifications" }.Start();
            foreach (Common.Task task in TaskService.GetFileSystemWatcherTasks())
                ChangeTaskWather(task.ID);
            // Taken before polling starts, so drives already present do not trigger their tasks;
            // only later arrivals do.
            readyDrives = RemovableDrives();
            // A System.Threading timer: the first poll comes after 5 s, then every 5 s on a pool
            // thread.
            drivePoll = new Timer(PollDrives, null, 5000, 5000);
        }

        public override object InitializeLifetimeService()
        {
            // A null lease keeps the remoted object alive for as long as the process runs.
            return null;
        }

        #region Queue

        public void ExecuteTask(long TaskID)
        {
            Enqueue(TaskID, null);
        }

        public void CreateRestoreTask(RestoreOptions options)
        {
            Enqueue(options.TaskID, options);
        }

        /// <summary>A backup that is queued already is not queued twice.</summary>
        private void Enqueue(long TaskID, RestoreOptions options)
        {
            Common.Task task = new Common.Task();
            if (!task.Load(TaskID))
                return;
            lock (queue)
            {
                // Only backups are deduplicated, and only against the queue: with a backup of task
                // 7 queued, a second ExecuteTask(7) does nothing, but while 7 runs with nothing
                // queued, it is queued again. Restores are always added.
                if (options == null && queue.Exists(w => w.TaskID == TaskID && !w.IsRestore))
                    return;
                queue.Add(new TaskWork { TaskID = TaskID, Settings = task, SettingsRestore = options });
                Monitor.Pulse(queue);
            }
        }

        public long GetExecutingTask(out bool IsRestore)
        {
            TaskWork running = current;
            IsRestore = running != null && running.IsRestore;
            return running == null ? 0 : running.TaskID;
        }

        public List<long> GetTasksInQueue()
        {
            lock (queue)
                return queue.ConvertAll(w => w.TaskID);
        }

        public void RemoveTaskFromQueue(long TaskID)
        {
            // Removes the task's queued backups and restores alike; the running job is not touched
            // here.
            lock (queue)
                queue.RemoveAll(w => w.TaskID == TaskID);
        }

        /// <summary>Drops the task's queued jobs and stops its running one.</summary>
        public void StopTask(long TaskID)
        {
            RemoveTaskFromQueue(TaskID);
            TaskWork running = current;
            if (running != null && running.TaskID == TaskID)
                worker.Abort();
        }

        public void StopTasks(List<long> TaskIDs)
        {
            foreach (long id in TaskIDs)
                StopTask(id);
        }

        internal TaskWork GetTaskWork(long TaskID)
        {
            TaskWork running = current;
            if (running != null && running.TaskID == TaskID)
                return running;
            lock (queue)
                return queue.Find(w => w.TaskID == TaskID);
        }

        /// <summary>Runs the queued jobs one at a time; each ends with TASK_COMPLETE.</summary>
        private void Work()
        {
            while (true)
            {
                try
                {
                    TaskWork job;
                    lock (queue)
                    {
                        // A loop rather than an if, because the queue can be empty again by the
                        // time the thread wakes, for example after RemoveTaskFromQueue.
                        while (queue.Count == 0)
                            Monitor.Wait(queue);
                        job = queue[0];
                        queue.RemoveAt(0);
                        current = job;
                    }
                    try
                    {
                        if (job.IsRestore)
                            RestoreWorker.Run(job);
                        else
                            ExecutorBase.Create(job).BackUp();
                    }
                    finally
                    {
                        // In a finally, so an error or an abort still clears current and sends
                        // TASK_COMPLETE.
                        current = null;
                        OutPut.Write(new NotifyInfo { TaskID = job.TaskID, IsRestore = job.IsRestore, Event = EBEvents.TASK_COMPLETE, Type = EventType.MESSAGE_COMPLETED, Message = "Task complete." });
                    }
                }
                catch (ThreadAbortException)
                {
                    // Cancels the abort; without it the exception would rise again at the end of
                    // the catch and the thread, and with it all job running, would end.
                    Thread.ResetAbort();
                }
            }
        }

        #endregion

        public List<FileData> GetFiles(long TaskID)
        {
            List<FileData> files = new List<FileData>();
            using (BackUpFilesTableAdapter backupFiles = new BackUpFilesTableAdapter(true))
            {
                FilesDataBaseDataSet.BackUpFilesDataTable table = new FilesDataBaseDataSet.BackUpFilesDataTable();
                backupFiles.FillByTaskID(table, TaskID);
                // Rows marked deleted are left out; the rest come back in file order.
                foreach (FilesDataBaseDataSet.BackUpFilesRow row in table.Rows)
                    if (!row.IsDeleted)
                        files.Add(new FileData { ID = row.ID, TaskID = row.TaskID, Name = row.Name, Date = row.Date });
            }
            return files;
        }

        #region Callbacks and prompts

        /// <summary>Calls each interface in turn; one that is gone does not stop the others.</summary>
        private static bool Fire(Delegate handlers, Action<Delegate> call)
        {
            // True when at least one handler returned without throwing; an exception from one,
            // such as a client that has gone, is swallowed.
            bool reached = false;
            if (handlers != null)
                foreach (Delegate handler in handlers.GetInvocationList())
                {
                    try
                    {
                        call(handler);
                        reached = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            return reached;
        }

        /// <summary>
        /// Notifications go out in order from a thread of their own, so a job never waits on an
        /// interface, and stopping a job never cuts a call to one.
        /// </summary>
        internal void SendNotify(NotifyInfo info)
        {
            notes.Add(info);
        }

        /// <summary>
        /// Puts a question to the interfaces (which answer from inside their callback, so it is
        /// asked on another thread) and waits for the answer; false when nobody answers.
        /// </summary>
        private static bool Ask(Delegate handlers, Action<Delegate> call, Func<bool> answered)
        {
            if (handlers == null)
                return false;
            bool failed = false;
            // The call runs on a pool thread so this loop can keep polling while the interface
            // calls a Set method from inside its callback; failed ends the wait early when no
            // handler could be reached.
            ThreadPool.QueueUserWorkItem(s => failed = !Fire(handlers, call));
            DateTime end = DateTime.Now + AnswerTimeout;
            // Polls every 50 ms up to AnswerTimeout; the last check decides, so an answer that
            // lands just as time runs out still counts.
            while (!answered() && !failed && DateTime.Now < end)
                Thread.Sleep(50);
            return answered();
        }

        /// <summary>The FTP login was refused during a restore: asks for another one.</summary>
        public static void FireFTPPassword(string ftpAddress)
        {
            // Refused unless an answer says otherwise: the status stays false when nobody answers,
            // and the wait flag is cleared either way.
            RestoreWorker.FTPNewAuth_status = false;
            // Answered once FTPWaitNewAuth is false, which SetNewFTPAuthentication does; if the
            // flag is already false on entry, Ask sees an answer at once.
            if (!Ask(Instance == null ? null : Instance.FTPPassword, d => ((FTPPasswordCallback)d)(ftpAddress), () => !RestoreWorker.FTPWaitNewAuth))
                RestoreWorker.FTPNewAuth_status = false;
            RestoreWorker.FTPWaitNewAuth = false;
        }

        public void SetNewFTPAuthentication(bool status, string login, string password)
        {
            RestoreWorker.NewLogin = login;
            RestoreWorker.NewPassword = password;
            // The login and status are stored before the flag is cleared, because clearing it is
            // what ends the wait in FireFTPPassword.
            RestoreWorker.FTPNewAuth_status = status;
            RestoreWorker.FTPWaitNewAuth = false;
        }

        /// <summary>The backup file to write exists already; unanswered means cancel.</summary>
        public static OverwriteResponse FireOverwrite(OverwriteRequest request)
        {
            // Also tells the interfaces through a TASK_OVERWRITE warning that carries the file
            // name.
            OutPut.Write(new NotifyInfo { TaskID = request.TaskID, Event = EBEvents.TASK_OVERWRITE, Type = EventType.Warning, Message = request.FileName });
            // Cleared first so an answer left from an earlier prompt is not taken for this one.
            Instance.overwriteResponse = null;
            if (!Ask(Instance.Overwrite, d => ((OverwriteCallback)d)(request), () => Instance.overwriteResponse != null))
                return new OverwriteResponse { Status = OverwriteStatus.CANCEL };
            return Instance.overwriteResponse;
        }

        public void SetOverwriteResponse(OverwriteResponse response)
        {
            overwriteResponse = response;
        }

        /// <summary>A backup file to restore is missing; unanswered means abort.</summary>
        public static NotFoundResponce FireNotFound(string fileName)
        {
            Instance.notFoundResponse = null;
            if (!Ask(Instance.NotFound, d => ((NotFoundCallback)d)(new NotFoundRequest { FileName = fileName }), () => Instance.notFoundResponse != null))
                return new NotFoundResponce { Status = NotFoundStatus.ABORT };
            return Instance.notFoundResponse;
        }

        public void SetNotFoundResponse(NotFoundResponce responce)
        {
            notFoundResponse = responce;
        }

        #endregion

        #region Watchers

        /// <summary>
        /// Renews a task's folder watchers: a change in its sources queues it once they have been
        /// quiet for TimeWorkFileSystemWatcher seconds.
        /// </summary>
        public void ChangeTaskWather(long TaskID)
        {
            lock (watchers)
            {
                // The old watchers and timer are disposed first, so calling this after a task
                // changes replaces them, and a task that no longer watches ends up with none.
                if (watchers.ContainsKey(TaskID))
                {
                    watchers[TaskID].ForEach(w => w.Dispose());
                    watchers.Remove(TaskID);
                    watchTimers[TaskID].Dispose();
                    watchTimers.Remove(TaskID);
                }
                Common.Task task = new Common.Task();
                if (!task.Load(TaskID) || !task.CheckFileSystemWatcher)
                    return;
                // Created unarmed; it fires only after a change arms it.
                Timer timer = new Timer(s => ExecuteTask(TaskID));
                List<FileSystemWatcher> list = new List<FileSystemWatcher>();
                // Sources are separated by semicolons; a folder is watched with its subfolders, a
                // single file through its folder with the file's name as filter, and a missing
                // path is skipped.
                foreach (string source in task.TaskSourceList.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    FileSystemWatcher watcher;
                    if (Directory.Exists(source))
                        watcher = new FileSystemWatcher(source) { IncludeSubdirectories = true };
                    else if (File.Exists(source))
                        watcher = new FileSystemWatcher(Path.GetDirectoryName(source), Path.GetFileName(source));
                    else
                        continue;
                    // Each event re-arms the one-shot timer, so changes keep pushing the run back:
                    // with 30 seconds set, changes at 0 s and 20 s queue the task at 50 s.
                    FileSystemEventHandler changed = (s, e) => timer.Change(task.TimeWorkFileSystemWatcher * 1000, Timeout.Infinite);
                    watcher.Changed += changed;
                    watcher.Created += changed;
                    watcher.Deleted += changed;
                    watcher.Renamed += (s, e) => changed(s, e);
                    watcher.EnableRaisingEvents = true;
                    list.Add(watcher);
                }
                watchers[TaskID] = list;
                watchTimers[TaskID] = timer;
            }
        }

        private static List<string> RemovableDrives()
        {
            List<string> drives = new List<string>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
                if (drive.DriveType == DriveType.Removable && drive.IsReady)
                    drives.Add(drive.Name);
            return drives;
        }

        /// <summary>
        /// Queues the smart-detect tasks whose label, serial and letter (those set) fit a
        /// removable drive that has just become ready.
        /// </summary>
        private void PollDrives(object state)
        {
            List<string> now = RemovableDrives();
            foreach (string name in now)
            {
                // Only roots not seen at the last poll count, so a drive that leaves and returns
                // between two polls is not seen as new.
                if (readyDrives.Contains(name))
                    continue;
                DriveInfo drive = new DriveInfo(name);
                string letter = name[0].ToString();
                // An empty criterion matches any drive, so a task with all three empty runs on
                // every new removable drive; a backup already queued is not queued twice.
                foreach (Common.Task task in TaskService.GetRemovableTasks())
                    if ((task.DR_VolumeLabel == "" || task.DR_VolumeLabel == drive.VolumeLabel)
                        && (task.DR_VolumeSN == "" || task.DR_VolumeSN == USBWorker.GetVolumeSerial(letter))
                        && (task.DR_VolumeLetter == "" || task.DR_VolumeLetter == letter))
                        ExecuteTask(task.ID);
            }
            readyDrives = now;
        }

        #endregion
    }
}
