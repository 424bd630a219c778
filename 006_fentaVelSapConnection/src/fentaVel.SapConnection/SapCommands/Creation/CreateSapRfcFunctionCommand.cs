/*
 * Turns a function name into an RFCFunction on the held connection, and turns a not-found error
 * into a NotFound result instead of an exception.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.SapCommands.Base;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Creation
{
  public sealed class CreateSapRfcFunctionCommand : BaseSapCommand, ICreateSapRfcFunctionCommand
  {
    public CreateSapRfcFunctionCommand(R3Connection sapConnection)
      : base(sapConnection)
    {
    }

    public CreateRfcFunctionResult Create(ERfcFunctionType rfcFunctionType, string functionName)
    {
      if (string.IsNullOrWhiteSpace(functionName))
      {
        throw new ArgumentException("functionName");
      }

      // The name is upper-cased with the invariant culture before lookup, so "Rpy_Table_Read" is
      // requested as "RPY_TABLE_READ".
      functionName = functionName.ToUpperInvariant();

      try
      {
        var function = SapConnection.CreateFunction(functionName);

        // all right, the function exists
        return new CreateRfcFunctionResult(ECreateRfcFunctionState.Ok, function);
      }
      catch (ERPException erpException)
      {
        // Only ERPExceptions whose message starts with FU_NOT_FOUND, in any letter case, become a
        // NotFound result. Every other ERPException is passed through the Convert extension and
        // thrown.
        if (erpException.Message.StartsWith("FU_NOT_FOUND", StringComparison.InvariantCultureIgnoreCase))
        {
          return new CreateRfcFunctionResult();
        }

        throw erpException.Convert();
      }
    }
  }
}
