/*
 * Read-only bundle of the results of three export steps: SAP export, connect-for-export and
 * set-export-information. The constructor stores whatever it is given, including null, without
 * checks, and the properties cannot be reassigned afterwards.
 */
using prilaTor;
using ProtoBuf;

namespace fentaVel.Common.Models.SapData
{
    public sealed class ExportResult
    {
        #region Constructors
        public ExportResult(SapExportResult sapExportResult, ConnectForExportResult connectForExportResult, SetExportInformationResult setExportInformationResult)
        {
            SapExportResult = sapExportResult;
            ConnectForExportResult = connectForExportResult;
            SetExportInformationResult = setExportInformationResult;
        }
        #endregion Constructors

        #region public data
        public SapExportResult SapExportResult { get; }
        public ConnectForExportResult ConnectForExportResult { get; }
        public SetExportInformationResult SetExportInformationResult { get; }
        #endregion public data
    }
}
