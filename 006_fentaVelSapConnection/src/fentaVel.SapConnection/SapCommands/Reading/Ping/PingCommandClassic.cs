/*
 * Classic ping: calls the connection's own Ping directly; BasePingCommand supplies the error
 * logging and conversion.
 */
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Reading.Ping
{
  public sealed class PingCommandClassic : BasePingCommand
  {
    public PingCommandClassic(ILoggerFacade logger, R3Connection sapConnection, ExtendedSapConnectionInfo extendedSapConnectionInfo)
      : base(logger, sapConnection, extendedSapConnectionInfo)
    {
    }

    protected override void DoPing()
    {
      SapConnection.Ping();
    }
  }
}
