/*
 * Builds and opens an ERPConnect R3Connection from the SapConnectionInfo inside the extended
 * connection info. Connect fills the connection's server fields and its credential fields. The
 * server fields are either an application host with a system number, or a message server with SID
 * and logon group, each optionally reached through a SAP router. The credential fields are either
 * user and password or SNC settings. It then records a log-safe connection string with the
 * password masked, and opens the connection. Within Connect, GetConnectionString is the only step
 * that sets host, client and credentials, so it must run before Open. On any failure the
 * half-built connection is disposed and the exception rethrown; on success the caller owns the
 * open connection.
 */
using System;
using System.IO;
using prilaTor.Helper;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Model;
using ERPConnect;
using SNCQualityOfProtection = ERPConnect.SNCQualityOfProtection;
using ESapCredentialsDetailsSncQualityOfProtection = fentaVel.SapConnection.Model.ESapCredentialsDetailsSncQualityOfProtection;
using ESapCredentialsDetailsSncMechanism = fentaVel.SapConnection.Model.ESapCredentialsDetailsSncMechanism;
using SNCMechanism = ERPConnect.SNCMechanism;

namespace fentaVel.SapConnection.SapCommands
{
    public sealed class EstablishConnectionToSapCommand
    {
        /// <summary>
        /// Stores the connection settings; a null argument throws ArgumentException here at
        /// construction, not later inside Connect.
        /// </summary>
        public EstablishConnectionToSapCommand(ExtendedSapConnectionInfo extendedSapConnectionInfo)
        {
            ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new ArgumentException(nameof(extendedSapConnectionInfo));
        }

        private ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

        /// <summary>
        /// Returns an open connection that the caller must dispose. shouldLogConnectionString only
        /// controls whether the text is written to the connection log, and that text is the masked
        /// form produced by GetConnectionString.
        /// </summary>
        public R3Connection Connect(bool shouldLogConnectionString = true)
        {
            // Declared outside the try so the catch block can dispose whatever was constructed
            // before the failure; it stays null if the R3Connection constructor itself throws.
            R3Connection connection = null;

            try
            {
                connection = new R3Connection();

                var sapConnectionInfo = ExtendedSapConnectionInfo.SapConnectionInfo;

                string connectionStringToLog;
                GetConnectionString(sapConnectionInfo, connection, out connectionStringToLog);

                if (shouldLogConnectionString)
                {
                    LoggingFactory.Instance[ELogger.ConnectionLogging].Info($"Establish connection: connectionString='{connectionStringToLog}'");
                }

                // Set before Open, together with the protocol converted from LibraryType, so both
                // are in effect when the connection is established.
                connection.MultithreadingEnvironment = true;

                connection.Protocol = sapConnectionInfo.LibraryType.Convert();

                // Passes the same IsLoadBalancing flag that GetConnectionString already copied
                // into UsesLoadBalancing.
                connection.Open(sapConnectionInfo.IsLoadBalancing);

                return connection;
            }
            catch (Exception)
            {
                // Disposes the partly built or partly opened connection before rethrowing, so a
                // failed Connect leaves nothing for the caller to clean up; the bare throw keeps
                // the original stack trace.
                MemoryManagementHelper.DisposeSilent<R3Connection>(connection);

                throw;
            }
        }
        
        /// <summary>
        /// Creates an RFCLogging folder under the application's log directory when it does not
        /// exist yet, then enables the connection's logging with that folder as LogDir.
        /// </summary>
        private static void ActivateLogging(R3Connection r3Connection)
        {
            string folder = Path.Combine(LoggingFactory.Instance.LogDirectory.FullName, "RFCLogging");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            r3Connection.Logging = true;

            r3Connection.LogDir = folder;
        }

