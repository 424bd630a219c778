/*
 * Builds a ready-to-run table-reading RFC function from a table description and the query
 * conditions. Create looks the function up by name and then works in a fixed order: it lets the
 * subclass set the exports, writes the table name and the field list, fills the options table with
 * the query text, and empties the data table. Subclasses only choose which parameter and tables
 * are used and which export values go in; the checking and filling are shared here. If a subclass
 * hands back null for the parameter or any table, ArgumentException is thrown.
 */
using prilaTor.Extensions;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Queries;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands.Base;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Creation.ReadTableData
{
  public abstract class BaseCreateReadTableDataFunctionCommand : BaseSapCommand, ICreateReadTableDataFunctionCommand
  {
    protected abstract void SetExports(RFCFunction function);

    /// <summary>
    /// Must return the export that receives SapBasicTable.Name; a null return makes
    /// SetTableAndFields throw.
    /// </summary>
    protected abstract RFCParameter GetTableParameter(RFCFunction function);
    
    protected abstract RFCTable GetFieldsTable(RFCFunction function);
    
    protected abstract RFCTable GetOptionsTable(RFCFunction function);
    
    protected abstract RFCTable GetDataTable(RFCFunction function);

    protected BaseCreateReadTableDataFunctionCommand(ExtendedSapConnectionInfo extendedSapConnectionInfo, R3Connection sapConnection, SapBasicTable sapBasicTable, ReadTableExportSettings readTableExportSettings, QueryManager queryManager)
      : base(sapConnection)
    {
      ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new ArgumentException("extendedSapConnectionInfo");
      SapBasicTable = sapBasicTable ?? throw new ArgumentException("sapBasicTable");
      ReadTableExportSettings = readTableExportSettings ?? throw new ArgumentException("readTableExportSettings");
      QueryManager = queryManager ?? throw new ArgumentException("queryManager");
    }

    protected ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

    private SapBasicTable SapBasicTable { get; }
    
    protected ReadTableExportSettings ReadTableExportSettings { get; }
    
    private QueryManager QueryManager { get; }

    /// <summary>
    /// A failed lookup throws ArgumentException before any parameter is touched, so no half-filled
    /// function is ever returned.
    /// </summary>
    public RFCFunction Create(string name)
    {
      if (string.IsNullOrWhiteSpace(name))
      {
        throw new ArgumentException("name");
      }

      var command = CreateSapRfcFunctionCommandFactory.Create(SapConnection);

      var functionType = ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType.Convert();

      var createResult = command.Create(functionType, name);
      if (createResult.State != ECreateRfcFunctionState.Ok)
      {
        throw new ArgumentException("Function not found: " + name);
      }

      var function = createResult.Function;

      SetExports(function);
      SetTableAndFields(function);

      SetOptionsTable(function, GetOptionsTable(function));

      ClearDataTable(GetDataTable(function));

      return function;
    }

    private void SetTableAndFields(RFCFunction function)
    {
      var tableParameter = GetTableParameter(function);
      if (tableParameter == null)
      {
        throw new ArgumentException("tableParameter");
      }

      tableParameter.ParamValue = SapBasicTable.Name;

      var fieldsTable = GetFieldsTable(function);
      if (fieldsTable == null)
      {
        throw new ArgumentException("fieldTable");
      }

      // Cleared first so that FIELDS lists exactly the fields of SapBasicTable, one row per field
      // in their order. An empty field list leaves the table empty.
      fieldsTable.Clear();
      
      foreach (var field in SapBasicTable.Fields)
      {
        fieldsTable.AddRow()["FIELDNAME"] = field;
      }
    }

    private void SetOptionsTable(RFCFunction function, RFCTable optionTable)
    {
      if (optionTable == null)
      {
        throw new ArgumentException("optionTable");
      }

      optionTable.Clear();

      // On a Unicode connection the row width is half of RowLength; for example, RowLength 144
      // gives 72 characters per option line. Otherwise RowLength is used as it is.
      var optionRowLength = function.Connection.IsUnicode ? optionTable.RowLength() / 2 : optionTable.RowLength();

      foreach (var line in QueryManager.GetQueryList(optionRowLength, printable: false))
      {
        var filteredLine = FilterInvalidCharacters(line);

        // A line as wide as the row or wider is cut by SplitBy using the row width, and each piece
        // goes into its own row of column 0. Shorter lines take a single row.
        if (filteredLine.Length >= optionRowLength)
        {
          foreach (var splittedLine in filteredLine.SplitBy(optionRowLength))
          {
            optionTable.AddRow()[0] = splittedLine;
          }
        }
        else
        {
          optionTable.AddRow()[0] = filteredLine;
        }
      }
    }

    /// <summary>
    /// Replaces each NUL character with a space. A line without NUL is returned as the same
    /// instance.
    /// </summary>
    private static string FilterInvalidCharacters(string line)
    {
      if (line.Contains("\0"))
      {
        return line.Replace("\0", " ");
      }
      
      return line;
    }

    /// <summary>
    /// Throws ArgumentException for a null table, so a subclass cannot skip the DATA table
    /// unnoticed.
    /// </summary>
    private void ClearDataTable(RFCTable dataTable)
    {
      if (dataTable == null)
      {
        throw new ArgumentException("dataTable");
      }

      dataTable.Clear();
    }
  }
}
