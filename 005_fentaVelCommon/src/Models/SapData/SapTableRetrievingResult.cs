/*
 * Result of retrieving a SAP table. It holds a failure reason, the retrieved table snapshot and an
 * exception message.
 */
using fentaVel.Common.Extensions;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData {
    public sealed class SapTableRetrievingResult {

        public SapTableRetrievingResult(ESapTableRetrievingFailureReason failureReason, ISapTableSnapshot table, string exceptionMessage) {
            FailureReason = failureReason;
            Table = table;
            ExceptionMessage = exceptionMessage;
        }

        public ESapTableRetrievingFailureReason FailureReason { get; }
        /// <summary>
        /// Table has a public setter, unlike the other properties, so the snapshot can be replaced
        /// after construction.
        /// </summary>
        public ISapTableSnapshot Table { get; set; }
        public string ExceptionMessage { get; }

        public override string ToString() {
            return $"{nameof(SapTableRetrievingResult)}[" +
                   $"{nameof(FailureReason)}={FailureReason}," +
                   $"{nameof(Table)}={Table}," +
                   $"{nameof(ExceptionMessage)}={ExceptionMessage}]";
        }
    }
}
