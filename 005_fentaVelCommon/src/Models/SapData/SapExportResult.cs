/*
 * Protobuf-serialisable outcome of a SAP export. It holds a failure reason, optional start and end
 * times, the exported records as strings and an exception message. The parameterless constructor
 * and the public setters let protobuf-net rebuild it.
 */
using System;
using fentaVel.Common.Extensions;
using ProtoBuf;

namespace fentaVel.Common.Models.SapData {
    [ProtoContract()]
    public sealed class SapExportResult {

        public SapExportResult() { }

        public SapExportResult(ESapExportResultFailureReason failureReason, DateTime? start, DateTime? end, string[] records, string exceptionMessage) {
            FailureReason = failureReason;
            Start = start;
            End = end;
            Records = records;
            ExceptionMessage = exceptionMessage;
        }

        /// <summary>
        /// ProtoMember numbers 1 to 5 are the wire tags. Changing them stops data written with the
        /// old tags from being read back.
        /// </summary>
        [ProtoMember(1)]
        public ESapExportResultFailureReason FailureReason { get; set; }

        [ProtoMember(2)]
        public DateTime? Start { get; set; }

        [ProtoMember(3)]
        public DateTime? End { get; set; }

        [ProtoMember(4)]
        public string[] Records { get; set; }

        [ProtoMember(5)]
        public string ExceptionMessage { get; set; }

        /// <summary>
        /// Records are shown only as a count, which is 0 when the array is null, so record contents
        /// never appear in this text.
        /// </summary>
        public override string ToString() {
            return $"{nameof(SapExportResult)}[" +
                   $"{nameof(FailureReason)}={FailureReason}," +
                   $"{nameof(Start)}={Start}," +
                   $"{nameof(End)}={End}," +
                   $"{nameof(Records)}={Records?.Length ?? 0}," +
                   $"{nameof(ExceptionMessage)}={ExceptionMessage}]";
        }
    }
}
