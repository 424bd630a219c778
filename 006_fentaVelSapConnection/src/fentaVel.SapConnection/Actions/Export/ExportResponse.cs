/*
 * Collects the result of each export step. ProtoMember numbers 1 to 3 fix the protobuf field tags,
 * and a step that never ran leaves its property at its default.
 */
using fentaVel.Common.Models.SapData;
using static fentaVel.Common.Models.SapData.SapDataFactory;
using ProtoBuf;

namespace fentaVel.SapConnection.Actions.Export
{
    [ProtoContract()]
    public class ExportResponse
    {
        [ProtoMember(1)] public SetExportInformationResult ExportInformationResult { get; set; }

        [ProtoMember(2)] public ConnectForExportResult ConnectForExportResult { get; set; }
        [ProtoMember(3)] public SapExportResult SapExportResult { get; set; }
    }
}
