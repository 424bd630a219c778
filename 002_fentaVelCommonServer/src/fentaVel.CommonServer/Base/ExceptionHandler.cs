/*
 * Logs exceptions through the given logger and passes them on as ExporterException. Every Execute
 * overload ends up in the generic Execute<TResult>. That method runs the function. On any
 * exception it first runs the optional rollback, then passes the original exception to
 * HandleException, which logs it and throws. DefaultExceptionHandler packs the same handling into
 * an Action<Exception> for callers that take an error callback.
 */
using System;
using System.Runtime.ExceptionServices;

using fentaVel.Common.Exceptions;
using fentaVel.CommonServer.Logging;

namespace fentaVel.CommonServer.Base
{
    // logs exceptions and hands them on as ExporterException
    public sealed class ExceptionHandler
    {
        public ExceptionHandler(ILoggerFacade logger)
        {
            // A null logger fails here at construction, with the parameter name as the message,
            // rather than on the first log call.
            if (logger == null) throw new ArgumentException(nameof(logger));

            Logger = logger;
        }

        private ILoggerFacade Logger { get; }

        #region Handling
        // logs the exception only
        public void HandleExceptionNonThrowing(Exception ex, string loggingPrefix)
        {
            Logger.Error(loggingPrefix + ": " + ex.Message, ex);
        }

        // logs the exception, then throws it as is when it is an ExporterException, else wrapped into one with the given code
        public void HandleException(Exception ex, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            HandleExceptionNonThrowing(ex, loggingPrefix);

            if (ex is ExporterException)
            {
                // Capture(...).Throw() rethrows with the original stack trace kept; throwing the
                // variable again would start a new trace at this line.
                ExceptionDispatchInfo.Capture(ex).Throw();
            }

            // Reached only for exceptions that are not ExporterException. The original exception
            // becomes the inner exception, so its details stay reachable.
            throw new ExporterException(false, exceptionErrorCode, null, ex);
        }

        public Action<Exception> DefaultExceptionHandler(string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            return ex => HandleException(ex, loggingPrefix, exceptionErrorCode);
        }
        #endregion

        #region Executions
        // runs the action; on an exception runs rollbackAction (if any), then handles the exception
        public void Execute(Action action, Action rollbackAction, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            // The action is wrapped as a function that returns null, so one try/catch path serves
            // both the action and the function overloads.
            Execute<object>(() =>
            {
                action();
                return null;
            }, rollbackAction, loggingPrefix, exceptionErrorCode);
        }

        public void Execute(Action action, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            Execute(action, null, loggingPrefix, exceptionErrorCode);
        }

        public TResult Execute<TResult>(Func<TResult> func, Action rollbackAction, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            try
            {
                return func();
            }
            catch (Exception ex)
            {
                if (rollbackAction != null)
                {
                    try
                    {
                        // The rollback runs before the original exception is logged. A failing
                        // rollback is logged with the suffix " (rollback)" and swallowed, so the
                        // exception passed on is always the original one.
                        rollbackAction();
                    }
                    catch (Exception rollbackException)
                    {
                        HandleExceptionNonThrowing(rollbackException, loggingPrefix + " (rollback)");
                    }
                }

                HandleException(ex, loggingPrefix, exceptionErrorCode);
                throw; // not reached: HandleException always throws
            }
        }

        public TResult Execute<TResult>(Func<TResult> func, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            return Execute(func, null, loggingPrefix, exceptionErrorCode);
        }
        #endregion
    }
}
