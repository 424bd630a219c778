/*
 * Template for commands that look up an RFC function by name and then fill in its export
 * parameters. Create checks the name, asks the command from CreateSapRfcFunctionCommandFactory to
 * create the function, and throws ArgumentException when the lookup does not report Ok. It then
 * calls the derived SetExports before returning the function, so a subclass only has to supply the
 * parameter values.
 */
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Model;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Base
{
  public abstract class BaseSapCreationCommand : BaseSapCommand
  {
    private ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

    /// <summary>
    /// Runs only after the function exists, and may throw if the remote function lacks an expected
    /// export.
    /// </summary>
    protected abstract void SetExports(RFCFunction function);

    protected BaseSapCreationCommand(ExtendedSapConnectionInfo extendedSapConnectionInfo, R3Connection sapConnection)
      : base(sapConnection)
    {
      ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new ArgumentException("extendedSapConnectionInfo");
    }

    public RFCFunction Create(string name)
    {
      if (string.IsNullOrWhiteSpace(name))
      {
        throw new ArgumentException("name");
      }

      var command = Creation.CreateSapRfcFunctionCommandFactory.Create(SapConnection);

      var functionType = ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType.Convert();

      var createResult = command.Create(functionType, name);
      if (createResult.State != Creation.ECreateRfcFunctionState.Ok)
      {
        throw new ArgumentException("Function not found: " + name);
      }

      var function = createResult.Function;

      SetExports(function);

      return function;
    }
  }
}
