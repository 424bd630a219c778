/*
 * Prepares the rework ping function: after BaseSapCreationCommand.Create has looked the function
 * up by name, SetExports sets PING to X and QUERY_TABLE to a fixed table name.
 */
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands.Base;
using ERPConnect;
using System.Collections.Generic;

namespace fentaVel.SapConnection.SapCommands.Creation
{
  public sealed class CreatePingCommandRework : BaseSapCreationCommand
  {
    public CreatePingCommandRework(ExtendedSapConnectionInfo extendedSapConnectionInfo, R3Connection sapConnection) : base(extendedSapConnectionInfo, sapConnection)
    {
    }

    protected override void SetExports(RFCFunction function)
    {
      // A missing PING export shows up as a KeyNotFoundException from the Exports indexer and is
      // rethrown with a message pointing at the SAP-side function. QUERY_TABLE is not wrapped this
      // way.
      try
      {
        function.Exports["PING"].ParamValue = "X";
      }
      catch (KeyNotFoundException)
      {
        throw new KeyNotFoundException("No rfc-function 'PING' found. Please check the RFC function in your SAP system.");
      }
      
      function.Exports["QUERY_TABLE"].ParamValue = "SELTETOR";
    }
  }
}
