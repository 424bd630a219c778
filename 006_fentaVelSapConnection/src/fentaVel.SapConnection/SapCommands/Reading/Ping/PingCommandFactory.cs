/*
 * Picks the ping implementation from the configured RFC function type after rejecting null
 * arguments. Small and Extended use the connection's built-in Ping, Three executes the configured
 * remote function, and any other value throws ArgumentOutOfRangeException.
 */
using System;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Reading.Ping
{
  public static class PingCommandFactory
  {
    public static IPingCommand Create(ILoggerFacade logger, R3Connection sapConnection, ExtendedSapConnectionInfo extendedSapConnectionInfo)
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
          return new PingCommandClassic(logger, sapConnection, extendedSapConnectionInfo);
        case ESapRfcFunctionType.Three:
          return new PingCommandRework(logger, sapConnection, extendedSapConnectionInfo);
        default:
          throw new ArgumentOutOfRangeException();
      }
    }
  }
}
