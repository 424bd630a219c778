using System;

namespace quaveBex.Ipc
{
    /// <summary>
    /// Provides a exception.
    /// <remarks>We do not want the original stack trace!</remarks>
    /// </summary>
    public class WrappedException : Exception
    {
        public override string StackTrace => SapException.StackTrace;

        private Exception SapException { get; }
        public WrappedException(Exception ex) : base(ex.Message)
        {
            SapException = ex;
        }
    }

    public class WrapperConvertException : Exception
    {
        public WrapperConvertException(string message) : base(message)
        {
        }
    }
}
