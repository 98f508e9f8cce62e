using System;
using System.Collections.Generic;

namespace NORREMEX.ExtraBackup.Common
{
    public delegate void NotifyCallback(NotifyInfo info);
    public delegate void OverwriteCallback(OverwriteRequest request);
    public delegate void AboutCallback();
    public delegate void FTPPasswordCallback(string ftpAddress);
    public delegate void NotFoundCallback(NotFoundRequest request);

    /// <summary>
    /// What the backup service offers its user interfaces over remoting.
    /// </summary>
    public interface ISharedAssemblyInterface
    {
        event NotifyCallback Notify;
        event OverwriteCallback Overwrite;
        event AboutCallback About;
        event FTPPasswordCallback FTPPassword;
        event NotFoundCallback NotFound;

        /// <summary>The backups of a task that are still there.</summary>
        List<FileData> GetFiles(long TaskID);
        void ExecuteTask(long TaskID);
        void CreateRestoreTask(RestoreOptions options);
        /// <summary>Renews the folder watchers of a task after it changed.</summary>
        void ChangeTaskWather(long TaskID);
        /// <summary>The running task's ID, or 0.</summary>
        long GetExecutingTask(out bool IsRestore);
        List<long> GetTasksInQueue();
        void RemoveTaskFromQueue(long TaskID);
        void StopTask(long TaskID);
        void StopTasks(List<long> TaskIDs);
        void SetOverwriteResponse(OverwriteResponse response);
        void SetNewFTPAuthentication(bool status, string login, string password);
        void SetNotFoundResponse(NotFoundResponce responce);
    }

    /// <summary>
    /// The object an interface hands the service for its callbacks.
    /// </summary>
    public abstract class NotifyCallbackSink : MarshalByRefObject
    {
        public void NotifyCallback(NotifyInfo info) { OnNotifyCallback(info); }
        public void OverwriteCallback(OverwriteRequest request) { OnOverwriteCallback(request); }
        public void AboutCallback() { OnAboutCallback(); }
        public void FtpPasswordCallback(string ftpAddress) { OnFTPPasswordCallback(ftpAddress); }
        public void NotFoundCallback(NotFoundRequest request) { OnNotFoundCallback(request); }

        protected abstract void OnNotifyCallback(NotifyInfo info);
        protected abstract void OnOverwriteCallback(OverwriteRequest request);
        protected abstract void OnAboutCallback();
        protected abstract void OnFTPPasswordCallback(string ftpAddress);
        protected abstract void OnNotFoundCallback(NotFoundRequest request);
    }

    public enum EBEvents
    {
        SERVICE_MESSAGE,
        USER_INTERFACE_STARTED,
        TASK_CREATION,
        TASK_CREATED,
        TASK_EDITING,
        TASK_REMOVED,
        TASK_STATUS,
        TASK_WARNING,
        TASK_ERROR,
        TASK_CONNECTION_TRY_ESTABLISH,
        TASK_CONNECTION_ESTABLISHED,
        GENERATE_FILELIST,
        ZIP_PROCESSING,
        ZIP_COMPLETE,
        TASK_COPY,
        TASK_COPY_COMPLETE,
        TASK_OVERWRITE,
        TASK_UNZIP,
        UNZIP_PROCESSING,
        UNZIP_COMPLETE,
        TASK_UNZIP_COMPLETE,
        TASK_COMPLETE,
        /// <summary>The service's name for the copy's progress.</summary>
        TASK_PROGRESS = TASK_COPY
    }

    /// <summary>
    /// The level of a notification; the service and the interface name the same levels
    /// differently.
    /// </summary>
    public enum EventType
    {
        MESSAGE_INFORMATION,
        MESSAGE_WARNING,
        MESSAGE_ERROR,
        MESSAGE_COMPLETED,
        Normal = MESSAGE_INFORMATION,
        Informative = MESSAGE_INFORMATION,
        Warning = MESSAGE_WARNING,
        Error = MESSAGE_ERROR
    }

    [Serializable]
    public class NotifyInfo
    {
        public long TaskID { get; set; }
        public bool IsRestore { get; set; }
        public EBEvents Event { get; set; }
        public EventType Type { get; set; }
        public string Message { get; set; } = "";
        /// <summary>Percent done.</summary>
        public double StateComplited { get; set; }
        public DateTime DateCreated { get; set; } = DateTime.Now;
    }

    public enum OverwriteStatus { CANCEL, OVERWRITE, RENAME }

    /// <summary>The backup file a task is about to write exists already.</summary>
    [Serializable]
    public class OverwriteRequest
    {
        public long TaskID { get; set; }
        public string FileName { get; set; } = "";
    }

    [Serializable]
    public class OverwriteResponse
    {
        public OverwriteStatus Status { get; set; }
        /// <summary>With RENAME: the name of the zip to write instead.</summary>
        public string NewZipFileName { get; set; } = "";
    }

    public enum NotFoundStatus { FOUND, IGNORE, ABORT }

    /// <summary>A backup file to restore is missing.</summary>
    [Serializable]
    public class NotFoundRequest
    {
        public string FileName { get; set; } = "";
    }

    [Serializable]
    public class NotFoundResponce
    {
        public NotFoundStatus Status { get; set; }
        /// <summary>With FOUND: where the file is now.</summary>
        public string NewFileName { get; set; } = "";
    }

    /// <summary>One backup of a task.</summary>
    [Serializable]
    public class FileData
    {
        public long ID { get; set; }
        public long TaskID { get; set; }
        public string Name { get; set; } = "";
        public DateTime Date { get; set; }
    }

    /// <summary>What to restore and where.</summary>
    [Serializable]
    public class RestoreOptions
    {
        public long TaskID { get; set; }
        /// <summary>The backups to restore.</summary>
        public List<FileData> Files { get; set; } = new List<FileData>();
        /// <summary>The backup being restored.</summary>
        public string ZipFileName { get; set; } = "";
        /// <summary>The folder to restore to; "" for the files' original places.</summary>
        public string DestinationPath { get; set; } = "";
    }
}
