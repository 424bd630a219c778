/*
 * Builds a SapConnectionInfo from a SapConnectionViewModel in three steps: the library type in the
 * initializer, then the server settings, then the credentials settings. Each settings step first
 * copies the shared fields. It then picks a details object by the view model's Type enum, casts
 * DetailsViewModel with as, and passes it to a private helper. A details view model whose runtime
 * type does not match Type becomes null, and the helper rejects it with ArgumentException. A Type
 * value that no case handles throws ArgumentOutOfRangeException.
 */
using System;
using fentaVel.SapConnection.Model;
using dalriVio.Extensions;
using dalriVio.ViewModels;

namespace dalriVio.Helper
{
    public static class SapConnectionInfoConverter
    {
        #region Public Methods and Operators

        /// <summary>
        /// Rejects a null view model before anything is built. Any later exception escapes before
        /// the return, so callers never receive a partly filled result.
        /// </summary>
        public static SapConnectionInfo ToSapConnectionInfo(SapConnectionViewModel sapConnectionViewModel)
        {
            if (sapConnectionViewModel == null)
            {
                throw new ArgumentException("sapConnectionViewModel");
            }

            // Convert here is the extension on EConnectionLibraryType, so an unmapped library type
            // throws before the server or credentials are read.
            var sapConnectionInfo = new SapConnectionInfo {
                LibraryType = sapConnectionViewModel.LibraryType.Convert()
            };
            SetServerSettings(sapConnectionInfo, sapConnectionViewModel);
            SetCredentialsSettings(sapConnectionInfo, sapConnectionViewModel);
            return sapConnectionInfo;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies Client and Language for every credentials type, then installs exactly one details
        /// object. For example, Type Snc with a UsernamePasswordViewModel as details makes the as
        /// cast yield null, and SetSncSettigns throws ArgumentException naming sncViewModel.
        /// </summary>
        private static void SetCredentialsSettings(SapConnectionInfo sapConnectionInfo, SapConnectionViewModel sapConnectionViewModel)
        {
            if (sapConnectionInfo == null)
            {
                throw new ArgumentException("sapConnectionInfo");
            }
            if (sapConnectionViewModel == null)
            {
                throw new ArgumentException("sapConnectionViewModel");
            }

            sapConnectionInfo.Credentials.Client = sapConnectionViewModel.CredentialsViewModel.Client;
            sapConnectionInfo.Credentials.Language = sapConnectionViewModel.CredentialsViewModel.Language;

            switch (sapConnectionViewModel.CredentialsViewModel.Type)
            {
                case ECredentialsType.UsernamePassword:
                    SetUsernamePasswordSettings(sapConnectionInfo.Credentials, sapConnectionViewModel.CredentialsViewModel.DetailsViewModel as UsernamePasswordViewModel);
                    break;
                case ECredentialsType.Snc:
                    SetSncSettigns(sapConnectionInfo.Credentials, sapConnectionViewModel.CredentialsViewModel.DetailsViewModel as SncViewModel);
                    break;
                default:
                    // Reached for any credentials Type other than the two handled; no details are
                    // set, and the exception stops the result from being returned.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Replaces ServerDetails with gateway details that carry only SystemNumber. The null
        /// checks also catch a failed as cast from SetServerSettings.
        /// </summary>
        private static void SetGatewayServerSettings(SapServerInfo sapServerInfo, GatewayServerViewModel gatewayServerViewModel)
        {
            if (sapServerInfo == null)
            {
                throw new ArgumentException("sapServerInfo");
            }
            if (gatewayServerViewModel == null)
            {
                throw new ArgumentException("gatewayServerViewModel");
            }

            sapServerInfo.ServerDetails = new SapServerDetailsGatewayServerInfo {
                SystemNumber = gatewayServerViewModel.SystemNumber
            };
        }

        /// <summary>
        /// Replaces ServerDetails with message server details holding LogonGroup and Sid. A null
        /// argument, including a mismatched details view model cast to null, throws
        /// ArgumentException.
        /// </summary>
        private static void SetMessageServerSettings(SapServerInfo sapServerInfo, MessageServerViewModel messageServerViewModel)
        {
            if (sapServerInfo == null)
            {
                throw new ArgumentException("sapServerInfo");
            }
            if (messageServerViewModel == null)
            {
                throw new ArgumentException("messageServerViewModel");
            }

            sapServerInfo.ServerDetails = new SapServerDetailsMessageServerInfo
            {
                LogonGroup = messageServerViewModel.LogonGroup,
                Sid = messageServerViewModel.Sid
            };
        }

        /// <summary>
        /// Copies ServerAddress and SapRouter for both server types, then builds the type-specific
        /// details. GatewayServer and MessageServer are the only handled values.
        /// </summary>
        private static void SetServerSettings(SapConnectionInfo sapConnectionInfo, SapConnectionViewModel sapConnectionViewModel)
        {
            if (sapConnectionInfo == null)
            {
                throw new ArgumentException("sapConnectionInfo");
            }
            if (sapConnectionViewModel == null)
            {
                throw new ArgumentException("sapConnectionViewModel");
            }

            sapConnectionInfo.Server.ServerAddress = sapConnectionViewModel.ServerViewModel.ServerAddress;
            sapConnectionInfo.Server.SapRouter = sapConnectionViewModel.ServerViewModel.SapRouter;

            switch (sapConnectionViewModel.ServerViewModel.Type)
            {
                case EServerType.GatewayServer:
                    SetGatewayServerSettings(sapConnectionInfo.Server, sapConnectionViewModel.ServerViewModel.DetailsViewModel as GatewayServerViewModel);
                    break;
                case EServerType.MessageServer:
                    SetMessageServerSettings(sapConnectionInfo.Server, sapConnectionViewModel.ServerViewModel.DetailsViewModel as MessageServerViewModel);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Builds the SNC credential details. Mechanism and QualityOfProtection pass through their
        /// enum converters, which throw ArgumentOutOfRangeException for unmapped values.
        /// PartnerName, LibraryPath, SncUsername, SncPassword and SncMyName are copied unchanged.
        /// </summary>
        private static void SetSncSettigns(SapCredentialsInfo sapCredentialsInfo, SncViewModel sncViewModel)
        {
            if (sapCredentialsInfo == null)
            {
                throw new ArgumentException("sapCredentialsInfo");
            }
            if (sncViewModel == null)
            {
                throw new ArgumentException("sncViewModel");
            }

            sapCredentialsInfo.CredentialsDetails = new SapCredentialsDetailsSncInfo
            {
                Mechanism = sncViewModel.Mechanism.Convert(),
                PartnerName = sncViewModel.PartnerName,
                QualityOfProtection = sncViewModel.QualityOfProtection.Convert(),
                LibraryPath = sncViewModel.LibraryPath,
                SncUsername = sncViewModel.SncUsername,
                SncPassword = sncViewModel.SncPassword,
                SncMyName = sncViewModel.SncMyName
            };
        }

        /// <summary>
        /// Installs username and password details, copying both strings as they are, so null or
        /// empty values pass through unchecked.
        /// </summary>
        private static void SetUsernamePasswordSettings(SapCredentialsInfo sapCredentialsInfo, UsernamePasswordViewModel usernamePasswordViewModel)
        {
            if (sapCredentialsInfo == null)
            {
                throw new ArgumentException("sapCredentialsInfo");
            }
            if (usernamePasswordViewModel == null)
            {
                throw new ArgumentException("usernamePasswordViewModel");
            }

            sapCredentialsInfo.CredentialsDetails = new SapCredentialsDetailsUsernamePasswordInfo {
                Username = usernamePasswordViewModel.Username,
                Password = usernamePasswordViewModel.Password
            };
        }

        #endregion
    }
}
