/*
 * Selects the table-properties command from the configured RFC function type after rejecting null
 * arguments. Small and Extended get the classic reader built on Rpy_Table_Read, Three gets the
 * rework reader that calls the configured function name, and any other value throws
 * ArgumentOutOfRangeException.
 */
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Model;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties
{
  public static class ReadTablePropertiesCommandFactory
  {
    public static IReadTablePropertiesCommand Create(ILoggerFacade logger, R3Connection sapConnection, ExtendedSapConnectionInfo extendedSapConnectionInfo)
    {
      if (logger == null)
      {
        throw new ArgumentException("logger");
      }

      if (sapConnection == null)
      {
        throw new ArgumentException("sapConnection");
      }

      if (extendedSapConnectionInfo == null)
      {
        throw new ArgumentException("extendedSapConnectionInfo");
      }

      // ReSharper disable once SwitchStatementMissingSomeCases
      switch (extendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType)
      {
        case ESapRfcFunctionType.Small:
        case ESapRfcFunctionType.Extended:
          return new ReadTablePropertiesCommandClassic(logger, sapConnection, extendedSapConnectionInfo);
        case ESapRfcFunctionType.Three:
          return new ReadTablePropertiesCommandRework(logger, sapConnection, extendedSapConnectionInfo);
        default:
          // Also reached for integer values cast to the enum that match no named member.
          throw new ArgumentOutOfRangeException();
      }
    }
  }
}
