/*
 * Serializable outcome of a connect-for-export step that pairs a failure reason with an exception
 * message; protobuf-net writes both properties under tags 1 and 2.
 */
using ProtoBuf;

namespace fentaVel.Common.Models.SapData
{
    [ProtoContract]
    public sealed class ConnectForExportResult
    {
        #region Constructors
        public ConnectForExportResult()
        {

        }
        public ConnectForExportResult(EConnectForExportFailureReason failureReason, string exceptionMessage)
        {
            FailureReason = failureReason;
            ExceptionMessage = exceptionMessage;
        }
        #endregion Constructors

        #region public data
        /// <summary>
        /// Protobuf identifies fields by these tag numbers, so renumbering 1 or 2 stops previously
        /// written data from reading back into the same properties.
        /// </summary>
        [ProtoMember(1)]
        public EConnectForExportFailureReason FailureReason { get; set; }
        [ProtoMember(2)]
        public string ExceptionMessage { get; set; }
        #endregion public data

        #region ToString()
        /// <summary>
        /// Produces text such as ConnectForExportResult[FailureReason=X, ExceptionMessage=msg]; a
        /// null message prints as empty.
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(ConnectForExportResult)}[" +
                   $"{nameof(FailureReason)}={FailureReason}, " +
                   $"{nameof(ExceptionMessage)}={ExceptionMessage}]";
        }
        #endregion ToString()
    }
}
