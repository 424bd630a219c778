/*
 * Raised when a send fails, the client process exits or a response times out; callers may respawn
 * and retry.
 */
using System;

namespace alteRen.Exceptions
{
    public class WebSocketClientOrServerDeadException : Exception
    {
        public WebSocketClientOrServerDeadException(string message) : base(message)
        {
        }

        public WebSocketClientOrServerDeadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
