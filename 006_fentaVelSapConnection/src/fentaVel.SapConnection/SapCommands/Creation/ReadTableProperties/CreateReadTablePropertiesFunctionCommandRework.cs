/*
 * Properties builder for the rework path. Through BaseSapCreationCommand it looks up the
 * configured function name, then sets ACTIVATION_TYPE_I to M, LANGUAGE to the connection's
 * language and NO_DATA to X. ReadTablePropertiesCommandRework then supplies QUERY_TABLE and
 * executes the function.
 */
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands.Base;
using ERPConnect;
using System.Collections.Generic;

namespace fentaVel.SapConnection.SapCommands.Creation.ReadTableProperties
{
  public sealed class CreateReadTablePropertiesFunctionCommandRework : BaseSapCreationCommand
  {
    public CreateReadTablePropertiesFunctionCommandRework(ExtendedSapConnectionInfo extendedSapConnectionInfo, R3Connection sapConnection) : base(extendedSapConnectionInfo, sapConnection)
    {
    }

    protected override void SetExports(RFCFunction function)
    {
      try
      {
        function.Exports["ACTIVATION_TYPE_I"].ParamValue = "M";
      }
      catch (KeyNotFoundException)
      {
        throw new KeyNotFoundException("No rfc-function 'ACTIVATION_TYPE_I' found. Please check the RFC function in your SAP system.");
      }
      
      function.Exports["LANGUAGE"].ParamValue = SapConnection.Language;
      function.Exports["NO_DATA"].ParamValue = "X";
    }
  }
}
