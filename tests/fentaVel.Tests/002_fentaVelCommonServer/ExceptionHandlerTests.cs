/*
 * Checks the guarded execution of the service base class. A foreign exception comes out wrapped in
 * an ExporterException with the given code, and it triggers the rollback. An ExporterException
 * passes through unchanged. A call that succeeds neither rolls back nor changes its result.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.CommonServer.Base;
using fentaVel.CommonServer.Logging;
using Xunit;

namespace fentaVel.Tests.CommonServer
{
    public sealed class ExceptionHandlerTests
    {
        private sealed class Service : BaseApplicationService
        {
            public Service() : base(LoggingFactory.Instance.GetLogger(typeof(ExceptionHandlerTests)))
            {
            }

            public void Run(Action action, Action rollback) => Execute(action, rollback, "Service#Run", ExceptionErrorCodes.ExporterBackupError);

            public int Get(Func<int> func) => Execute(func, "Service#Get", ExceptionErrorCodes.ExporterBackupError);
        }

        [Fact]
        public void Execute_WrapsForeignExceptions_PassesExporterExceptions_AndRollsBack()
        {
            var service = new Service();
            var rolledBack = 0;

            var cause = new InvalidOperationException("disk full");
            var wrapped = Assert.Throws<ExporterException>(() => service.Run(() => throw cause, () => rolledBack++));
            Assert.Equal(ExceptionErrorCodes.ExporterBackupError, wrapped.ErrorCode);
            Assert.False(wrapped.IsExpected);
            Assert.Same(cause, wrapped.InnerException);
            Assert.Equal(1, rolledBack);

            var own = new ExporterException(true, ExceptionErrorCodes.UserDoesNotExist);
            // The rollback throws here too, yet the caller still receives the original exception
            // object, not the rollback's.
            Assert.Same(own, Assert.Throws<ExporterException>(() => service.Run(() => throw own, () => throw new Exception("rollback failed"))));

            // rolledBack stays at 1 because the rollback runs only when the action throws.
            service.Run(() => { }, () => rolledBack++);
            Assert.Equal(1, rolledBack);
            Assert.Equal(5, service.Get(() => 5));
        }
    }
}
