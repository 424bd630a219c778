/*
 * Runs the SAP connection wrapper process. It reads its port and its parent's process id from the
 * arguments and registers every IPC action on an IpcServer. It then blocks in a polling loop until
 * the server stops listening or the parent process has exited.
 */
using System;
using System.Diagnostics;
using System.Threading;
using quaveBex.Ipc;
using quaveBex.Ipc.KillAction;
using quaveBex.Ipc.Ping;
using fentaVel.SapConnection.Actions.Export;
using fentaVel.SapConnection.Actions.GetSapInstallationNumber;
using fentaVel.SapConnection.Actions.IsSapConnectionReachable;
using fentaVel.SapConnection.Actions.RetrieveTable;
using fentaVel.SapConnection.Actions.TestDownload;
using fentaVel.SapConnection.Actions.TestGet;

namespace fentaVel.SapConnection
{
    /// <summary>The SAP connection wrapper: serves the IPC actions on http://localhost:{port}/ until it is killed or its parent process is gone.</summary>
    public static class Program
    {
        // args: {port} {parentPid}, as SapConnectionWrapperProcess starts it
        public static void Main(string[] args)
        {
            // A missing or non-numeric argument throws here, before any server is started.
            var port = int.Parse(args[0]);
            // This throws if no process with that id is running, so the wrapper doesn't start
            // without its parent.
            var parentProcess = Process.GetProcessById(int.Parse(args[1]));

            using (var server = new IpcServer(port))
            {
                server.Add(new IpcPingAction());
                server.Add(new IpcKillAction());
                server.Add(new IsSapConnectionReachableIpcAction());
                server.Add(new GetSapInstallationNumberIpcAction());
                server.Add(new RetrieveTableIpcAction());
                server.Add(new TestDownloadIpcAction());
                server.Add(new TestGetIpcAction());
                server.Add(new ExportIpcAction());
                // All actions are added before Start, so the server can answer each of them from
                // its first request.
                server.Start();

                // Checking every 500 ms ties the wrapper's life to its parent, and leaving the
                // loop disposes the server through the using block.
                while (server.IsListening && !parentProcess.HasExited)
                {
                    Thread.Sleep(500);
                }
            }
        }
    }
}
