/*
 * Runs a table retrieval again when it fails with a SapException judged recoverable, waiting a
 * fixed time between attempts. Retry calls the supplied function up to MaxAttempts times and
 * returns its first result. Other exception types are not caught and propagate at once. A
 * SapException is rethrown on the last attempt, on a logon failure, or when SapExceptionEvaluation
 * for the connection's RfcFunctionName says it is not recoverable.
 */
namespace fentaVel.SapConnection.Api
{
    using System;
    using System.Threading;

    using fentaVel.Common.Models.SapConnection.Interfaces;
    using fentaVel.Common.Models.SapData.Interfaces;
    using fentaVel.CommonServer.Logging;
    using fentaVel.SapConnection.Exceptions;
    using fentaVel.SapConnection.Helper;

    public sealed class SapTableRetrieverRetryController
    {
        /// <summary>
        /// With the defaults, two recoverable failures cost two sleeps of 2000 ms, about 4 s in
        /// total, and a third failure is rethrown.
        /// </summary>
        private const int DefaultMaxAttempts = 3;
        private const int DefaultBackoffTime = 2000;

        private static ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(SapTableRetrieverRetryController));

        public SapTableRetrieverRetryController(IConnectionSnapshot connection, int maxAttempts = DefaultMaxAttempts, int backoffTime = DefaultBackoffTime)
        {
            this.Connection = connection ?? throw new ArgumentException(nameof(connection));
            this.MaxAttempts = maxAttempts;
            this.BackoffTime = backoffTime;
        }

        private IConnectionSnapshot Connection { get; }

        private int MaxAttempts { get; }

        private int BackoffTime { get; }

        public ISapTableSnapshot Retry(Func<ISapTableSnapshot> func)
        {
            int attempt;
            for (attempt = 1; attempt <= this.MaxAttempts; attempt++)
            {
                try
                {
                    return func.Invoke();
                }
                catch (SapException sapException)
                {
                    Logger.Error($"{nameof(SapTableRetrieverRetryController)}#{nameof(this.Retry)}: {sapException.Message}", sapException);
                    if (attempt == this.MaxAttempts)
                    {
                        throw;
                    }

                    // Logon failures are recognized by this text in the message and are never
                    // retried.
                    if (sapException.Message.Contains("RFC_LOGON_FAILURE"))
                    {
                        throw;
                    }

                    var exceptionEvaluation = new SapExceptionEvaluation(this.Connection.RfcFunctionName);
                    if (!exceptionEvaluation.IsRecoverable(sapException))
                    {
                        Logger.Error($"{nameof(SapTableRetrieverRetryController)}#{nameof(this.Retry)}: error is not recoverable");
                        throw;
                    }

                    Logger.Error($"{nameof(SapTableRetrieverRetryController)}#{nameof(this.Retry)}: exception is recoverable ({attempt} / {this.MaxAttempts}). waiting {this.BackoffTime} ms before next try");
                    this.DoBackoffSleep();
                }
            }

            // Reached only when MaxAttempts is zero or less, since with one or more attempts the
            // last one either returns or rethrows.
            throw new InvalidOperationException("should not happen");
        }

        private void DoBackoffSleep()
        {
            try
            {
                // Blocks the calling thread, and the same delay is used after every failed
                // attempt.
                Thread.Sleep(this.BackoffTime);
            }
            catch (Exception exception)
            {
                Logger.Error($"{nameof(SapTableRetrieverRetryController)}#{nameof(this.DoBackoffSleep)}: {exception.Message}", exception);
                throw;
            }
        }
    }
}
