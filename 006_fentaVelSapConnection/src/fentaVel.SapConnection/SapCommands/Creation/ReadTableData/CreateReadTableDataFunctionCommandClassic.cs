/*
 * Table-data function builder used for the Small and Extended function types. It fills the classic
 * export set and maps the table parameter and the field, option and data tables to QUERY_TABLE,
 * FIELDS, OPTIONS and DATA.
 */
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Queries;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Creation.ReadTableData
{
  public sealed class CreateReadTableDataFunctionCommandClassic : BaseCreateReadTableDataFunctionCommand
  {
    public CreateReadTableDataFunctionCommandClassic(ExtendedSapConnectionInfo extendedSapConnectionInfo, R3Connection sapConnection, SapBasicTable sapBasicTable, ReadTableExportSettings readTableExportSettings, QueryManager queryManager)
      : base(extendedSapConnectionInfo, sapConnection, sapBasicTable, readTableExportSettings, queryManager)
    {
    }

    protected override void SetExports(RFCFunction function)
    {
      // DELIMITER, NO_DATA and DISTINCT are set empty and FIX is set to X. ROWSKIPS is 0, and
      // ROWCOUNT comes from the export settings. A missing export throws from the Exports indexer.
      function.Exports["DELIMITER"].ParamValue = string.Empty;
      function.Exports["NO_DATA"].ParamValue = string.Empty;
      function.Exports["ROWSKIPS"].ParamValue = 0;
      function.Exports["ROWCOUNT"].ParamValue = ReadTableExportSettings.RowCount;
      function.Exports["DISTINCT"].ParamValue = string.Empty;
      function.Exports["FIX"].ParamValue = "X";
    }

    /// <summary>
    /// Each getter returns whatever the Exports or Tables indexer yields; the base class then
    /// checks the result for null and throws ArgumentException.
    /// </summary>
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
