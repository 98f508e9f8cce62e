/*
 * Starts the service process: registers the channel named ExtraBackupService, publishes one
 * ExtraBackUpService under that name, and sleeps forever, since the service's own threads are
 * background threads and would not keep the process alive.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Service
{
    static class Program
    {
        /// <summary>
        /// Serves the backup service at ipc://ExtraBackupService/ExtraBackupService until the
        /// process is stopped.
        /// </summary>
        static void Main()
        {
            Channels.RegisterChannel("ExtraBackupService", TypeFilterLevel.Full);
            RemotingServices.Marshal(new ExtraBackUpService(), "ExtraBackupService");
            Console.WriteLine("The backup service is running; stop it with Ctrl+C.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
