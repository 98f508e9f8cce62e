using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using NORREMEX.ExtraBackup.Common;
using System.ComponentModel;
using System.Windows.Forms;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>
    /// Static wrapper around the remote service proxy. Every call catches its exception, reports
    /// it in the log (LogMessage) and falls back to an empty or zero result. GetCurrentTask alone
    /// answers 0 unreported: the log's handler asks it again for each message.
    /// </summary>
    public static class ServiceConnection
    {
        public static event EventHandler LogMessage;
        public static event EventHandler OverwriteRequest;
        public static event EventHandler FtpPasswordRequest;
        public static event EventHandler About;
        public static event EventHandler NotFound;

        /// <summary>
        /// Stays null if the static constructor fails; each wrapper then fails inside its own try,
        /// reports it and returns its default.
        /// </summary>
        public static ISharedAssemblyInterface Service = null;

        public static NotifySink sink;

        /// <summary>Why the static constructor failed; Init reports it once the log listens.</summary>
        static Exception connectError;

        // Open remote server resource
        static ServiceConnection()
        {

            // A failure at any step is kept for Init to report, and the subscriptions after that
            // step are never made.
            try
            {
                // Register channel
                // Registered before the proxy is created and before any callback can reach this
                // process.
                Channels.RegisterChannel("Client");

                // initialize client
                Service = (ISharedAssemblyInterface)
                    Activator.GetObject(
                         typeof(ISharedAssemblyInterface),
                         "ipc://ExtraBackupService/ExtraBackupService"
                                        );

                // The static field keeps the sink reachable for as long as the service holds
                // delegates to it.
                sink = new NotifySink();
                GC.KeepAlive(sink);
                // The well-known singleton is created by remoting on demand, separately from the
                // sink instance subscribed below.
                RemotingConfiguration.RegisterWellKnownServiceType(
                    typeof(NotifySink),
                    "ServerEvents", WellKnownObjectMode.Singleton);

                // The service calls back into this process through these delegates.
                Service.Notify += new NotifyCallback(sink.NotifyCallback);
                Service.Overwrite += new OverwriteCallback(sink.OverwriteCallback);
                Service.About += new AboutCallback(sink.AboutCallback);
                Service.FTPPassword += new FTPPasswordCallback(sink.FtpPasswordCallback);
                Service.NotFound += new NotFoundCallback(sink.NotFoundCallback);
            }
            catch (Exception ex)
            {
                connectError = ex;
            }

        }

        /// <summary>Reports a failed call to the service in the log.</summary>
        static void Report(Exception ex)
        {
            LogMessage?.Invoke(new NotifyInfo { Event = EBEvents.SERVICE_MESSAGE, Type = EventType.MESSAGE_ERROR, Message = string.Format(Common.Translator.Constant.Error_Service, ex.Message) }, null);
        }

        #region "overwrite service"
        /// <summary>
        /// Calling any static member runs the static constructor, which connects and subscribes;
        /// Init reports its failure to the handlers subscribed by then.
        /// </summary>
        public static void Init()
        {
            if (connectError != null)
                Report(connectError);
        }

        public static List<FileData> GetFiles(long TaskID)
        {
            try
            {

                return Service.GetFiles(TaskID);
            }
            catch (Exception ex)
            {
                Report(ex);
                return new List<FileData>();
            }
        }

        public static void RunTask(long TaskID)
        {
            try
            {
                Service.ExecuteTask(TaskID);
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        public static void Restore(RestoreOptions options)
        {
            try
            {
                
               Service.CreateRestoreTask(options);
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        public static void ChangeTaskWather(long TaskID)
        {
            try
            {
                Service.ChangeTaskWather(TaskID);
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        /// <summary>
        /// On failure the result is 0 and IsRestore stays false.
        /// </summary>
        public static long GetCurrentTask(out bool IsRestore)
        {
            IsRestore = false;
            try
            {
                return Service.GetExecutingTask(out IsRestore);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        public static List<long> GetTasksInQueue()
        {
            try
            {
                return Service.GetTasksInQueue();
            }
            catch (Exception ex)
            {
                Report(ex);
                return new List<long>();
            }
        }
        public static void RemoveTaskFromQueue(long TaskID)
        {
            try
            {
                Service.RemoveTaskFromQueue(TaskID);
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        public static void StopTask(long TaskID)
        {
            try
            {
                // Runs the remote call off the calling thread; an exception there is reported when
                // the worker completes.
                BackgroundWorker bw_stop = new BackgroundWorker();
                bw_stop.DoWork += new DoWorkEventHandler(bw_stop_DoWork);
                bw_stop.RunWorkerCompleted += bw_RunWorkerCompleted;
                bw_stop.RunWorkerAsync(TaskID);
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }


        static void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                Report(e.Error);
        }

        static void bw_stop_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is a boxed long, so it must be unboxed as long.
            long TaskID = (long)e.Argument;
            Service.StopTask(TaskID);
        }

        public static void StopTasks(List<long> TaskIDs)
        {
            try
            {
                BackgroundWorker bw_stops = new BackgroundWorker();
                bw_stops.DoWork += new DoWorkEventHandler(bw_stops_DoWork);
                bw_stops.RunWorkerCompleted += bw_RunWorkerCompleted;
                bw_stops.RunWorkerAsync(TaskIDs);
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        static void bw_stops_DoWork(object sender, DoWorkEventArgs e)
        {
            // The caller's own list object is handed over, not a copy.
            List<long> TaskIDs = (List<long>)e.Argument;
            Service.StopTasks(TaskIDs);
        }

        public static void SetOverwriteResponse(OverwriteResponse response)
        {
            try
            {
                Service.SetOverwriteResponse(response);
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        public static void SetNewFTPAuthentication(bool status, string login, string password)
        {
            try
            {
                Service.SetNewFTPAuthentication(status, login, password);
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        public static void SendNotFoundResponce(NotFoundResponce responce)
        {
            try
            {
                Service.SetNotFoundResponse(responce);

            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }

        #endregion

     

        #region "Notify"
        /// <summary>
        /// Raises the static events with the payload as sender and null EventArgs, so handlers must
        /// cast sender. Remoting invokes it, not the UI thread.
        /// </summary>
        public class NotifySink : NotifyCallbackSink
        {
            // This method will be called when the event is fired on the server

            protected override void OnNotifyCallback(NotifyInfo NI)
            {
                LogMessage?.Invoke(NI, null);
            }

            /// <summary>
            /// A null lease gives the object an unlimited lifetime, so the service's callbacks are
            /// not cut off when a lease expires.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            protected override void OnOverwriteCallback(OverwriteRequest request)
            {
                OverwriteRequest?.Invoke(request, null);
            }

            protected override void OnFTPPasswordCallback(string ftpAddress)
            {
                FtpPasswordRequest?.Invoke(ftpAddress, null);
            }

            protected override void OnAboutCallback()
            {
                About?.Invoke(null, null);
            }

            protected override void OnNotFoundCallback(NotFoundRequest request)
            {
                NotFound?.Invoke(request, null);
            }



        }


        #endregion
    }
}
