/*
 * Creates the command that looks up RFC functions on a connection, after checking the connection
 * for null, and returns it through its interface.
 */
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Creation
{
  public static class CreateSapRfcFunctionCommandFactory
  {
    public static ICreateSapRfcFunctionCommand Create(R3Connection sapConnection)
    {
      if (sapConnection == null)
      {
        throw new ArgumentException("sapConnection");
      }

      return new CreateSapRfcFunctionCommand(sapConnection);
    }
  }
}
