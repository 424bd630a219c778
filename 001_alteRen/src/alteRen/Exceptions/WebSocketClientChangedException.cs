using System;

namespace alteRen.Exceptions
{
    /// <summary>
    /// Raised when the client is replaced mid-wait; callers resend the request.
    /// </summary>
    public class WebSocketClientChangedException : Exception
    {
        public WebSocketClientChangedException()
        {
        }
    }
}
