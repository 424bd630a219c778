/*
 * Carries the two parsed parts of an export call: the export information settings and the export
 * filters.
 */
using fentaVel.Common.Models.SapData;
using static fentaVel.Common.Models.SapData.SapDataFactory;

namespace fentaVel.SapConnection.Actions.Export
{
    public class ExportRequest
    {
        public SetExportInformationParameters ExportInformationParameters { get; set; }

        public SapExportParameters ExportParameters { get; set; }

    }
}
