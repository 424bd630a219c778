/*
 * Owns one R3Connection for the lifetime of a SapConnection object. The constructor opens it
 * through EstablishConnectionToSapCommand, and Ping, GetInstallationNumber and GetTable each build
 * a fresh command over that same connection. Dispose closes and disposes the connection, while the
 * finalizer path leaves it alone.
 */
using System;
using prilaTor.Helper;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Exceptions;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands;
using fentaVel.SapConnection.SapCommands.Creation.ReadTableData;
using fentaVel.SapConnection.SapCommands.Reading;
using fentaVel.SapConnection.SapCommands.Reading.Ping;
using fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties;
using ERPConnect;

namespace fentaVel.SapConnection
{
    public sealed class SapConnection : IDisposable
    {
        private bool _disposed;

        /// <summary>
        /// Runs once before the type is first used, so the shared logger and the library license
        /// setup are in place before any connection is opened.
        /// </summary>
        static SapConnection()
        {
            Logger = LoggingFactory.Instance.GetLogger(typeof(SapConnection));

            LIC.SetLic("YOUR_ERPCONNECT_LICENSE_KEY");
        }

        public SapConnection(ExtendedSapConnectionInfo extendedSapConnectionInfo)
        {
            ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new ArgumentException(nameof(extendedSapConnectionInfo));

            // Opening in the constructor means a constructed object holds a connection that was
            // open when construction finished; a failure propagates and no object is returned.
            OpenConnectionToSap();
        }

        private static ILoggerFacade Logger { get; }
        internal R3Connection R3Connection { get; private set; }
        public ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

        private void OpenConnectionToSap()
        {
            try
            {
                var command = new EstablishConnectionToSapCommand(ExtendedSapConnectionInfo);
                R3Connection = command.Connect();
            }
            catch (ERPException ex)
            {
                // Only ERPException is translated to the module's SAP exception; any other failure
                // from Connect propagates unchanged.
                Logger.Error("SapConnection#OpenConnectionToSap: " + ex.Message, ex);

                throw ErpExceptionToSapExceptionConverter.Convert(ex);
            }
        }

        public void Ping()
        {
            IPingCommand command = PingCommandFactory.Create(Logger, R3Connection, ExtendedSapConnectionInfo);

            command.Ping();
        }

        public string GetInstallationNumber()
        {
            var command = new GetInstallationNumberCommand(Logger, R3Connection, ExtendedSapConnectionInfo);
            string retrieve = command.Retrieve();

            return retrieve;
        }

        public ISapTableSnapshot GetTable(string tableName)
        {
            if (string.IsNullOrWhiteSpace(tableName))
            {
                throw new ArgumentException(nameof(tableName));
            }

            IReadTablePropertiesCommand command = ReadTablePropertiesCommandFactory.Create(Logger, R3Connection, ExtendedSapConnectionInfo);
            ISapTableSnapshot sapTableSnapshot = command.Retrieve(tableName);

            return sapTableSnapshot;
        }

        /// <summary>
        /// Resolves the configured test table; a blank TestDownloadTablename makes GetTable throw
        /// ArgumentException.
        /// </summary>
        public void StartTableResolvingTest()
        {
            GetTable(ExtendedSapConnectionInfo.TestDownloadTablename);
        }

        ~SapConnection()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes the library connection before disposing it, then nulls the reference. With
        /// disposing false, from the finalizer, the connection is not touched because it is itself
        /// a managed object. _disposed is set on every call, so a second Dispose does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (R3Connection != null)
                    {
                        R3Connection.Close();
                        R3Connection.Dispose();
                        R3Connection = null;
                    }
                }
            }

            _disposed = true;
        }
    }
}