        /// <summary>
        /// Copies server and credential settings onto the given connection and returns, through the
        /// out parameter, its connection string with any non-blank password replaced by XXX. The
        /// connection itself keeps the real password, so it can still be opened afterwards.
        /// </summary>
        public static void GetConnectionString(SapConnectionInfo sapConnectionInfo, R3Connection connection, out string connectionStringToLog)
        {
            if (sapConnectionInfo == null)
            {
                throw new ArgumentException(nameof(sapConnectionInfo));
            }

            GetServerPartOfConnectionString(sapConnectionInfo.Server, connection);

            GetCredentialPartOfConnectionString(sapConnectionInfo.Credentials, connection);

            // Runs after the server part, so this value is what the connection ends up with, even
            // where the message-server branch already set UsesLoadBalancing to true.
            connection.UsesLoadBalancing = sapConnectionInfo.IsLoadBalancing;

            connectionStringToLog = connection.ToConnectionString();
            // When a password is set, the string is built a second time with XXX swapped in and
            // the real value put back; a blank or whitespace password leaves the first string as
            // the logged text.
            if (!string.IsNullOrWhiteSpace(connection.Password))
            {
                var temp = connection.Password;

                connection.Password = "XXX";

                connectionStringToLog = connection.ToConnectionString();

                connection.Password = temp;
            }
        }

        /// <summary>
        /// Fills either the direct application-server fields or the message-server fields,
        /// depending on the runtime type of ServerDetails; any other type, including null, falls
        /// through to the InvalidOperationException.
        /// </summary>
        private static void GetServerPartOfConnectionString(SapServerInfo sapServerInfo, R3Connection connection)
        {
            if (sapServerInfo == null)
            {
                throw new ArgumentException(nameof(sapServerInfo));
            }

            if (sapServerInfo.ServerDetails is SapServerDetailsGatewayServerInfo sapServerDetailsGatewayServerInfo)
            {
                connection.Host = sapServerInfo.ServerAddress;
                // int.Parse throws FormatException for a non-numeric system number; for example
                // "00" becomes 0.
                connection.SystemNumber = int.Parse(sapServerDetailsGatewayServerInfo.SystemNumber);

                // With a router, Host becomes router, backslash, server address: router R and
                // address A give R\A, and a router already ending in a backslash, R\, gives the
                // same R\A without doubling it.
                if (!string.IsNullOrEmpty(sapServerInfo.SapRouter))
                {
                    connection.Host = sapServerInfo.SapRouter.EndsWith("\\")
                                          ? sapServerInfo.SapRouter + sapServerInfo.ServerAddress
                                          : sapServerInfo.SapRouter + "\\" + sapServerInfo.ServerAddress;
                }

                return;
            }

            if (sapServerInfo.ServerDetails is SapServerDetailsMessageServerInfo sapServerDetailsMessageServerInfo)
            {
                // Message-server logon sets UsesLoadBalancing, MessageServer, SID and LogonGroup;
                // with a router, Host is built from router and server address the same way as in
                // the gateway branch.
                connection.UsesLoadBalancing = true;

                connection.MessageServer = sapServerInfo.ServerAddress;
                connection.SID = sapServerDetailsMessageServerInfo.Sid;

                connection.LogonGroup = sapServerDetailsMessageServerInfo.LogonGroup;

                if (!string.IsNullOrEmpty(sapServerInfo.SapRouter))
                {
                    connection.Host = sapServerInfo.SapRouter.EndsWith("\\")
                                          ? sapServerInfo.SapRouter + sapServerInfo.ServerAddress
                                          : sapServerInfo.SapRouter + "\\" + sapServerInfo.ServerAddress;
                }

                return;
            }

            throw new InvalidOperationException(nameof(sapServerInfo.ServerDetails));
        }

