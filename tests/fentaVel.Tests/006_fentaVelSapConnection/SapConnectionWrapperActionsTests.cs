/*
 * Drives each IPC action of the SAP connection wrapper by sending to the Host of the wrapper that
 * SapConnectionWrapperFixture starts: ping and stop, reachability, installation number, table
 * retrieval, the two test actions and export. Requests carry a connection from Connection, built
 * the way a server builds one. RetrieveAsync wraps table retrieval, which the export test also
 * uses to learn field offsets. Failures are expected inside the response as FailureReason values
 * and messages. Only the ping test starts and stops its own wrapper; all the others share the
 * fixture's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using fentaVel.Common.Models.QueryConditions;
using fentaVel.Common.Models.QueryConditions.Interfaces;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.PrivacyProtection;
using fentaVel.SapConnection;
using fentaVel.SapConnection.Actions.Export;
using fentaVel.SapConnection.Actions.GetSapInstallationNumber;
using fentaVel.SapConnection.Actions.IsSapConnectionReachable;
using fentaVel.SapConnection.Actions.RetrieveTable;
using fentaVel.SapConnection.Actions.TestDownload;
using fentaVel.SapConnection.Actions.TestGet;
using quaveBex.Ipc.Ping;
using Xunit;
using Xunit.Abstractions;
using static fentaVel.Common.Models.SapConnection.ConnectionFactory;

namespace fentaVel.Tests.SapConnection
{
    // Each job of the wrapper through its IPC action, against the sample SAP system (stubs/ERPConnect/sap-system.json).
    // "Ports": PortFinder hands the same first free port to callers that ask before either listens.
    [Collection("Ports")]
    public sealed class SapConnectionWrapperActionsTests : IClassFixture<SapConnectionWrapperFixture>
    {
        /// <summary>
        /// Address of the fixture's shared wrapper; every test but the ping test sends to it.
        /// </summary>
        private readonly string _host;
        private readonly ITestOutputHelper _output;

        /// <summary>
        /// xUnit passes the class fixture, made once for all tests of this class, and a per-test
        /// output helper whose lines appear with that test's result.
        /// </summary>
        public SapConnectionWrapperActionsTests(SapConnectionWrapperFixture fixture, ITestOutputHelper output)
        {
            _host = fixture.Wrapper.Host;
            _output = output;
        }

        // A connection as a server builds it: ConnectionFactory, one selected username/password credential.
        private static ConnectionImpl Connection(string username = "DEVELOPER", string password = "Down1oad!")
        {
            var details = ConnectionFactory.CredentialsDetailsUsernamePassword();
            details.Username = username;
            details.Password = password;
            var credentials = ConnectionFactory.Credentials();
            credentials.Client = "001";
            credentials.Language = "DE";
            credentials.CredentialsDetails = details;
            var selected = credentials.ToImmutable();

            // The cast to ConnectionImpl gives access to the setters and the Credentials list; the
            // same immutable credential is both added to that list and selected.
            var connection = (ConnectionImpl)ConnectionFactory.Connection();
            connection.Description = "NPL sample";
            connection.ServerName = "sapnpl.example.local";
            connection.SystemNumber = "00";
            connection.Sid = "NPL";
            connection.Credentials.Add(selected);
            connection.SelectedCredential = selected;
            return connection;
        }

        /// <summary>
        /// Each call builds a fresh connection with the default DEVELOPER logon and asks for one
        /// table's fields at the given privacy protection level.
        /// </summary>
        private Task<RetrieveTableResponse> RetrieveAsync(string tablename, int privacyProtectionLevel) =>
            new RetrieveTableIpcAction().SendAsync(_host, new RetrieveTableRequest
            {
                Parameters = new SapTableRetrievingParameters(Connection().ToImmutable(), privacyProtectionLevel, tablename, false)
            }, CancellationToken.None);

        [Fact]
        public async Task PingAndStop_WrapperAnswersPong_AndItsProcessIsGoneAfterStop()
        {
            // A private wrapper, not the fixture's, because this test stops it and the other tests
            // of the class still need theirs running.
            var wrapper = SapConnectionWrapperFixture.StartWrapper();
            var process = SapConnectionWrapperFixture.ProcessOf(wrapper);

            var response = await new IpcPingAction().SendAsync(wrapper.Host, new IpcPingRequest(), CancellationToken.None);
            Assert.Equal("pong", response.Pong);
            Assert.False(process.HasExited);

            // StopAndWaitForExit disposes the wrapper and waits up to 10 s for the process to end;
            // ExitCode can only be read once the process has exited.
            Assert.True(SapConnectionWrapperFixture.StopAndWaitForExit(wrapper), "the wrapper process still runs 10 s after Stop");
            Assert.Equal(0, process.ExitCode);
        }

        [Fact]
        public async Task IsSapConnectionReachable_GoodLogonNoFailure_WrongPasswordAnswersLogonFailure()
        {
            var action = new IsSapConnectionReachableIpcAction();

            // The default logon, DEVELOPER with Down1oad!, must be reported as reachable with no
            // failure reason.
            var good = await action.SendAsync(_host, new IsSapConnectionReachableRequest { Connection = Connection() }, CancellationToken.None);
            Assert.Equal(ESapConnectionIsReachableTestFailureReason.None, good.Result.FailureReason);

            var wrong = await action.SendAsync(_host, new IsSapConnectionReachableRequest { Connection = Connection("AUDITOR", "Wrong0ne!") }, CancellationToken.None);
            _output.WriteLine($"wrong password: {wrong.Result}");
            // A bad logon is reported inside the result as ErpException, with the SAP error text
            // carried in ExceptionMessage.
            Assert.Equal(ESapConnectionIsReachableTestFailureReason.ErpException, wrong.Result.FailureReason);
            Assert.Contains("RFC_LOGON_FAILURE", wrong.Result.ExceptionMessage);
        }

        [Fact]
        public async Task GetSapInstallationNumber_AnswersTheSystemsNumber()
        {
            var response = await new GetSapInstallationNumberIpcAction().SendAsync(_host,
                new GetSapInstallationNumberRequest { Connection = Connection() }, CancellationToken.None);

            Assert.Equal(ESapConnectionInstallationNumberExtractionFailureReason.None, response.Result.FailureReason);
            Assert.Equal("0020270862", response.Result.InstallationNumber);
        }

        [Fact]
        public async Task RetrieveTable_FieldsLengthsOffsets_PrivacyListCryptedAtLevel2RefusedAtLevel4_UnknownTableNotFound()
        {
            var level2 = (await RetrieveAsync("KNA1", 2)).Result;
            Assert.Equal(ESapTableRetrievingFailureReason.None, level2.FailureReason);
            var fields = level2.Table.Fields;
            Assert.Equal(new[] { "MANDT", "KUNNR", "LAND1", "NAME1", "ORT01", "ERDAT" }, fields.Select(f => f.Name));
            Assert.Equal(new[] { 3, 10, 3, 35, 35, 8 }, fields.Select(f => f.Length));
            // Offsets follow from the lengths: each is the previous offset plus the previous
            // length, 0+3=3, 3+10=13, 13+3=16, 16+35=51, 51+35=86, so the last field ends at 94.
            Assert.Equal(new[] { 0, 3, 13, 16, 51, 86 }, fields.Select(f => f.Offset));
            // Key fields are the leading MANDT and KUNNR, in the same order as in Fields.
            Assert.Equal(new[] { "MANDT", "KUNNR" }, level2.Table.KeyFields.Select(f => f.Name));
            var name1 = fields.Single(f => f.Name == "NAME1");
            Assert.True(name1.HasToBeCrypted);
            Assert.True(name1.IsExportable);
            Assert.Equal(CryptingHelper.MaxCryptingLength(35), name1.CryptedLength);
            Assert.False(fields.Single(f => f.Name == "KUNNR").HasToBeCrypted);

            // At level 4 the table is still retrieved without failure; only NAME1's export flag
            // changes, while KUNNR stays exportable.
            var level4 = (await RetrieveAsync("KNA1", 4)).Result;
            Assert.Equal(ESapTableRetrievingFailureReason.None, level4.FailureReason);
            Assert.False(level4.Table.Fields.Single(f => f.Name == "NAME1").IsExportable);
            Assert.True(level4.Table.Fields.Single(f => f.Name == "KUNNR").IsExportable);

            // An unknown table answers NotFound with a null Table rather than an empty one.
            var unknown = (await RetrieveAsync("ZNOTHERE", 0)).Result;
            _output.WriteLine($"unknown table: {unknown}");
            Assert.Equal(ESapTableRetrievingFailureReason.NotFound, unknown.FailureReason);
            Assert.Null(unknown.Table);
        }

        [Fact]
        public async Task TestGet_ResolvesTheTestTable()
        {
            var response = await new TestGetIpcAction().SendAsync(_host, new TestGetRequest { Connection = Connection() }, CancellationToken.None);

            Assert.Equal(ESapTableGetTestFailureReason.None, response.Result.FailureReason);
        }

        [Fact]
        public async Task TestDownload_ReadsRowsOfTheTestTable()
        {
            var response = await new TestDownloadIpcAction().SendAsync(_host, new TestDownloadRequest { Connection = Connection() }, CancellationToken.None);

            Assert.Equal(ESapTableDownloadTestFailureReason.None, response.Result.FailureReason);
        }

        [Fact]
        public async Task Export_WithFilterCondition_AnswersOnlyTheMatchingRows()
        {
            // Retrieving VBAK first supplies both the table description the export needs and the
            // VBELN offset and length used to cut the order number out of each record.
            var table = (await RetrieveAsync("VBAK", 0)).Result.Table;
            // Both conditions must hold, so only rows with AUART TA and WAERK EUR are expected
            // back.
            var filter = new List<ICondition>
            {
                new Condition("AUART", EOperatorType.Equal, "TA", true),
                new Condition("WAERK", EOperatorType.Equal, "EUR", true),
            };
            var request = new ExportRequest
            {
                ExportInformationParameters = new SetExportInformationParameters(Connection().ToImmutable(), table, ReadTableExportSettings.DefaultSettings()),
                ExportParameters = new SapExportParameters(filter, null),
            };

            // The response holds one result per stage (setting export information, connecting,
            // exporting), and each must report None before the records are read.
            var response = await new ExportIpcAction().SendAsync(_host, request, CancellationToken.None);

            Assert.Equal(ESetExportInformationFailureReason.None, response.ExportInformationResult.FailureReason);
            Assert.Equal(EConnectForExportFailureReason.None, response.ConnectForExportResult.FailureReason);
            Assert.Equal(ESapExportResultFailureReason.None, response.SapExportResult.FailureReason);
            var records = response.SapExportResult.Records;
            _output.WriteLine("VBAK where AUART = 'TA' AND WAERK = 'EUR':");
            foreach (var record in records)
            {
                _output.WriteLine($"[{record}]");
            }

            var vbeln = table.Fields.Single(f => f.Name == "VBELN");
            // Records are fixed-width strings, so the order number is the substring at VBELN's
            // Offset for its Length; the three numbers must match exactly and in this order.
            Assert.Equal(new[] { "0000004711", "0000004712", "0000004716" }, records.Select(r => r.Substring(vbeln.Offset, vbeln.Length)));

            // a failed export answers its failure result (no 500): a filter on a field VBAK lacks
            request.ExportParameters = new SapExportParameters(new List<ICondition> { new Condition("NOFIELD", EOperatorType.Equal, "X", true) }, null);
            // Only ExportParameters is replaced; the export information and connection of the
            // first request are sent again unchanged.
            var failed = (await new ExportIpcAction().SendAsync(_host, request, CancellationToken.None)).SapExportResult;
            _output.WriteLine($"unknown filter field: {failed}");
            Assert.Equal(ESapExportResultFailureReason.ErpException, failed.FailureReason);
            // On failure Records is null, not an empty list.
            Assert.Null(failed.Records);
        }
    }
}
