/*
 * Integration tests start the backup service as a separate mono process and drive it over a
 * remoting IPC channel. A Sink object in this process receives the service's notifications and
 * prompt callbacks. ServiceFixture is created once for the Service collection, so every test
 * shares one process, one channel and one Sink; each test clears the Sink, builds a fresh
 * temporary source tree and saves its own tasks. Sink.WaitComplete is the common path: it starts a
 * job, then polls the collected notifications until a new TASK_COMPLETE for that task appears.
 * Each test's Dispose deletes its tasks and folder, and the fixture kills the service at the end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using NORREMEX.ExtraBackup.Common;
using Xunit;

namespace Tests
{
    /// <summary>The backup service process, started for these tests, and this process's channel to it.</summary>
    public class ServiceFixture : IDisposable
    {
        public readonly Process Process;
        public readonly ISharedAssemblyInterface Service;
        public readonly Sink Sink = new Sink();

        public ServiceFixture()
        {
            // Output is redirected and read line by line to the console. Reading it keeps the
            // child from blocking on a full pipe.
            Process = Process.Start(new ProcessStartInfo("mono", "ExtraBackupService.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true
            });
            Process.OutputDataReceived += (s, e) => Console.WriteLine(e.Data);
            Process.BeginOutputReadLine();
            // This process's side of the channel is registered under the name TestClient, which
            // the permission test looks for in the temp folder.
            Channels.RegisterChannel("TestClient");
            // GetObject only builds a proxy and does not contact the service, so the loop below is
            // what waits for the service to come up.
            Service = (ISharedAssemblyInterface)Activator.GetObject(typeof(ISharedAssemblyInterface), "ipc://ExtraBackupService/ExtraBackupService");
            // Up to 100 failed calls are swallowed with 200 ms sleeps, about 20 seconds in all. On
            // the 101st failure the filter is false and the exception leaves the constructor.
            for (int i = 0; ; i++)
            {
                try { Service.GetTasksInQueue(); break; }
                catch (Exception) when (i < 100) { Thread.Sleep(200); }
            }
            // Service is set before the events are subscribed because the Sink's handlers answer
            // prompts through it.
            Sink.Service = Service;
            Service.Notify += Sink.NotifyCallback;
            Service.Overwrite += Sink.OverwriteCallback;
            Service.FTPPassword += Sink.FtpPasswordCallback;
            Service.NotFound += Sink.NotFoundCallback;
        }

        public void Dispose()
        {
            Process.Kill();
        }
    }

    /// <summary>
    /// Classes marked Collection("Service") share one ServiceFixture, and xUnit runs a collection's
    /// tests one after another. The shared Sink state depends on that.
    /// </summary>
    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }

    /// <summary>Keeps the notifications and answers the prompts it is given answers for.</summary>
    public class Sink : NotifyCallbackSink
    {
        public ISharedAssemblyInterface Service;
        public readonly List<NotifyInfo> Notes = new List<NotifyInfo>();
        public readonly List<string> Prompts = new List<string>();
        public OverwriteResponse OverwriteAnswer;
        public NotFoundResponce NotFoundAnswer;
        public string[] Login;

        /// <summary>
        /// A null lease keeps the remoted Sink alive for the whole run, so the service's callbacks
        /// do not fail once a default lease would have expired.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        /// <summary>
        /// Notes is locked because callbacks arrive on remoting threads while the test thread reads
        /// the list through Of.
        /// </summary>
        protected override void OnNotifyCallback(NotifyInfo info) { lock (Notes) Notes.Add(info); }
        public bool AnswerLogin;

        /// <summary>
        /// Each prompt is recorded first. When no answer has been set, the handler returns without
        /// replying.
        /// </summary>
        protected override void OnOverwriteCallback(OverwriteRequest request) { Prompts.Add("overwrite " + request.FileName); if (OverwriteAnswer != null) Service.SetOverwriteResponse(OverwriteAnswer); }
        protected override void OnNotFoundCallback(NotFoundRequest request) { Prompts.Add("notfound " + request.FileName); if (NotFoundAnswer != null) Service.SetNotFoundResponse(NotFoundAnswer); }
        /// <summary>
        /// With AnswerLogin set and Login null, the reply is a refusal with a null user and
        /// password. The refused-login restore in the FTP test relies on this.
        /// </summary>
        protected override void OnFTPPasswordCallback(string ftpAddress) { Prompts.Add("ftp " + ftpAddress); if (AnswerLogin) Service.SetNewFTPAuthentication(Login != null, Login?[0], Login?[1]); }
        protected override void OnAboutCallback() { }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can enumerate it while callbacks keep
        /// adding notes.
        /// </summary>
        public List<NotifyInfo> Of(long taskID) { lock (Notes) return Notes.Where(n => n.TaskID == taskID).ToList(); }

        /// <summary>Starts a job of the task and waits for its TASK_COMPLETE; returns the task's notifications.</summary>
        public List<NotifyInfo> WaitComplete(long taskID, Action start, int seconds = 60)
        {
            // Completions already seen for this task are counted before start, so an earlier run's
            // TASK_COMPLETE is not mistaken for this one.
            int seen = Of(taskID).Count(n => n.Event == EBEvents.TASK_COMPLETE);
            start();
            // Polls every 100 ms, seconds * 10 times; the default of 60 gives 600 polls before the
            // TimeoutException.
            for (int i = 0; i < seconds * 10; i++)
            {
                List<NotifyInfo> notes = Of(taskID);
                if (notes.Count(n => n.Event == EBEvents.TASK_COMPLETE) > seen)
                    return notes;
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
            throw new TimeoutException("task " + taskID + " did not complete");
        }

        /// <summary>
        /// Resets every recorded note, prompt and answer, because the one Sink outlives each test.
        /// </summary>
        public void Clear() { lock (Notes) Notes.Clear(); Prompts.Clear(); OverwriteAnswer = null; NotFoundAnswer = null; Login = null; AnswerLogin = false; }
    }

    [Collection("Service")]
    public class ServiceTests : IDisposable
    {
        private readonly ServiceFixture fixture;
        /// <summary>
        /// A fresh GUID for each test instance keeps the folders of different tests apart.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "svc-tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<Task> tasks = new List<Task>();

        public ServiceTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
            fixture.Sink.Clear();
            MakeSources(root);
        }

        public void Dispose()
        {
            // Removes from the service every task NewTask saved, before the folder those tasks
            // point at is deleted.
            foreach (Task t in tasks) t.Delete(t.ID);
            Directory.Delete(root, true);
        }

        private ISharedAssemblyInterface Service { get { return fixture.Service; } }

        /// <summary>
        /// The defaults back up src into dest with a zip password and a filter that leaves out
        /// *.tmp, so only two of the three source files are archived. The set callback runs before
        /// Save, so it can override any default.
        /// </summary>
        private Task NewTask(Action<Task> set)
        {
            Task task = new Task
            {
                Name = "t" + tasks.Count, TaskSourceList = Path.Combine(root, "src"), TaskCompressPassword = "pw",
                Task_destinationLocalPath = Path.Combine(root, "dest") + "/",
                Task_destinationFTPAdvProxiPause = 0, Task_destinationFTPAdvProxiNumberConnect = 2, Task_destinationFTPAdvProxiTimeout = 5,
                Filters = new List<Filter> { new Filter { Filter_Name = "temp", filter_mask = "*.tmp", filter_include = false } }
            };
            set(task);
            task.Save();
            tasks.Add(task);
            return task;
        }

        private List<NotifyInfo> Run(Task task)
        {
            return fixture.Sink.WaitComplete(task.ID, () => Service.ExecuteTask(task.ID));
        }

        private List<NotifyInfo> Restore(Task task, string destination, IEnumerable<FileData> files = null)
        {
            // When files is null, every backup the service lists for the task is restored.
            return fixture.Sink.WaitComplete(task.ID, () => Service.CreateRestoreTask(new RestoreOptions { TaskID = task.ID, DestinationPath = destination, Files = (files ?? Service.GetFiles(task.ID)).ToList() }));
        }

        private string Restored(string folder, string name)
        {
            // Restored files sit under the destination plus the source's full path. The leading
            // slash is stripped because Path.Combine would otherwise drop the folder before a
            // rooted part. Example: a root of /tmp/svc-tests-x gives
            // destination/tmp/svc-tests-x/src/a.txt.
            string src = Path.Combine(root, "src").TrimStart('/');
            return File.ReadAllText(Path.Combine(folder, src, name));
        }

        [Fact]
        public void BacksUpToAFolderAndRestores()
        {
            Task task = NewTask(t => { });
            List<NotifyInfo> notes = Run(task);

            Assert.Equal(EBEvents.TASK_COMPLETE, notes.Last().Event);
            Assert.DoesNotContain(notes, n => n.Event == EBEvents.TASK_ERROR);
            Assert.Contains(notes, n => n.Event == EBEvents.ZIP_PROCESSING && n.StateComplited == 100);
            FileData backup = Service.GetFiles(task.ID).Single();
            // The archive is named after the task, then an underscore, today's date as yyyy-MM-dd
            // and .zip, and it is placed in dest.
            Assert.Equal(Path.Combine(root, "dest", task.Name + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".zip"), backup.Name);
            using (ZipFile zip = new ZipFile(backup.Name))
            {
                // The two entries are a.txt and sub/b.txt, with skip.tmp filtered out. Reading an
                // entry without the password throws.
                Assert.Equal(2, zip.Count);
                Assert.Throws<ZipException>(() => zip.GetInputStream(0).ReadByte());
            }

            notes = Restore(task, Path.Combine(root, "restored"));
            Assert.Contains(notes, n => n.Event == EBEvents.TASK_UNZIP_COMPLETE);
            Assert.Equal("alpha", Restored(Path.Combine(root, "restored"), "a.txt"));
            Assert.Equal("beta", Restored(Path.Combine(root, "restored"), "sub/b.txt"));

            File.WriteAllText(Path.Combine(root, "src", "a.txt"), "changed");
            // An empty destination restores over the original location, replacing the changed
            // a.txt.
            Restore(task, "");
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(root, "src", "a.txt")));
        }

        [Fact]
        public void AnExistingBackupFileAsksBeforeItIsOverwritten()
        {
            Task task = NewTask(t => { });
            Run(task);
            string first = Service.GetFiles(task.ID).Single().Name;

            // OVERWRITE replaces the existing archive in place, so the list still holds only the
            // first name.
            fixture.Sink.OverwriteAnswer = new OverwriteResponse { Status = OverwriteStatus.OVERWRITE };
            List<NotifyInfo> notes = Run(task);
            Assert.Equal(new[] { "overwrite " + first }, fixture.Sink.Prompts);
            Assert.Contains(notes, n => n.Event == EBEvents.TASK_OVERWRITE);
            Assert.Equal(new[] { first }, Service.GetFiles(task.ID).Select(f => f.Name));

            // RENAME writes a second archive under the given name in dest. CANCEL then adds
            // nothing, which leaves the count at two.
            fixture.Sink.OverwriteAnswer = new OverwriteResponse { Status = OverwriteStatus.RENAME, NewZipFileName = "renamed.zip" };
            Run(task);
            Assert.Equal(new[] { first, Path.Combine(root, "dest", "renamed.zip") }, Service.GetFiles(task.ID).Select(f => f.Name));

            fixture.Sink.OverwriteAnswer = new OverwriteResponse { Status = OverwriteStatus.CANCEL };
            Run(task);
            Assert.Equal(2, Service.GetFiles(task.ID).Count);
        }

        [Fact]
        public void AMissingBackupAsksWhereItIs()
        {
            Task task = NewTask(t => { });
            Run(task);
            FileData backup = Service.GetFiles(task.ID).Single();
            string moved = Path.Combine(root, "moved.zip");
            File.Move(backup.Name, moved);

            // FOUND points the restore at the moved archive. The later ABORT must stop before the
            // destination folder is created.
            fixture.Sink.NotFoundAnswer = new NotFoundResponce { Status = NotFoundStatus.FOUND, NewFileName = moved };
            Restore(task, Path.Combine(root, "restored"));
            Assert.Equal(new[] { "notfound " + backup.Name }, fixture.Sink.Prompts);
            Assert.Equal("alpha", Restored(Path.Combine(root, "restored"), "a.txt"));

            fixture.Sink.NotFoundAnswer = new NotFoundResponce { Status = NotFoundStatus.ABORT };
            Restore(task, Path.Combine(root, "again"));
            Assert.False(Directory.Exists(Path.Combine(root, "again")));
        }

        [Fact]
        public void TheBackupCheckMarksAGoneBackupDeleted()
        {
            Task task = NewTask(t => t.CheckBackup = true);
            Run(task);
            string gone = Service.GetFiles(task.ID).Single().Name;
            // With CheckBackup on, the next run must warn with the missing file's name. Afterwards
            // the list still has that one entry, and a file of that name exists again.
            File.Delete(gone);

            List<NotifyInfo> notes = Run(task);
            Assert.Contains(notes, n => n.Event == EBEvents.TASK_WARNING && n.Message.Contains(gone));
            Assert.Equal(new[] { gone }, Service.GetFiles(task.ID).Select(f => f.Name));
            Assert.True(File.Exists(gone));
        }

        [Fact]
        public void QueuedTasksCanBeRemovedAndTheRunningOneStopped()
        {
            // A free port with no listener gives the slow task an FTP target it cannot connect to.
            int deadPort = FreePort();
            Task slow = NewTask(t => { t.Task_destination = Task.DestinationVariant.FTPPath; t.Task_destinationFTPAddr = "127.0.0.1"; t.Task_destinationFTPPort = deadPort; t.Task_destinationFTPAdvProxiPause = 30; });
            Task waiting = NewTask(t => { });

            Service.ExecuteTask(slow.ID);
            // waiting is queued twice, yet the queue is expected to hold its ID only once.
            Service.ExecuteTask(waiting.ID);
            Service.ExecuteTask(waiting.ID);
            // Waits up to 100 × 100 ms for the slow task's first warning, as a sign that it is the
            // task being executed.
            for (int i = 0; i < 100 && !fixture.Sink.Of(slow.ID).Any(n => n.Event == EBEvents.TASK_WARNING); i++) Thread.Sleep(100);
            bool isRestore;
            Assert.Equal(slow.ID, Service.GetExecutingTask(out isRestore));
            Assert.False(isRestore);
            Assert.Equal(new[] { waiting.ID }, Service.GetTasksInQueue());

            Service.RemoveTaskFromQueue(waiting.ID);
            Assert.Empty(Service.GetTasksInQueue());
            // StopTask is the start action, so the wait ends on the stopped task's TASK_COMPLETE.
            // Afterwards, 0 means nothing is executing, and the removed task made no backup.
            fixture.Sink.WaitComplete(slow.ID, () => Service.StopTask(slow.ID), 10);
            Assert.Equal(0, Service.GetExecutingTask(out isRestore));
            Assert.Empty(Service.GetFiles(waiting.ID));
        }

        [Fact]
        public void AChangeInAWatchedFolderLeadsToABackup()
        {
            Task task = NewTask(t => { t.CheckFileSystemWatcher = true; t.TimeWorkFileSystemWatcher = 1; });
            Service.ChangeTaskWather(task.ID);
            // Writing new.txt into src is the action WaitComplete starts, and the completed run
            // must leave exactly one backup.
            fixture.Sink.WaitComplete(task.ID, () => File.WriteAllText(Path.Combine(root, "src", "new.txt"), "new"), 30);
            Assert.Single(Service.GetFiles(task.ID));
        }

        [Fact]
        public void ARemovableTaskWithoutItsDriveFails()
        {
            // The label is chosen not to match any drive, so the run must end with the
            // Removable_Disk_Not_Found message and no backup.
            Task task = NewTask(t => { t.Task_destination = Task.DestinationVariant.Removable; t.DR_VolumeLabel = "NO-SUCH-LABEL"; });
            List<NotifyInfo> notes = Run(task);
            Assert.Contains(notes, n => n.Event == EBEvents.TASK_ERROR && n.Message == NORREMEX.ExtraBackup.Common.Translator.Constant.Removable_Disk_Not_Found);
            Assert.Empty(Service.GetFiles(task.ID));
        }

        [Fact]
        public void OnlyThisUserMayWriteToTheChannels()
        {
            // stat -c %a prints the octal permission bits of the file named after each channel in
            // the temp folder. A value of 600 means read and write for the owner only.
            foreach (string name in new[] { "ExtraBackupService", "TestClient" })
                using (Process stat = Process.Start(new ProcessStartInfo("stat", "-c %a " + Path.Combine(Path.GetTempPath(), name)) { UseShellExecute = false, RedirectStandardOutput = true }))
                    Assert.Equal("600", stat.StandardOutput.ReadToEnd().Trim());
        }

        /// <summary>The sources of the tests' tasks: two files to back up and one the filters leave out.</summary>
        internal static void MakeSources(string root)
        {
            Directory.CreateDirectory(Path.Combine(root, "src", "sub"));
            File.WriteAllText(Path.Combine(root, "src", "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(root, "src", "sub", "b.txt"), "beta");
            File.WriteAllText(Path.Combine(root, "src", "skip.tmp"), "temp");
        }

        internal static int FreePort()
        {
            // Port 0 makes the OS pick an unused port. The listener is stopped right away, which
            // leaves a port that is free and has no listener.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A local FTP server (Debian's pyftpdlib) with one user and an empty folder.</summary>
        internal static Process StartFtp(string root, out int port)
        {
            port = FreePort();
            Directory.CreateDirectory(Path.Combine(root, "ftp"));
            // -w gives the user write access so uploads succeed, and -d serves the new empty ftp
            // folder.
            Process ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -u user -P secret -d {1} -w", port, Path.Combine(root, "ftp")))
            {
                UseShellExecute = false, RedirectStandardError = true
            });
            ftp.BeginErrorReadLine();
            // Polls up to 50 times, 100 ms apart, until a TCP connect succeeds. The process is
            // returned either way.
            for (int i = 0; i < 50; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return ftp; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            return ftp;
        }

        [Fact]
        public void BacksUpToFtpAndRestoresAskingForARefusedLogin()
        {
            int port;
            using (Process ftp = StartFtp(root, out port))
            {
                try
                {
                    Task task = NewTask(t =>
                    {
                        t.Task_destination = Task.DestinationVariant.FTP; t.Task_destinationFTPAddr = "127.0.0.1"; t.Task_destinationFTPPort = port;
                        t.Task_destinationFTPLogin = "user"; t.Task_destinationFTPPass = "secret"; t.Task_destinationFTPPath = "backups"; t.CheckBackup = true;
                    });
                    List<NotifyInfo> notes = Run(task);
                    Assert.DoesNotContain(notes, n => n.Event == EBEvents.TASK_ERROR);
                    Assert.Contains(notes, n => n.Event == EBEvents.TASK_COPY_COMPLETE);
                    FileData backup = Service.GetFiles(task.ID).Single();
                    // On FTP the listed name is just the file name, which is found under
                    // ftp/backups as set by Task_destinationFTPPath.
                    Assert.True(File.Exists(Path.Combine(root, "ftp", "backups", backup.Name)));

                    // The saved password is made wrong so the restore must ask for a login. The
                    // Sink answers with the right credentials, and exactly one prompt, naming the
                    // address, is expected.
                    task.Task_destinationFTPPass = "wrong";
                    task.Save();
                    fixture.Sink.AnswerLogin = true;
                    fixture.Sink.Login = new[] { "user", "secret" };
                    notes = Restore(task, Path.Combine(root, "restored"));
                    Assert.Equal(new[] { "ftp 127.0.0.1" }, fixture.Sink.Prompts);
                    Assert.Equal("beta", Restored(Path.Combine(root, "restored"), "sub/b.txt"));

                    // After Clear, AnswerLogin with no Login sends a refusal. The restore stops
                    // after that one prompt without creating its folder.
                    fixture.Sink.Clear();
                    fixture.Sink.AnswerLogin = true;
                    notes = Restore(task, Path.Combine(root, "again"));
                    Assert.Single(fixture.Sink.Prompts);
                    Assert.False(Directory.Exists(Path.Combine(root, "again")));

                    // With the right password back and the uploaded archive deleted, CheckBackup
                    // must warn with the archive's name on the next run.
                    task.Task_destinationFTPPass = "secret";
                    task.Save();
                    File.Delete(Path.Combine(root, "ftp", "backups", backup.Name));
                    notes = Run(task);
                    Assert.Contains(notes, n => n.Event == EBEvents.TASK_WARNING && n.Message.Contains(backup.Name));
                }
                finally
                {
                    // Killed in finally so the FTP server does not outlive a failed assertion.
                    ftp.Kill();
                }
            }
        }

        [Fact]
        public void AnFtpServerThatDoesNotAnswerGivesRetriesThenTheConnectionError()
        {
            Task task = NewTask(t => { t.Task_destination = Task.DestinationVariant.FTP; t.Task_destinationFTPAddr = "127.0.0.1"; t.Task_destinationFTPPort = FreePort(); });
            List<NotifyInfo> notes = Run(task);
            // Nothing listens on the port. Two warnings are expected, the same number NewTask sets
            // in Task_destinationFTPAdvProxiNumberConnect, followed by one TASK_ERROR with the
            // connection-error text.
            Assert.Equal(2, notes.Count(n => n.Event == EBEvents.TASK_WARNING));
            Assert.Equal(NORREMEX.ExtraBackup.Common.Translator.Constant.Error_Connection, notes.Single(n => n.Event == EBEvents.TASK_ERROR).Message);
            Assert.Empty(Service.GetFiles(task.ID));
        }
    }
}
