using System;
using System.IO;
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

        public void Dispose()
        {
            Wrapper.Dispose();
        }
    }
}
