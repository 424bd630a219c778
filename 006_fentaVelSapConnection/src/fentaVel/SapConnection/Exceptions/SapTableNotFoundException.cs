/*
 * Marks a missing table. The message-only constructor leaves AbapException null, while the
 * inner-exception constructor fills it from an ERPException.
 */
using System;

namespace fentaVel.SapConnection.Exceptions
{
    public sealed class SapTableNotFoundException : SapException
    {
        public SapTableNotFoundException(string message) : base(message)
        {
        }

        public SapTableNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
