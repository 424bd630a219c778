/*
 * Looks up the fixed function Rpy_Table_Read and presets its exports for a table-properties call,
 * leaving TABLE_NAME for ReadTablePropertiesCommandClassic to set before it executes the function.
 * A failed lookup throws ArgumentException. A missing ACTIVATION_TYPE_I export is reported through
 * a KeyNotFoundException with a clearer message.
 */
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands.Base;
using ERPConnect;
using System;
using System.Collections.Generic;

namespace fentaVel.SapConnection.SapCommands.Creation.ReadTableProperties
{
  public sealed class CreateReadTablePropertiesFunctionCommandClassic : BaseSapCommand
  {
    private ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

    /// <summary>
    /// The mixed case does no harm, because CreateSapRfcFunctionCommand upper-cases the name before
    /// the lookup.
    /// </summary>
    private const string RfcRpyTableRead = "Rpy_Table_Read";

    public CreateReadTablePropertiesFunctionCommandClassic(ExtendedSapConnectionInfo extendedSapConnectionInfo, R3Connection sapConnection)
      : base(sapConnection)
    {
      ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new ArgumentException("extendedSapConnectionInfo");
    }

    public RFCFunction Create()
    {
      var command = CreateSapRfcFunctionCommandFactory.Create(SapConnection);

      var functionType = ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType.Convert();

      var createResult = command.Create(functionType, RfcRpyTableRead);
      if (createResult.State != ECreateRfcFunctionState.Ok)
      {
        throw new ArgumentException($"Function not found: {RfcRpyTableRead}");
      }

      var function = createResult.Function;
      try
      {
        function.Exports["ACTIVATION_TYPE_I"].ParamValue = "M";
      }
      catch (KeyNotFoundException)
      {
        throw new KeyNotFoundException("No rfc-function 'ACTIVATION_TYPE_I' found. Please check the RFC function in your SAP system.");
      }
      
      // DOCUTYPE, LANGUAGE and WITH_DOCU are not wrapped, so a missing one raises the indexer's
      // own KeyNotFoundException. LANGUAGE is copied from the held connection.
      function.Exports["DOCUTYPE"].ParamValue = "U";
      function.Exports["LANGUAGE"].ParamValue = SapConnection.Language;
      function.Exports["WITH_DOCU"].ParamValue = string.Empty;

      return function;
    }
  }
}
