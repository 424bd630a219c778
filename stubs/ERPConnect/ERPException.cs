// Stand-in for ERPConnect.ERPException (ERPConnect, a commercial SAP RFC client, is not served).
// The message starts with the RFC error key (RFC_LOGON_FAILURE, FU_NOT_FOUND, ...); an ABAP exception
// raised by a function module is also in ABAPException.
using System;

namespace ERPConnect
{
    /// <summary>
    /// An error reported by the SAP system or the RFC layer.
    /// </summary>
    public class ERPException : Exception
    {
        public ERPException(string message) : base(message)
        {
        }

        public ERPException(string message, string abapException) : base(message)
        {
            ABAPException = abapException;
        }

        /// <summary>
        /// The ABAP exception a function module raised, or null.
        /// </summary>
        public string ABAPException { get; }
    }
}
