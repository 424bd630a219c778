/*
 * Classic property lookup: builds Rpy_Table_Read, sets TABLE_NAME to the requested table, executes
 * the function, and returns the TABL_INF import together with the TABL_FIELDS table.
 */
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties
{
  public sealed class ReadTablePropertiesCommandClassic : BaseReadTablePropertiesCommand
  {
    public ReadTablePropertiesCommandClassic(ILoggerFacade logger, R3Connection sapConnection, ExtendedSapConnectionInfo extendedSapConnectionInfo)
      : base(logger, sapConnection, extendedSapConnectionInfo)
    {
    }

    protected override ReadTablePropertiesCommandRetrieveResult DoRetrieve(string name)
    {
      var command = new Creation.ReadTableProperties.CreateReadTablePropertiesFunctionCommandClassic(ExtendedSapConnectionInfo, SapConnection);
      var function = command.Create();

      // Set after Create, since Create leaves TABLE_NAME unset.
      function.Exports["TABLE_NAME"].ParamValue = name;
      function.Execute();

      var tableInformation = function.Imports["TABL_INF"];
      var tableFields = function.Tables["TABL_FIELDS"];

      // The result constructor throws ArgumentException if either value comes back null.
      return new ReadTablePropertiesCommandRetrieveResult(tableInformation, tableFields);
    }
  }
}
