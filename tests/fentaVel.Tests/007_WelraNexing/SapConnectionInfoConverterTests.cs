/*
 * Tests SapConnectionInfoConverter, which turns a SapConnectionViewModel into connection info, for
 * two cases: a gateway server with username and password built by ApplicationServer, and a message
 * server with SNC. Each converted result is checked field by field. It is then opened for real
 * through EstablishConnectionToSapCommand, and a bad logon must throw ERPException with an
 * RFC_LOGON_FAILURE message. ApplicationServer, Extended and Open are internal so that
 * SapTableSnapshotToModelMapperTests can reuse them. The last test checks that details not
 * matching their server or credentials type are refused.
 */
using System;
using dalriVio.Extensions;
using dalriVio.Helper;
using dalriVio.ViewModels;
using ERPConnect;
using fentaVel.PrivacyProtection;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands;
using Xunit;

namespace fentaVel.Tests.WelraNexing
{
    public sealed class SapConnectionInfoConverterTests
    {
        internal static SapConnectionViewModel ApplicationServer(string password)
        {
            // NetWeaver RFC with a gateway server and system number, plus username and password
            // credentials; only the password varies, so callers can try both a good and a bad
            // logon.
            return new SapConnectionViewModel
            {
                LibraryType = EConnectionLibraryType.NetweaverRfc,
                ServerViewModel = new ServerViewModel
                {
                    Type = EServerType.GatewayServer,
                    ServerAddress = "sapnpl.example.local",
                    DetailsViewModel = new GatewayServerViewModel { SystemNumber = "00" }
                },
                CredentialsViewModel = new CredentialsViewModel
                {
                    Type = ECredentialsType.UsernamePassword,
                    Client = "001",
                    Language = "EN",
                    DetailsViewModel = new UsernamePasswordViewModel { Username = "DEVELOPER", Password = password }
                }
            };
        }

        private static SapConnectionViewModel MessageServerWithSnc(string sncUsername, string sncPassword)
        {
            // Classic RFC, load balancing through a message server with logon group and SID, and
            // SNC credentials using NTLM with privacy protection; only the SNC user and password
            // vary.
            return new SapConnectionViewModel
            {
                LibraryType = EConnectionLibraryType.ClassicRfc,
                ServerViewModel = new ServerViewModel
                {
                    Type = EServerType.MessageServer,
                    ServerAddress = "sapnpl-ms.example.local",
                    DetailsViewModel = new MessageServerViewModel { LogonGroup = "PUBLIC", Sid = "NPL" }
                },
                CredentialsViewModel = new CredentialsViewModel
                {
                    Type = ECredentialsType.Snc,
                    Client = "001",
                    Language = "DE",
                    DetailsViewModel = new SncViewModel
                    {
                        Mechanism = ESncMechanism.Ntlm,
                        QualityOfProtection = ESncQualityOfProtection.Privacy,
                        PartnerName = "p:CN=NPL",
                        SncUsername = sncUsername,
                        SncPassword = sncPassword
                    }
                }
            };
        }

        // As the test app's progress dialog builds it (GetExtendedSapConnectionInfo).
        internal static ExtendedSapConnectionInfo Extended(SapConnectionViewModel viewModel)
        {
            // The RFC function name and type are set on the converted info before it is wrapped
            // with a crypter for the connect command.
            var sapConnectionInfo = viewModel.ToSapConnectionInfo();
            sapConnectionInfo.RfcFunctionName = "/SELDELOR/RFC_SAPCONNECTOR";
            sapConnectionInfo.RfcFunctionType = ERfcFunctionType.Standard.ToESapRfcFunctionType();

            return new ExtendedSapConnectionInfo
            {
                SapConnectionInfo = sapConnectionInfo,
                Crypter = CrypterFactory.DefaultCrypter()
            };
        }

        /// <summary>
        /// Opens a live connection; the caller owns the returned R3Connection and disposes it.
        /// </summary>
        internal static R3Connection Open(SapConnectionViewModel viewModel)
        {
            return new EstablishConnectionToSapCommand(Extended(viewModel)).Connect(false);
        }

