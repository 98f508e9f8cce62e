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
    /// Static wrapper around the remote service proxy. Every call swallows exceptions and falls
    /// back to an empty or zero result, so callers cannot tell a stopped service from an empty
    /// answer.
    /// </summary>
    public static class ServiceConnection
    {
        public static event EventHandler LogMessage;
        public static event EventHandler OverwriteRequest;
        public static event EventHandler FtpPasswordRequest;
        public static event EventHandler About;
        public static event EventHandler NotFound;

        /// <summary>
        /// Stays null if the static constructor fails; each wrapper then fails inside its own try
        /// and returns its default.
        /// </summary>
        public static ISharedAssemblyInterface Service = null;

        public static NotifySink sink;

        // Open remote server resource
        static ServiceConnection()
        {

            // A failure at any step is swallowed, and the subscriptions after that step are never
            // made.
            try
            {
                // Register channel
                BinaryClientFormatterSinkProvider binary = new BinaryClientFormatterSinkProvider();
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
            }

        }

        #region "overwrite service"
        /// <summary>
        /// Empty on purpose: calling any static member runs the static constructor, which connects
        /// and subscribes.
        /// </summary>
        public static void Init()
        { }

        public static List<FileData> GetFiles(long TaskID)
        {
            try
            {

                return Service.GetFiles(TaskID);
            }
            catch (Exception ex)
            {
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
            }
        }

        public static void StopTask(long TaskID)
        {
            try
            {
                // Runs the remote call off the calling thread. An exception there is captured by
                // the worker and never reported, because there is no completion handler.
                BackgroundWorker bw_stop = new BackgroundWorker();
                bw_stop.DoWork += new DoWorkEventHandler(bw_stop_DoWork);
                bw_stop.RunWorkerAsync(TaskID);
            }
            catch (Exception ex)
            {
            }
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
                bw_stops.RunWorkerAsync(TaskIDs);
            }
            catch (Exception ex)
            {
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
                if (LogMessage != null)
                {
                    LogMessage(NI, null);
                }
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
                if (OverwriteRequest != null)
                {
                    OverwriteRequest(request, null);
                }
            }

            protected override void OnFTPPasswordCallback(string ftpAddress)
            {
                if (FtpPasswordRequest != null)
                {
                    FtpPasswordRequest(ftpAddress, null);
                }
            }

            protected override void OnAboutCallback()
            {
                if (About != null)
                {
                    About(null, null);
                }
            }

            protected override void OnNotFoundCallback(NotFoundRequest request)
            {
                if (NotFound != null)
                {
                    NotFound(request, null);
                }
            }



        }


        #endregion
    }
}
