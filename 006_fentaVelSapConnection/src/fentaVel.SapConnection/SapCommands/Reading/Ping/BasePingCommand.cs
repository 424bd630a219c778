/*
 * Runs a subclass's ping and logs any failure before rethrowing it. An ERPException is logged and
 * rethrown in converted form. Any other exception is logged and rethrown unchanged, with its stack
 * trace kept by the bare throw.
 */
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Exceptions;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands.Base;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Reading.Ping
{
  public abstract class BasePingCommand : BaseSapReadingCommand, IPingCommand
  {
    /// <summary>
    /// Does the actual connection check. Ping returns nothing, so throwing is the only way a
    /// failure is signalled.
    /// </summary>
    protected abstract void DoPing();

    protected BasePingCommand(ILoggerFacade logger, R3Connection sapConnection, ExtendedSapConnectionInfo extendedSapConnectionInfo)
      : base(sapConnection, extendedSapConnectionInfo)
    {
      Logger = logger ?? throw new ArgumentException("logger");
    }

    private ILoggerFacade Logger { get; }

    public void Ping()
    {
      try
      {
        DoPing();
      }
      catch (ERPException erpException)
      {
        Logger.Error("BasePingCommand#Ping#ERPException: " + erpException.Message, erpException);
        throw erpException.Convert();
      }
      catch (Exception exception)
      {
        Logger.Error("BasePingCommand#Ping#Exception: " + exception.Message, exception);
        throw;
      }
    }
  }
}
