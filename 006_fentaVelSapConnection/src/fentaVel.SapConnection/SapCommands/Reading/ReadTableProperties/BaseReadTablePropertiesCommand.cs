/*
 * Retrieves a table's metadata snapshot for the reading commands. Retrieve validates the table
 * name and asks the subclass's DoRetrieve for the table information parameter and the field table.
 * It hands both, with the name, to a converter created for this logger and connection info.
 * ERPExceptions are logged and converted to the module's SAP exception; other exceptions are
 * logged and rethrown unchanged.
 */
using System;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Converter;
using fentaVel.SapConnection.Exceptions;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands.Base;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties
{
    public abstract class BaseReadTablePropertiesCommand : BaseSapReadingCommand, IReadTablePropertiesCommand
    {
        private ILoggerFacade Logger { get; }

        protected BaseReadTablePropertiesCommand(ILoggerFacade logger, R3Connection sapConnection, ExtendedSapConnectionInfo extendedSapConnectionInfo)
            : base(sapConnection, extendedSapConnectionInfo)
        {
            Logger = logger ?? throw new ArgumentException(nameof(logger));
        }

        public ISapTableSnapshot Retrieve(string name)
        {
            // A null, empty or whitespace name throws before any RFC call and outside the try, so
            // it is neither logged nor converted.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException(nameof(name));
            }

            try
            {
                ReadTablePropertiesCommandRetrieveResult result = DoRetrieve(name);
                RFCParameter rfcParameterTableInformation = result.TableInformation;
                RFCTable rfcTableTableFields = result.TableFields;

                return SapTableConverterFactory.Create(Logger, ExtendedSapConnectionInfo).Convert(rfcParameterTableInformation, name, rfcTableTableFields);
            }
            catch (ERPException ex)
            {
                Logger.Error("BaseReadTablePropertiesCommand#Retrieve#ERPException: " + ex.Message, ex);
                throw ErpExceptionToSapExceptionConverter.Convert(ex);
            }
            catch (Exception ex)
            {
                Logger.Error("BaseReadTablePropertiesCommand#Retrieve#Exception: " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Implemented per RFC variant; it must return both the table information parameter and the
        /// field table that Retrieve passes to the converter.
        /// </summary>
        protected abstract ReadTablePropertiesCommandRetrieveResult DoRetrieve(string name);
    }
}
