/*
 * Launches and supervises a helper executable that serves IPC requests on a local HTTP port. Start
 * holds a named mutex that other processes can also see. Under it, the code checks that the file
 * exists, picks a free port, and runs the executable with that port and this process's id as
 * arguments. It then pings the process until it answers pong. After a successful start, a
 * background task polls the process every RetryDelay and calls Start again when it has exited,
 * which picks a new port and launches a new watcher. Stop cancels the watcher and sends a kill
 * request to the current Host.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using quaveBex.Ipc.Helper;
using quaveBex.Ipc.KillAction;
using quaveBex.Ipc.Ping;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Exceptions;

namespace fentaVel.SapConnection
{
    public class SapConnectionWrapperProcess : IDisposable
    {
        private const int MaxRetries = 3;
        private const int RetryDelay = 1000;
        private readonly ILoggerFacade _logger;

        private int Port { get; set; } = 0;
        private string FolderPath { get; }
        /// <summary>
        /// Derived from Port, so it changes whenever a restart picks a new port; read before Start,
        /// it points at port 0.
        /// </summary>
        public string Host => $"http://localhost:{Port}/";
        private Process Process { get; set; }
        private bool Stopped { get; set; }
        private static Mutex ProcessMutex { get; } = new Mutex(false, "miteZo");
        private CancellationTokenSource ProcessRespawnerToken { get; } = new CancellationTokenSource();

        public SapConnectionWrapperProcess(string path, ILoggerFacade logger)
        {
            FolderPath = path;
            _logger = logger;
        }

        ~SapConnectionWrapperProcess()
        {
            Dispose();
        }

        public void Dispose()
        {
            Stop();
            ProcessRespawnerToken.Dispose();
        }

        public void Start()
        {
            _logger.Info("Awaiting lock for process start");
            ProcessMutex.WaitOne();
            try
            {
                _logger.Info("Attempting process start");
                StartInternal();
            }
            finally
            {
                ProcessMutex.ReleaseMutex();
            }
        }

        private void StartInternal()
        {
            // Uses File.Exists, so FolderPath must name the executable file itself, not a folder.
            if (!File.Exists(FolderPath))
            {
                throw new InvalidOperationException($"Unable to locate {FolderPath}");
            }

            Port = PortFinder.GetNextFreePort();
            _logger.Info($"Determined port {Port} as next free port");

            var startInfo = new ProcessStartInfo
            {
                FileName = FolderPath,
                CreateNoWindow = true,
                UseShellExecute = false,
                Arguments = $"{Port} {Process.GetCurrentProcess().Id}",
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            Process = new Process {StartInfo = startInfo, EnableRaisingEvents = true};

            var errors = new StringBuilder();
            Process.ErrorDataReceived += (s, d) => errors.Append(d.Data);

            Process.Start();

            // Catches only a process that has already exited right after Start; a later exit is
            // left to the ping loop and the respawner.
            if (Process.HasExited)
            {
                throw new InvalidOperationException(errors.ToString());
            }

            // Allows up to MaxRetries pings. A ping that throws counts as an attempt and then
            // sleeps 2 * attempt * RetryDelay, that is 2, 4, then 6 seconds. A reply other than
            // pong counts as an attempt without sleeping. After three failed attempts, i is 3 and
            // the check below throws.
            int i = 0;
            while (i < MaxRetries)
            {
                try
                {
                    var action = new IpcPingAction();
                    var request = new IpcPingRequest();
                    var response = action.SendAsync(Host, request, new CancellationToken()).Result;

                    if (response.Pong.Equals("pong", StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }

                    i++;
                }
                catch(Exception)
                {
                    _logger.Warn($"Wrapper process pid {Process.Id} is not online, trying to wait");
                    i++;
                    Thread.Sleep(2 * i * RetryDelay);
                }
            }

            if (i >= MaxRetries)
            {
                throw new InvalidOperationException("Unable to start wrapper, retry failed");
            }

            _logger.Info($"Process start was successful with pid {Process.Id}");

            StartProcessRespawner();
        }

        /// <summary>
        /// The watcher ends after one restart, and the restarted StartInternal launches its
        /// successor. Its loop checks the cancellation token about once per RetryDelay, so Stop
        /// ends it within roughly that time.
        /// </summary>
        private void StartProcessRespawner()
        {
            Task.Run(async () =>
            {
                while (!ProcessRespawnerToken.IsCancellationRequested)
                {
                    if (!Process.HasExited)
                    {
                        await Task.Delay(RetryDelay);
                        continue;
                    }

                    _logger.Info($"Wrapper process with pid {Process.Id} died, restarting it");

                    // Start acquires the named mutex again, so a restart waits for any other start
                    // in progress.
                    Start();
                    break;
                }
            }, ProcessRespawnerToken.Token);
        }

        /// <summary>
        /// Runs at most once per object through the Stopped flag. It cancels the watcher before the
        /// kill request so the killed process is not restarted, then blocks until the kill request
        /// completes.
        /// </summary>
        public void Stop()
        {
            if (Stopped)
            {
                return;
            }

            Stopped = true;

            ProcessRespawnerToken.Cancel();

            new IpcKillAction().SendAsync(Host, new IpcKillRequest(), new CancellationToken()).Wait();
        }
    }
}
