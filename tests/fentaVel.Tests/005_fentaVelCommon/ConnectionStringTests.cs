/*
 * Checks that the connection string helper builds a SQL Server connection string from an immutable
 * server snapshot in two cases: once with a username and password login, and once with Windows
 * authentication. It also checks that the helper rejects a blank catalog name. A second test
 * checks that converting mutable server data to its immutable form refuses a missing password, a
 * quoted password and a blank server address, each with its own error code. The Server helper
 * builds the mutable server data that both tests then change step by step.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Helper;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using Xunit;

namespace fentaVel.Tests.Common
{
    public sealed class ConnectionStringTests
    {
        /// <summary>
        /// Builds mutable server data with a fixed name and address. The address contains a
        /// backslash, which the expected strings keep unchanged inside quotes.
        /// </summary>
        private static IMsSqlServerConnectionData Server(IMsSqlServerAuthentification authentification)
        {
            var server = MsSqlManagementFactory.ServerConnectionData();
            server.Name = "Reporting";
            server.ServerAddress = @"sql01\EXPORT";
            server.Authentification = authentification;
            return server;
        }

        [Fact]
        public void CreateConnectionString_OfASqlAndOfAWindowsLogin()
        {
            // The password holds a semicolon, which separates pairs in a connection string. The
            // expected string keeps it inside single quotes, so it does not split the pair.
            var login = MsSqlManagementFactory.MsSqlServerAuthentification();
            login.Username = "exporter";
            login.Password = "pa;ss";

            // With a catalog argument the expected string ends with Initial Catalog. Without one
            // the expected string has no catalog, and Integrated Security=SSPI takes the place of
            // user and password.
            Assert.Equal(@"Data Source='sql01\EXPORT';User ID='exporter';Password='pa;ss';Initial Catalog='ERP_PRD'",
                MsSqlManagementHelper.CreateConnectionString(Server(login).ToImmutable(), "ERP_PRD"));
            Assert.Equal(@"Data Source='sql01\EXPORT';Integrated Security=SSPI",
                MsSqlManagementHelper.CreateConnectionString(Server(MsSqlManagementFactory.WindowsAuthentification()).ToImmutable()));

            // A catalog of only whitespace is refused with ArgumentException rather than an
            // ExporterException, although building the snapshot itself succeeded.
            Assert.Throws<ArgumentException>(() => MsSqlManagementHelper.CreateConnectionString(Server(login).ToImmutable(), " "));
        }

        [Fact]
        public void ServerConnectionData_ToImmutable_RefusesAnIncompleteLogin()
        {
            var login = MsSqlManagementFactory.MsSqlServerAuthentification();
            login.Username = "exporter";
            // The same mutable server object is reused, and each following step changes one value
            // before calling ToImmutable again. The order of these steps decides which code is
            // expected.
            var server = Server(login);
            Assert.Equal(ExceptionErrorCodes.MsSqlServerSqlServerAuthentificationPasswordNullOrWhitespace,
                Assert.Throws<ExporterException>(() => server.ToImmutable()).ErrorCode);

            // A single quote in the password gets its own error code. Values in the built string
            // are wrapped in single quotes, as the first test shows.
            login.Password = "it's";
            Assert.Equal(ExceptionErrorCodes.MsSqlServerSqlServerAuthentificationPasswordContainsQuotes,
                Assert.Throws<ExporterException>(() => server.ToImmutable()).ErrorCode);

            // The password still contains a quote here, yet the address code is expected, so a
            // blank address is reported ahead of the login's faults.
            server.ServerAddress = "";
            Assert.Equal(ExceptionErrorCodes.MsSqlServerConnectionDataServerAddressNullOrWhitespace,
                Assert.Throws<ExporterException>(() => server.ToImmutable()).ErrorCode);
        }
    }
}
