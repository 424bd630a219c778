/*
 * Runs the host flow once, start to finish, and prints each step. One mutable connection from
 * Connection() is shared by all requests: requests that have a Connection property get it
 * directly, and parameter objects get connection.ToImmutable(). Send blocks on each IPC call, so
 * the actions run strictly one after another. The retrieve result decides whether the export runs
 * and supplies its table. The alteRen server starts only after the using block has disposed the
 * wrapper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using alteRen;
using alteRen.Actions.Implementations;
using fentaVel.Common.Models.QueryConditions.Interfaces;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Queries;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection;
using fentaVel.SapConnection.Actions.Export;
using fentaVel.SapConnection.Actions.GetSapInstallationNumber;
using fentaVel.SapConnection.Actions.IsSapConnectionReachable;
using fentaVel.SapConnection.Actions.RetrieveTable;
using fentaVel.SapConnection.Actions.TestDownload;
using fentaVel.SapConnection.Actions.TestGet;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using static fentaVel.Common.Models.SapConnection.ConnectionFactory;

namespace fentaVel.Example
{
    /// <summary>
    /// The host's part, as the fentaVel server does it: starts the SAP connection wrapper, calls each of its actions
    /// against the SAP system of stubs/ERPConnect, then starts alteRen with its client and pings it. Prints each result.
    /// args: [table] [filter] [wrapper path] [alteRen client path]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Arguments are positional, so giving a wrapper path also means giving a table and a
            // filter; with no arguments the run reads VBAK where WAERK = 'EUR'.
            var table = args.Length > 0 ? args[0] : "VBAK";
            var filter = args.Length > 1 ? args[1] : "WAERK = 'EUR'";
            var wrapperPath = args.Length > 2 ? args[2] : Path.Combine(AppContext.BaseDirectory, "fentaVel.SapConnection");
            var clientPath = args.Length > 3 ? args[3] : Path.Combine(AppContext.BaseDirectory, "alteRen.Client");
            var logger = LoggingFactory.Instance.GetLogger("Example");
            var connection = Connection();

            // The using block disposes the wrapper even when a Send throws; in that case the
            // explicit Stop below is never reached.
            using (var wrapper = new SapConnectionWrapperProcess(wrapperPath, logger))
            {
                // Start runs before the first Send, since every request is addressed to
                // wrapper.Host.
                wrapper.Start();
                Print("wrapper started", wrapper.Host);

                Print("isSapConnectionReachable", Send(new IsSapConnectionReachableIpcAction(), wrapper, new IsSapConnectionReachableRequest { Connection = connection }).Result);
                Print("getSapInstallationNumber", Send(new GetSapInstallationNumberIpcAction(), wrapper, new GetSapInstallationNumberRequest { Connection = connection }).Result);
                // The retrieve response is kept, not just printed: its FailureReason gates the
                // export and its Table is passed into SetExportInformationParameters.
                var retrieved = Send(new RetrieveTableIpcAction(), wrapper, new RetrieveTableRequest { Parameters = new SapTableRetrievingParameters(connection.ToImmutable(), 0, table, false) }).Result;
                Print("retrieveTable", retrieved);
                Print("testGet", Send(new TestGetIpcAction(), wrapper, new TestGetRequest { Connection = connection }).Result);
                Print("testDownload", Send(new TestDownloadIpcAction(), wrapper, new TestDownloadRequest { Connection = connection }).Result);

                // the server exports only a table it retrieved
                if (retrieved.FailureReason == ESapTableRetrievingFailureReason.None)
                {
                    // The filter text becomes a single condition; the default filter WAERK = 'EUR'
                    // gives a one-element list.
                    var conditions = new List<ICondition> { QueryConverter.ConvertStringToQuery(filter, false) };
                    var export = Send(new ExportIpcAction(), wrapper, new ExportRequest
                    {
                        ExportInformationParameters = new SetExportInformationParameters(connection.ToImmutable(), retrieved.Table, new ReadTableExportSettings(1000, null)),
                        ExportParameters = new SapExportParameters(conditions, null)
                    });
                    Print($"export {table} where {filter}", export);
                }

                wrapper.Stop();
                Print("wrapper stopped", wrapper.Host);
            }

            // The alteRen part needs no SAP connection and runs only after the wrapper has been
            // disposed.
            var server = new AlteRenServer(clientPath);
            server.Start();
            var ping = new PingWebsocketAction();
            // The same PingWebsocketAction builds the outgoing message and parses the reply, so
            // both sides of the exchange are defined in one place.
            Print("alteRen ping", ping.ParseResultFromClient(server.SendAndWaitForResponse(ping.CreateMessageForClient())));
            server.Stop();
            Print("alteRen stopped", clientPath);
        }

        // the sample system of stubs/ERPConnect/sap-system.json
        private static ConnectionImpl Connection()
        {
            var credentials = ConnectionFactory.Credentials();
            credentials.Client = "001";
            credentials.Language = "EN";
            var details = ConnectionFactory.CredentialsDetailsUsernamePassword();
            details.Username = "DEVELOPER";
            details.Password = "Down1oad!";
            credentials.CredentialsDetails = details;

            // The stub R3Connection.Open checks the host and the user name ignoring case, the
            // system number as a number, the client ignoring case and the password exactly against
            // its system file; a mismatch raises RFC_COMMUNICATION_FAILURE or RFC_LOGON_FAILURE.
            var connection = (ConnectionImpl)ConnectionFactory.Connection();
            connection.Description = "NPL";
            connection.ServerName = "sapnpl.example.local";
            connection.SystemNumber = "00";
            connection.Sid = "NPL";
            connection.Credentials.Add(credentials.ToImmutable());
            // SelectedCredential is read back from the list rather than taken from credentials, so
            // it is the object that Add stored.
            connection.SelectedCredential = connection.Credentials[0];
            return connection;
        }

        private static TResponse Send<TRequest, TResponse>(quaveBex.Ipc.IpcAction<TRequest, TResponse> action, SapConnectionWrapperProcess wrapper, TRequest request)
        {
            // Blocks on the task through Result; with CancellationToken.None a call cannot be
            // cancelled, and a failure reaches Main as an AggregateException.
            return action.SendAsync(wrapper.Host, request, CancellationToken.None).Result;
        }

        private static void Print(string what, object result)
        {
            // StringEnumConverter writes enums by name, so a successful retrieve prints
            // FailureReason as None rather than 0.
            Console.WriteLine($"{what}: {JsonConvert.SerializeObject(result, new StringEnumConverter())}");
        }
    }
}
