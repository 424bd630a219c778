/*
 * Rework property lookup: builds the configured function with its preset exports, and passes the
 * table name through QUERY_TABLE instead of TABLE_NAME. It executes the function and returns
 * TABL_INF and TABL_FIELDS, as the classic path does. A failed lookup throws ArgumentException
 * from the creation base class.
 */
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties
{
  public sealed class ReadTablePropertiesCommandRework : BaseReadTablePropertiesCommand
  {
    public ReadTablePropertiesCommandRework(ILoggerFacade logger, R3Connection sapConnection, ExtendedSapConnectionInfo extendedSapConnectionInfo)
      : base(logger, sapConnection, extendedSapConnectionInfo)
    {
    }

    protected override ReadTablePropertiesCommandRetrieveResult DoRetrieve(string name)
    {
      var command = new Creation.ReadTableProperties.CreateReadTablePropertiesFunctionCommandRework(ExtendedSapConnectionInfo, SapConnection);
      var function = command.Create(ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionName);

      function.Exports["QUERY_TABLE"].ParamValue = name;
      function.Execute();

      var tableInformation = function.Imports["TABL_INF"];
      var tableFields = function.Tables["TABL_FIELDS"];

      return new ReadTablePropertiesCommandRetrieveResult(tableInformation, tableFields);
    }
  }
}
