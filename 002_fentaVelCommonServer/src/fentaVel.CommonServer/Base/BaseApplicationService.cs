/*
 * Gives application services a shared logger and a set of protected wrappers that pass exception
 * handling and guarded execution on to one ExceptionHandler built from that logger. A derived
 * service hands its logger to the constructor, which rejects null and creates the handler once, so
 * every call on the instance goes through the same handler and logger. The Handle methods pass on
 * an exception that has already been caught, together with a logging prefix and, in the throwing
 * variant, an error code. The Execute overloads pass an action or function, optionally with a
 * rollback action. The generic overloads return whatever the handler returns.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using fentaVel.Common.Exceptions;
using fentaVel.CommonServer.Logging;

namespace fentaVel.CommonServer.Base
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseApplicationService
    {
        protected BaseApplicationService(ILoggerFacade logger)
        {
            // A null logger stops construction with an ArgumentException whose message is the
            // parameter name, before any handler is built around it.
            if (logger == null) throw new ArgumentException(nameof(logger));

            Logger = logger;
            ExceptionHandler = new ExceptionHandler(logger);
        }

        protected ILoggerFacade Logger { get; }

        /// <summary>
        /// Private, so derived classes reach the handler only through the wrappers below.
        /// </summary>
        private ExceptionHandler ExceptionHandler { get; }

        #region Exception handling

        #region Handling
        // do not throw the given exception, this should only be used when no already existing ExporterException instance can be found for the case
        protected void HandleExceptionNonThrowing(Exception ex, string loggingPrefix)
        {
            ExceptionHandler.HandleExceptionNonThrowing(ex, loggingPrefix);
        }

        // default method for handling exceptions
        protected void HandleException(Exception ex, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            ExceptionHandler.HandleException(ex, loggingPrefix, exceptionErrorCode);
        }

        /// <summary>
        /// Returns a delegate instead of handling anything itself, so it fits where an
        /// Action&lt;Exception&gt; callback is expected; the prefix and code are supplied when the
        /// delegate is requested.
        /// </summary>
        protected Action<Exception> DefaultExceptionHandler(string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            return ExceptionHandler.DefaultExceptionHandler(loggingPrefix, exceptionErrorCode);
        }
        #endregion

        #region Executions
        // pass rollbackAction to use a method wich is executed when an exception is handled
        protected void Execute(Action action, Action rollbackAction, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            ExceptionHandler.Execute(action, rollbackAction, loggingPrefix, exceptionErrorCode);
        }

        protected void Execute(Action action, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            ExceptionHandler.Execute(action, loggingPrefix, exceptionErrorCode);
        }

        protected TResult Execute<TResult>(Func<TResult> func, Action rollbackAction, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            return ExceptionHandler.Execute(func, rollbackAction, loggingPrefix, exceptionErrorCode);
        }

        protected TResult Execute<TResult>(Func<TResult> func, string loggingPrefix, ExceptionErrorCodes exceptionErrorCode)
        {
            return ExceptionHandler.Execute(func, loggingPrefix, exceptionErrorCode);
        }
        #endregion
        #endregion
    }
}
