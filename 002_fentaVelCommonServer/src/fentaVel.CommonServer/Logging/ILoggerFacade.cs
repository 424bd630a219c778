/*
 * Logging abstraction used by the server base classes. It logs message objects at five levels,
 * each with an optional exception, and exposes Info and Warn flags so callers can skip building
 * messages. It is disposable.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace fentaVel.CommonServer.Logging
{
    public interface ILoggerFacade : IDisposable
    {
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }

        #region Logging functions
        void Error(object obj);
        void Error(object obj, Exception exception);

        void Fatal(object obj);
        void Fatal(object obj, Exception exception);

        void Info(object obj);
        void Info(object obj, Exception exception);

        void Warn(object obj);
        void Warn(object obj, Exception exception);

        void Debug(object obj);
        void Debug(object obj, Exception exception);
        #endregion
    }
}
