/*
 * Thrown by the client when no registered action handles a message type.
 */
using System;

namespace alteRen.Actions
{
    public class WebsocketActionException: Exception
    {
        public WebsocketActionException(string message) : base(message)
        {
        }
    }
}