        /// <summary>
        /// Sets client and language for every credential type, then either a plain user and
        /// password or SNC settings, chosen by the runtime type of CredentialsDetails; any other
        /// type, including null, throws InvalidOperationException.
        /// </summary>
        private static void GetCredentialPartOfConnectionString(SapCredentialsInfo sapCredentialsInfo, R3Connection connection)
        {
            if (sapCredentialsInfo == null)
            {
                throw new ArgumentException(nameof(sapCredentialsInfo));
            }

            connection.Client = sapCredentialsInfo.Client;
            connection.Language = sapCredentialsInfo.Language;

            if (sapCredentialsInfo.CredentialsDetails is SapCredentialsDetailsUsernamePasswordInfo sapCredentialsDetailsUsernamePasswordInfo)
            {
                connection.UserName = sapCredentialsDetailsUsernamePasswordInfo.Username;
                connection.Password = sapCredentialsDetailsUsernamePasswordInfo.Password;

                return;
            }

            if (sapCredentialsInfo.CredentialsDetails is SapCredentialsDetailsSncInfo sapCredentialsDetailsSncInfo)
            {
                connection.SNCSettings = new SNCSettings
                                         {
                                             Enabled = true,
                                             PartnerName = sapCredentialsDetailsSncInfo.PartnerName,
                                             QualityOfProtection = ConvertQualityOfProtection(sapCredentialsDetailsSncInfo.QualityOfProtection)
                                         };

                // Individual uses a custom SNC library path and an optional own name, while Secude
                // and Ntlm select the library's built-in mechanism. Any other mechanism value
                // leaves SNCSettings with only Enabled, PartnerName and QualityOfProtection set.
                if (sapCredentialsDetailsSncInfo.Mechanism == ESapCredentialsDetailsSncMechanism.Individual)
                {
                    connection.SNCSettings.LibraryPath = sapCredentialsDetailsSncInfo.LibraryPath;

                    if (!string.IsNullOrWhiteSpace(sapCredentialsDetailsSncInfo.SncMyName))
                    {
                        connection.SNCSettings.OwnName = sapCredentialsDetailsSncInfo.SncMyName;
                    }
                }
                else if (sapCredentialsDetailsSncInfo.Mechanism == ESapCredentialsDetailsSncMechanism.Secude)
                {
                    connection.SNCSettings.Mechanism = SNCMechanism.Secude;
                }
                else if (sapCredentialsDetailsSncInfo.Mechanism == ESapCredentialsDetailsSncMechanism.Ntlm)
                {
                    connection.SNCSettings.Mechanism = SNCMechanism.Ntlm;
                }
                
                // SNC user and password are applied only when both are non-blank; if either is
                // missing, this method sets no user name or password on the connection.
                if (!string.IsNullOrWhiteSpace(sapCredentialsDetailsSncInfo.SncUsername) && !string.IsNullOrWhiteSpace(sapCredentialsDetailsSncInfo.SncPassword))
                {
                    connection.UserName = sapCredentialsDetailsSncInfo.SncUsername;
                    connection.Password = sapCredentialsDetailsSncInfo.SncPassword;
                }

                return;
            }

            throw new InvalidOperationException(nameof(sapCredentialsInfo.CredentialsDetails));
        }
        
        /// <summary>
        /// Maps each of the four model values to the ERPConnect value of the same name; any other
        /// value, such as an undefined integer cast to the enum, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static SNCQualityOfProtection ConvertQualityOfProtection(ESapCredentialsDetailsSncQualityOfProtection toConvert)
        {
            switch (toConvert)
            {
                case ESapCredentialsDetailsSncQualityOfProtection.Authentification:
                    return SNCQualityOfProtection.Authentification;
                case ESapCredentialsDetailsSncQualityOfProtection.Integrity:
                    return SNCQualityOfProtection.Integrity;
                case ESapCredentialsDetailsSncQualityOfProtection.Privacy:
                    return SNCQualityOfProtection.Privacy;
                case ESapCredentialsDetailsSncQualityOfProtection.Maximum:
                    return SNCQualityOfProtection.Maximum;
                default:
                    throw new ArgumentOutOfRangeException(nameof(toConvert));
            }
        }
    }
}
