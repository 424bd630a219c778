/*
 * Table-data function builder for function type Three. It uses the same QUERY_TABLE, FIELDS,
 * OPTIONS and DATA names as the classic builder but fills a different set of exports.
 */
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Queries;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Creation.ReadTableData
{
  public sealed class CreateReadTableDataFunctionCommandRework : BaseCreateReadTableDataFunctionCommand
  {
    public CreateReadTableDataFunctionCommandRework(ExtendedSapConnectionInfo extendedSapConnectionInfo, R3Connection sapConnection, SapBasicTable sapBasicTable, ReadTableExportSettings readTableExportSettings, QueryManager queryManager)
      : base(extendedSapConnectionInfo, sapConnection, sapBasicTable, readTableExportSettings, queryManager)
    {
    }

    protected override void SetExports(RFCFunction function)
    {
      // CreatePingCommandRework sets this PING export to X; here it is left empty.
      function.Exports["PING"].ParamValue = string.Empty;
      function.Exports["NO_ORDER_BY"].ParamValue = string.Empty;
      // NO_EXPORT_FIELD_INFO is the only flag set to X, while NO_ORDER_BY, NO_DATA and UNPACK stay
      // empty. ROWCOUNT comes from the export settings, as in the classic builder.
      function.Exports["NO_EXPORT_FIELD_INFO"].ParamValue = "X";
      function.Exports["NO_DATA"].ParamValue = string.Empty;
      function.Exports["ROWCOUNT"].ParamValue = ReadTableExportSettings.RowCount;
      // STRING_LEN takes the configured VariableStringLength as text; for example, 512 becomes
      // "512".
      function.Exports["STRING_LEN"].ParamValue = string.Format("{0}", ExtendedSapConnectionInfo.SapConnectionInfo.VariableStringLength);
      function.Exports["UNPACK"].ParamValue = string.Empty;
    }

    protected override RFCParameter GetTableParameter(RFCFunction function)
    {
      return function.Exports["QUERY_TABLE"];
    }

    protected override RFCTable GetFieldsTable(RFCFunction function)
    {
      return function.Tables["FIELDS"];
    }

    protected override RFCTable GetOptionsTable(RFCFunction function)
    {
      return function.Tables["OPTIONS"];
    }

    protected override RFCTable GetDataTable(RFCFunction function)
    {
      return function.Tables["DATA"];
    }
  }
}
