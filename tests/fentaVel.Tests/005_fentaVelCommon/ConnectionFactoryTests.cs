/*
 * Builds a connection with one username-and-password credential through the factory. It checks the
 * snapshot, the copy back to a mutable object, filtering by credential owner and the round trip
 * through the DTO mapper. The last test changes one value at a time on a fresh connection and
 * checks the code ToImmutable raises for each refused value.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapConnection.Interfaces;
using Xunit;

namespace fentaVel.Tests.Common
{
    public sealed class ConnectionFactoryTests
    {
        /// <summary>
        /// Builds the mutable credential and its details and freezes them with ToImmutable, so
        /// credential validation, such as the quote check at the end, runs inside this helper.
        /// </summary>
        private static ICredentialsSnapshot Credentials(Guid ownerId, string password)
        {
            var details = ConnectionFactory.CredentialsDetailsUsernamePassword();
            details.Username = "EXPORTER";
            details.Password = password;

            var credentials = ConnectionFactory.Credentials();
            credentials.OwnerId = ownerId;
            credentials.Client = "800";
            credentials.Language = "EN";
            credentials.TestDownloadTablename = "t001";
            credentials.CredentialsDetails = details;
            return credentials.ToImmutable();
        }

        /// <summary>
        /// The credential is both added and selected, so the snapshot has a selected credential to
        /// check.
        /// </summary>
        private static IConnection Connection(ICredentialsSnapshot credentials)
        {
            var connection = ConnectionFactory.Connection();
            connection.Description = "Production ERP";
            connection.ServerName = "sap-prd.example";
            connection.SystemNumber = "00";
            connection.Sid = "PRD";
            connection.Credentials.Add(credentials);
            connection.SelectedCredential = credentials;
            return connection;
        }

        [Fact]
        public void Connection_ToImmutable_KeepsItsValuesAndCredentials()
        {
            var owner = Guid.NewGuid();
            var credentials = Credentials(owner, "secret");
            var snapshot = Connection(credentials).ToImmutable();

            Assert.Equal("sap-prd.example", snapshot.ServerName);
            Assert.Equal("PRD", snapshot.Sid);
            // The builder sets neither the connection type nor the variable string length, so
            // these are the values ToImmutable gives them by default.
            Assert.Equal(EConnectionType.ClassicRfc, snapshot.ConnectionType);
            Assert.Equal(256, snapshot.VariableStringLength);
            // The table name was set as "t001" and comes back in upper case.
            Assert.Equal("T001", snapshot.SelectedCredential.TestDownloadTablename);
            var details = Assert.IsAssignableFrom<ICredentialsDetailsUsernamePasswordSnapshot>(snapshot.SelectedCredential.CredentialsDetails);
            Assert.Equal("EXPORTER", details.Username);

            var mutable = snapshot.ToMutableObject();
            Assert.Equal(snapshot.ObjectId, mutable.ObjectId);
            Assert.Equal("Production ERP", mutable.Description);

            // the owner keeps the credential; another user loses it, and the selection with it
            mutable.FilterCredentialsForUser(owner);
            Assert.Single(mutable.Credentials);
            mutable.FilterCredentialsForUser(Guid.NewGuid());
            Assert.Empty(mutable.Credentials);
            Assert.Null(mutable.SelectedCredential);
        }

        [Fact]
        public void Connection_RoundTripsThroughItsDto()
        {
            var credentials = Credentials(Guid.NewGuid(), "secret");
            var connection = Connection(credentials);
            connection.IsLoadBalancing = true;
            connection.LogonGroup = "PUBLIC";
            var snapshot = connection.ToImmutable();

            // Load balancing and a logon group are set so the DTO has to carry them; the asserts
            // below show the password also survives the round trip.
            var back = ConnectionModelDtoMapper.ToModel(ConnectionModelDtoMapper.ToDto(snapshot));

            Assert.Equal(snapshot.ObjectId, back.ObjectId);
            Assert.Equal(EConnectionType.ClassicRfc, back.ConnectionType);
            Assert.True(back.IsLoadBalancing);
            Assert.Equal("PUBLIC", back.LogonGroup);
            Assert.Equal(snapshot.RfcFunctionName, back.RfcFunctionName);
            Assert.Equal(snapshot.RfcFunctionType, back.RfcFunctionType);
            Assert.Equal(credentials.ObjectId, Assert.Single(back.Credentials).ObjectId);
            Assert.Equal("800", back.SelectedCredential.Client);
            var details = Assert.IsAssignableFrom<ICredentialsDetailsUsernamePasswordSnapshot>(back.SelectedCredential.CredentialsDetails);
            Assert.Equal("secret", details.Password);
        }

        [Fact]
        public void Connection_ToImmutable_RefusesWhatItsValidatorsRefuse()
        {
            var credentials = Credentials(Guid.NewGuid(), "secret");

            // Each case starts from a fresh connection with the shared valid credential and
            // changes one value, so only that one validator can fail.
            void Refused(ExceptionErrorCodes code, Action<IConnection> change)
            {
                var connection = Connection(credentials);
                change(connection);
                var error = Assert.Throws<ExporterException>(() => connection.ToImmutable());
                Assert.Equal(code, error.ErrorCode);
                Assert.True(error.IsExpected);
            }

            Refused(ExceptionErrorCodes.ConnectionValidationSidNullOrWhitespace, c => c.Sid = " ");
            // "PRD" passes and "PROD" fails, so the SID may have at most three characters.
            Refused(ExceptionErrorCodes.ConnectionValidationSidTooLong, c => c.Sid = "PROD");
            // The slash makes the description unusable as a file name.
            Refused(ExceptionErrorCodes.ConnectionvalidationDescriptionNoValidFilename, c => c.Description = "ERP/PRD");
            // Load balancing without a logon group is refused.
            Refused(ExceptionErrorCodes.ConnectionValidationLogonGroupIsNullOrWhitespace, c => c.IsLoadBalancing = true);
            // Turning on the connection-wide password without setting one is refused, and the next
            // line refuses setting one without turning it on.
            Refused(ExceptionErrorCodes.ConnectionValidationUseConnectionWidePasswordInvalid, c => c.UseConnectionWidePassword = true);
            Refused(ExceptionErrorCodes.ConnectionValidationConnectionWideInvalidOperation, c => c.ConnectionWidePassword = "shared");
            // 5 is outside the accepted security levels, while the value left unset in every other
            // case passes.
            Refused(ExceptionErrorCodes.ConnectionValidationSecurityLevelOutOfRange, c => c.SecurityLevel = 5);

            // The quote check fails when the helper freezes the credential, before any connection
            // is built.
            var quoted = Assert.Throws<ExporterException>(() => Credentials(Guid.NewGuid(), "se'cret"));
            Assert.Equal(ExceptionErrorCodes.CredentialsDetailsPasswordContainsQuotes, quoted.ErrorCode);
        }
    }
}
