/*
 * Marks a missing RFC function; the base constructor fills AbapException from the inner
 * ERPException.
 */
using System;

namespace fentaVel.SapConnection.Exceptions
{
    public sealed class SapRfcFunctionNotFoundException : SapException
    {
        public SapRfcFunctionNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