        [Fact]
        public void ApplicationServerWithUsernamePassword_ConvertsAndOpens_WrongPasswordRefused()
        {
            // Called here in its static form; the SNC test calls the same converter as an
            // extension method.
            var info = SapConnectionInfoConverter.ToSapConnectionInfo(ApplicationServer("Down1oad!"));

            Assert.Equal(ESapConnectionInfoLibraryType.NetweaverRfc, info.LibraryType);
            Assert.False(info.IsLoadBalancing);
            Assert.Equal("sapnpl.example.local", info.Server.ServerAddress);
            Assert.Equal("00", Assert.IsType<SapServerDetailsGatewayServerInfo>(info.Server.ServerDetails).SystemNumber);
            Assert.Equal("001", info.Credentials.Client);
            Assert.Equal("EN", info.Credentials.Language);
            var details = Assert.IsType<SapCredentialsDetailsUsernamePasswordInfo>(info.Credentials.CredentialsDetails);
            Assert.Equal("DEVELOPER", details.Username);
            Assert.Equal("Down1oad!", details.Password);

            using (var connection = Open(ApplicationServer("Down1oad!")))
            {
                Assert.True(connection.IsOpen);
                // The NetweaverRfc library type must show up as the NWRFC client protocol on the
                // opened connection.
                Assert.Equal(ClientProtocol.NWRFC, connection.Protocol);
            }

            // This password differs from the accepted one only in the case of its first letter,
            // and the logon must still be refused.
            var refused = Assert.Throws<ERPException>(() => Open(ApplicationServer("down1oad!")));
            Assert.StartsWith("RFC_LOGON_FAILURE", refused.Message);
        }

        [Fact]
        public void MessageServerWithSnc_ConvertsAndOpensWithSncUser_WithoutUserRefused()
        {
            var info = MessageServerWithSnc("AUDITOR", "Read0nly!").ToSapConnectionInfo();

            Assert.Equal(ESapConnectionInfoLibraryType.ClassicRfc, info.LibraryType);
            Assert.True(info.IsLoadBalancing);
            var server = Assert.IsType<SapServerDetailsMessageServerInfo>(info.Server.ServerDetails);
            Assert.Equal("PUBLIC", server.LogonGroup);
            Assert.Equal("NPL", server.Sid);
            var snc = Assert.IsType<SapCredentialsDetailsSncInfo>(info.Credentials.CredentialsDetails);
            Assert.Equal(ESapCredentialsDetailsSncMechanism.Ntlm, snc.Mechanism);
            Assert.Equal(ESapCredentialsDetailsSncQualityOfProtection.Privacy, snc.QualityOfProtection);
            Assert.Equal("p:CN=NPL", snc.PartnerName);
            Assert.Equal("AUDITOR", snc.SncUsername);

            // Opening through the message server must give a load-balanced connection on SID NPL
            // with SNC enabled.
            using (var connection = Open(MessageServerWithSnc("AUDITOR", "Read0nly!")))
            {
                Assert.True(connection.IsOpen);
                Assert.True(connection.UsesLoadBalancing);
                Assert.Equal("NPL", connection.SID);
                Assert.True(connection.SNCSettings.Enabled);
            }

            // Without an SNC user and password the logon must fail, even though the mechanism and
            // partner name are still set.
            var refused = Assert.Throws<ERPException>(() => Open(MessageServerWithSnc(null, null)));
            Assert.StartsWith("RFC_LOGON_FAILURE", refused.Message);
        }

        [Fact]
        public void DetailsNotMatchingTheirType_AreRefused()
        {
            var serverMismatch = ApplicationServer("Down1oad!");
            // Only Type changes, so the details stay a GatewayServerViewModel, which does not
            // match a message server.
            serverMismatch.ServerViewModel.Type = EServerType.MessageServer;
            // The assertion compares the whole Message, so any extra text in the converter's
            // exception would break this test.
            Assert.Equal("messageServerViewModel",
                Assert.Throws<ArgumentException>(() => serverMismatch.ToSapConnectionInfo()).Message);

            var credentialsMismatch = ApplicationServer("Down1oad!");
            credentialsMismatch.CredentialsViewModel.Type = ECredentialsType.Snc;
            // In the same way, SNC credentials holding username and password details must be
            // refused with the message sncViewModel.
            Assert.Equal("sncViewModel",
                Assert.Throws<ArgumentException>(() => credentialsMismatch.ToSapConnectionInfo()).Message);

            // Assert.Throws matches the exact type, so a null view model must raise
            // ArgumentException itself, not a subclass such as ArgumentNullException.
            Assert.Throws<ArgumentException>(() => SapConnectionInfoConverter.ToSapConnectionInfo(null));
        }
    }
}
