using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection;

namespace fentaVel.Tests.SapConnection
{
    // One wrapper process (the real apphost beside the test assembly) shared by the tests of a class.
    public sealed class SapConnectionWrapperFixture : IDisposable
    {
        public SapConnectionWrapperFixture()
        {
            Wrapper = StartWrapper();
        }

        public SapConnectionWrapperProcess Wrapper { get; }

        public static SapConnectionWrapperProcess StartWrapper()
        {
            var wrapper = new SapConnectionWrapperProcess(
                Path.Combine(AppContext.BaseDirectory, "fentaVel.SapConnection"),
                LoggingFactory.Instance.GetLogger(typeof(SapConnectionWrapperFixture)));
            wrapper.Start();
            return wrapper;
        }

        // The started wrapper process (SapConnectionWrapperProcess keeps it private).
        public static Process ProcessOf(SapConnectionWrapperProcess wrapper)
        {
            return (Process)typeof(SapConnectionWrapperProcess)
                .GetProperty("Process", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wrapper);
        }

        // Stop answers once /kill is answered; the process ends about a second later: wait for it, so none outlives the tests.
        public static bool StopAndWaitForExit(SapConnectionWrapperProcess wrapper)
        {
            var process = ProcessOf(wrapper);
            wrapper.Dispose();
            return process.WaitForExit(10000);
        }

        public void Dispose()
        {
            StopAndWaitForExit(Wrapper);
        }
    }
}
