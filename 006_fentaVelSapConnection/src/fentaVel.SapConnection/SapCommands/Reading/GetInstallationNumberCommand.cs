/*
 * Reads the SAP installation number by executing an RFC function and returning its EV_INSTNO
 * parameter as text. Retrieve first tries the function built by Create. If that attempt fails for
 * any reason, it logs a warning, reopens the shared connection when it is closed, and retries once
 * with the function from CreateFallback. Only a failure of that second attempt reaches the outer
 * handlers: an ERPException is logged and converted to the module's SAP exception, and anything
 * else is logged and rethrown.
 */
using System;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Exceptions;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands.Base;
using fentaVel.SapConnection.SapCommands.Creation;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Reading
{
    public sealed class GetInstallationNumberCommand : BaseSapReadingCommand
    {
        public GetInstallationNumberCommand(ILoggerFacade logger, R3Connection sapConnection , ExtendedSapConnectionInfo extendedSapConnectionInfo)
            : base(sapConnection, extendedSapConnectionInfo)
        {
            Logger = logger ?? throw new ArgumentException(nameof(logger));
        }

        private ILoggerFacade Logger { get; }
        private const string InstallationNumberRfcParam = "EV_INSTNO";

        public string Retrieve()
        {
            try
            {
                try
                {
                    var command = new CreateInstallationNumberFunctionCommand(ExtendedSapConnectionInfo, SapConnection);
                    RFCFunction rfcFunction = command.Create();
                    rfcFunction.Execute();

                    return rfcFunction.Imports[InstallationNumberRfcParam].ParamValue.ToString();
                }
                catch (Exception ex)
                {
                    Logger.Warn("GetInstallationNumberCommand#Retrieve#ERPException: " + ex.Message, ex);

                    // Reopens the shared connection only if the first failure left it closed, so
                    // the fallback call runs on an open connection.
                    if (!SapConnection.IsOpen)
                    {
                        SapConnection.Open();
                    }
                    
                    var command = new CreateInstallationNumberFunctionCommand(ExtendedSapConnectionInfo, SapConnection);
                    RFCFunction rfcFunction = command.CreateFallback();
                    rfcFunction.Execute();

                    return rfcFunction.Imports[InstallationNumberRfcParam].ParamValue.ToString();
                }
            }
            catch (ERPException ex)
            {
                Logger.Error("GetInstallationNumberCommand#Retrieve#ERPException: " + ex.Message, ex);
                throw ErpExceptionToSapExceptionConverter.Convert(ex);
            }
            catch (Exception ex)
            {
                Logger.Error("GetInstallationNumberCommand#Retrieve#Exception: " + ex.Message, ex);
                throw;
            }
        }
    }
}
