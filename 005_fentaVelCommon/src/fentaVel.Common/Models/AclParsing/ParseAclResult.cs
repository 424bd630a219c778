/*
 * Holds the outcome of an Acl parse: a failure reason, the parsed tables keyed by string, and an
 * exception message.
 */
using System.Collections.Generic;

namespace fentaVel.Common.Models.AclParsing {
    public sealed class ParseAclResult {
        public ParseAclResult(EParseAclFailureReason failureReason, Dictionary<string, Table> result, string exceptionMessage) {
            FailureReason = failureReason;
            Result = result;
            ExceptionMessage = exceptionMessage;
        }

        public EParseAclFailureReason FailureReason { get; }

        public Dictionary<string, Table> Result { get; }

        public string ExceptionMessage { get; }

        /// <summary>
        /// ToString leaves out the table dictionary, so only the failure reason and message appear;
        /// a null message is concatenated as empty.
        /// </summary>
        public override string ToString() {
            return "ParseAclResult[" +
                   $"{nameof(FailureReason)}={FailureReason}," +
                   $"{nameof(ExceptionMessage)}=" + ExceptionMessage +
                   "]";
        }
    }
}
