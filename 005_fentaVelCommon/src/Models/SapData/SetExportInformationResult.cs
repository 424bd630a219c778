/*
 * Protobuf-serialisable result of setting export information. It carries only a failure reason, as
 * member 1, and the empty constructor and setter let protobuf-net fill it.
 */
using fentaVel.Common.Extensions;
using ProtoBuf;

namespace fentaVel.Common.Models.SapData {
    [ProtoContract()]
    public sealed class SetExportInformationResult {

        public SetExportInformationResult() { }

        public SetExportInformationResult(ESetExportInformationFailureReason failureReason) {
            FailureReason = failureReason;
        }

        [ProtoMember(1)]
        public ESetExportInformationFailureReason FailureReason { get; set; }

        public override string ToString() {
            return $"{nameof(SetExportInformationResult)}[" +
                   $"{nameof(FailureReason)}={FailureReason}]";
        }
    }
}
