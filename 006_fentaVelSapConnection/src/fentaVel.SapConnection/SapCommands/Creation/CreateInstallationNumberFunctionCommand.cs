/*
 * Looks up one of two fixed RFC function names on the held connection and returns the created
 * function object without setting any parameters. Create tries the first name and CreateFallback
 * tries the second. Each throws ArgumentException when its lookup does not report Ok, so a caller
 * that wants both attempts must call Create, catch that exception and then call CreateFallback.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands.Base;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Creation
{
  public sealed class CreateInstallationNumberFunctionCommand : BaseSapCommand
  {
    private const string RfcInstallationNumber1 = "CMO_GET_INSTNO";
    /// <summary>
    /// Tried only by CreateFallback. The lookup passes the slashes through unchanged and only
    /// upper-cases the name.
    /// </summary>
    private const string RfcInstallationNumber2 = "/SDF/CMO_GET_INSTNO";

    private ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

    public CreateInstallationNumberFunctionCommand(ExtendedSapConnectionInfo extendedSapConnectionInfo, R3Connection sapConnection)
      : base(sapConnection)
    {
      ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new ArgumentException("extendedSapConnectionInfo");
    }

    public RFCFunction Create()
    {
      var command = CreateSapRfcFunctionCommandFactory.Create(SapConnection);

      var functionType = ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType.Convert();

      var createResult = command.Create(functionType, RfcInstallationNumber1);
      if (createResult.State == ECreateRfcFunctionState.Ok)
      {
        return createResult.Function;
      }

      throw new ArgumentException($"Functions not found: {RfcInstallationNumber1} and {RfcInstallationNumber2}");
    }

    public RFCFunction CreateFallback()
    {
      var functionType = ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType.Convert();

      // Same lookup as Create against the second name; the factory result is used inline rather
      // than kept in a variable.
      var createResult = CreateSapRfcFunctionCommandFactory.Create(SapConnection).Create(functionType, RfcInstallationNumber2);
      if (createResult.State == ECreateRfcFunctionState.Ok)
      {
        return createResult.Function;
      }

      throw new ArgumentException($"Functions not found: {RfcInstallationNumber1} and {RfcInstallationNumber2}");
    }
  }
}
