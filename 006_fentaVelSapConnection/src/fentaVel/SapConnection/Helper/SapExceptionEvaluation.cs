/*
 * Decides whether a SAP error is a transient connection or timeout failure worth retrying. It
 * searches the message and ABAP exception text for known network, gateway and RFC error fragments.
 * The RFC function name given at construction adds one pattern specific to that function.
 */
using fentaVel.SapConnection.Exceptions;
using System;

namespace fentaVel.SapConnection.Helper
{
    public sealed class SapExceptionEvaluation
    {
        /// <summary>
        /// A blank name is rejected, so the function-specific pattern always contains a real name.
        /// </summary>
        public SapExceptionEvaluation(string rfcFunctionName)
        {
            if (string.IsNullOrWhiteSpace(rfcFunctionName))
            {
                throw new ArgumentException(nameof(rfcFunctionName));
            }
            RfcFunctionName = rfcFunctionName;
        }

        #region RfcFunctionName

        private string RfcFunctionName { get; }

        #endregion

        #region IsRecoverable

        public bool IsRecoverable(SapException sapException)
        {
            if (sapException == null)
            {
                throw new ArgumentException(nameof(sapException));
            }

            // Message is the form already shortened by SapException, so text before the first '('
            // may be gone; AbapException adds the ABAP name or the fallback text.
            return IsRecoverableByMessage(sapException.Message, sapException.AbapException);
        }

        #endregion

        #region IsRecoverableByMessage

        /// <returns>true if connection broke while download or there was a timeout</returns>
        public bool IsRecoverableByMessage(string exceptionMessage, string abapExceptionMessage)
        {
            // Joining the two texts with a space lets one search cover both. A null part becomes
            // empty in the concatenation, so null inputs are allowed.
            string erpExceptionMessage = exceptionMessage + " " + abapExceptionMessage;
            // All checks are case-sensitive except "Timeout", which matches in any case, so
            // "TIMEOUT reading" counts. Because && binds tighter than ||, each paired check needs
            // all of its fragments, for example "Connect_PM" together with "MSHOST=" and
            // "R3NAME=". For function ZREAD the text "'ZREAD: RFC_FAILURE" matches, including the
            // leading quote.
            return erpExceptionMessage.Contains("NiPGetHostByName")
                   || erpExceptionMessage.Contains("NiHsLGetNodeAddr")
                   || erpExceptionMessage.Contains("WSAENETUNREACH")
                   || erpExceptionMessage.Contains("WSAECONNRESET")
                   || erpExceptionMessage.Contains("WSAEHOSTUNREACH")
                   || erpExceptionMessage.Contains("WSAECONNABORTED")
                   || erpExceptionMessage.Contains("WSAECONNREFUSED")
                   || erpExceptionMessage.Contains("SAP_COEM3 : rc=20")
                   || erpExceptionMessage.Contains("CPIC-CALL: 'CMRCV : rc=20")
                   || erpExceptionMessage.Contains("function=SAP_CMTIMEOUT2") && erpExceptionMessage.Contains("parameter=conversation_ID")
                   || erpExceptionMessage.Contains("CM_NO_DATA_RECEIVED")
                   || erpExceptionMessage.Contains($"'{RfcFunctionName}: RFC_FAILURE")
                   || erpExceptionMessage.Contains("'RFC_GET_FUNCTION_INTERFACE: RFC_FAILURE")
                   || erpExceptionMessage.Contains("'RFC_GET_FUNCTION_INTERFACE: RFC_CLOSED")
                   || erpExceptionMessage.IndexOf("Timeout", StringComparison.OrdinalIgnoreCase) >= 0
                   || erpExceptionMessage.Contains("Connect_PM") && erpExceptionMessage.Contains("MSHOST=") && erpExceptionMessage.Contains("R3NAME=")
                   || erpExceptionMessage.Contains("RFC_ERROR_PROTOCOL") && erpExceptionMessage.Contains("No data received")
                   || erpExceptionMessage.Contains("connection is closed")
                   || erpExceptionMessage.Contains("WSAEADDRINUSE")
                   || erpExceptionMessage.Contains("SAP_CMINIT3 : rc=20")
                   || erpExceptionMessage.Contains("WSAETIMEDOUT")
                   || erpExceptionMessage.Contains("Connection refused")
                   || erpExceptionMessage.Contains("SAProuter") && erpExceptionMessage.Contains("route could not be established");
        }
        #endregion
    }
}
