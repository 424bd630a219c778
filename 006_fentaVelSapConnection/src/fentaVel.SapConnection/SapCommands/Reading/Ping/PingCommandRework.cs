/*
 * Rework ping: builds the configured RFC function through CreatePingCommandRework, which sets PING
 * to X, and executes it. Any failure reaches BasePingCommand's logging.
 */
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Reading.Ping
{
  public sealed class PingCommandRework : BasePingCommand
  {
    public PingCommandRework(ILoggerFacade logger, R3Connection sapConnection, ExtendedSapConnectionInfo extendedSapConnectionInfo)
      : base(logger, sapConnection, extendedSapConnectionInfo)
    {
    }

    protected override void DoPing()
    {
      var command = new Creation.CreatePingCommandRework(ExtendedSapConnectionInfo, SapConnection);
      var function = command.Create(ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionName);

      function.Execute();
    }
  }
}
