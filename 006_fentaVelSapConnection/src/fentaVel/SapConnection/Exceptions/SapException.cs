/*
 * Wraps SAP errors, trimming the message text through ExtractFriendlyMessage and keeping the ABAP
 * exception name separately in AbapException. The protected constructor leaves AbapException null.
 * The string constructor falls back to the raw message, and the inner-exception constructor reads
 * the name from an ERPException.
 */
using ERPConnect;
using System;

namespace fentaVel.SapConnection.Exceptions
{
    public class SapException : Exception
    {
        private const string FriendlyMessageStartPattern = "): ";

        protected SapException(string message) : base(ExtractFriendlyMessage(message))
        {
            AbapException = null;
        }

        /// <summary>
        /// When abapException is blank, AbapException takes the untrimmed message, so it still
        /// carries the full text even though Message was shortened.
        /// </summary>
        public SapException(string message, string abapException) : base(ExtractFriendlyMessage(message))
        {
            AbapException = abapException;
            if (string.IsNullOrWhiteSpace(AbapException))
            {
                AbapException = message;
            }
        }

        /// <summary>
        /// Only an ERPException inner exception fills AbapException, first from its ABAPException
        /// and otherwise from its Message; any other inner type leaves it null.
        /// </summary>
        public SapException(string message, Exception innerException) : base(ExtractFriendlyMessage(message), innerException)
        {
            AbapException = null;
            if (innerException is ERPException erpException)
            {
                AbapException = erpException.ABAPException;
                if (string.IsNullOrWhiteSpace(AbapException))
                {
                    AbapException = erpException.Message;
                }
            }
        }

        #region AbapException

        public string AbapException { get; }

        #endregion

        #region ExtractFriendlyMessage

        private static string ExtractFriendlyMessage(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                return message;
            }
            var index = message.IndexOf("(", StringComparison.InvariantCultureIgnoreCase);
            // Because the start pattern is three characters long, the cut starts exactly at the
            // first '('. For "RFC error (X): lost" the '(' is at 10, so the result is "(X): lost".
            // Blank text, text without '(' and text with '(' at position 2 come back unchanged.
            var friendlyEndIndex = index - 3;
            if (index != -1 && friendlyEndIndex != -1)
            {
                return message.Substring(friendlyEndIndex + FriendlyMessageStartPattern.Length);
            }
            return message;
        }

        #endregion
    }
}
