/*
 * Turns a stored connection snapshot into a SapConnectionInfo for opening an SAP connection. Enum
 * values pass through the extension converters. The load-balancing flag picks the server details
 * type, and the selected credential's details type picks SNC or username/password details. Unknown
 * enum values or credential types end in ArgumentOutOfRangeException.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapConnection.Interfaces;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Model;
using System;
using prilaTor.Extensions;

namespace fentaVel.SapConnection.Helper
{
    public static class ConnectionToSapConnectionInfoConverter
    {
        public static SapConnectionInfo AsSapConnectionInfo(IConnectionSnapshot connection)
        {
            if (connection == null)
            {
                throw new ArgumentException(nameof(connection));
            }

            // The SapConnectionInfo constructor creates Server and Credentials, so the code below
            // fills their properties directly instead of assigning new objects.
            var sapConnectionInfo = new SapConnectionInfo
            {
                LibraryType = connection.ConnectionType.AsSapConnectionInfoLibraryType(),
                RfcFunctionType = connection.RfcFunctionType.Convert(),
                RfcFunctionName = connection.RfcFunctionName,
                VariableStringLength = connection.VariableStringLength,
            };
            sapConnectionInfo.Server.ServerAddress = connection.ServerName;
            sapConnectionInfo.Server.SapRouter = connection.SapRouter;
            // SapConnectionInfo.IsLoadBalancing later tests the chosen details class. A
            // load-balancing snapshot therefore yields a message server entry with logon group and
            // Sid, and any other snapshot yields a gateway entry with only the system number.
            if (connection.IsLoadBalancing)
            {
                sapConnectionInfo.Server.ServerDetails = new SapServerDetailsMessageServerInfo
                {
                    LogonGroup = connection.LogonGroup,
                    Sid = connection.Sid
                };
            }
            else
            {
                sapConnectionInfo.Server.ServerDetails = new SapServerDetailsGatewayServerInfo
                {
                    SystemNumber = connection.SystemNumber
                };
            }
            // The snapshot must have a selected credential with credentials details, because both
            // are read here without a null check.
            var selectedCredential = connection.SelectedCredential;
            sapConnectionInfo.Credentials.Client = selectedCredential.Client;
            sapConnectionInfo.Credentials.Language = selectedCredential.Language;
            var credentialsDetails = selectedCredential.CredentialsDetails;
            // The casts assume the Type value matches the runtime interface of the details object;
            // a mismatch raises InvalidCastException. The SNC mechanism and protection level are
            // mapped here, so an unsupported value fails during this conversion.
            if (credentialsDetails.Type == ECredentialsDetailsType.Snc)
            {
                var sncSnapshot = (ICredentialsDetailsSncSnapshot) credentialsDetails;
                sapConnectionInfo.Credentials.CredentialsDetails = new SapCredentialsDetailsSncInfo
                {
                    Mechanism = sncSnapshot.Mechanism.AsSapCredentialsSncMechanism(),
                    QualityOfProtection = sncSnapshot.QualityOfProtection.AsSapCredentialsDetailsSncQualityOfProtection(),
                    PartnerName = sncSnapshot.PartnerName,
                    LibraryPath = sncSnapshot.LibraryPath,
                    SncUsername = sncSnapshot.SncUsername,
                    SncMyName = sncSnapshot.SncMyName,
                    SncPassword = sncSnapshot.SncPassword
                };
            }
            else if (credentialsDetails.Type == ECredentialsDetailsType.UsernamePassword)
            {
                var usernamePasswordSnapshot = (ICredentialsDetailsUsernamePasswordSnapshot) credentialsDetails;
                sapConnectionInfo.Credentials.CredentialsDetails = new SapCredentialsDetailsUsernamePasswordInfo
                {
                    Username = usernamePasswordSnapshot.Username,
                    Password = usernamePasswordSnapshot.Password
                };
            }
            else
            {
                // Any other credentials type stops the conversion, and the type's text becomes the
                // exception's parameter name.
                throw new ArgumentOutOfRangeException(credentialsDetails.Type.AsString());
            }
            return sapConnectionInfo;
        }
    }
}
