/*
 * Thrown when a spawned client isn't online within ten seconds.
 */
using System;

namespace alteRen.Exceptions
{
    public class WebSocketCantSpawnClientException : Exception
    {
        public WebSocketCantSpawnClientException(string msg) : base(msg)
        {
        }
    }
}
