using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using alteRen;
using alteRen.Actions;
using alteRen.Actions.Implementations;
using Xunit;

namespace fentaVel.Tests.alteRen
{
	// alone: the websocket port is chosen from the range the IPC tests use too (first free port from 11337)
	[CollectionDefinition(nameof(AlteRenServerRoundTripTests), DisableParallelization = true)]
	public sealed class AlteRenServerCollection
	{
	}

	/// <summary>The server spawns the real client executable (built beside the tests) and sends it messages.</summary>
	[Collection(nameof(AlteRenServerRoundTripTests))]
	public sealed class AlteRenServerRoundTripTests
	{
		private static readonly string ClientExe = Path.Combine(AppContext.BaseDirectory, "alteRen.Client");
		private static readonly TimeSpan AnswerTimeout = TimeSpan.FromSeconds(30);

		[Fact]
		public void Ping_ComesBackPong_TenTimesInARow()
		{
			var server = new AlteRenServer(ClientExe);
			try
			{
				server.Start();
				var ping = new PingWebsocketAction();
				for (var i = 0; i < 10; i++)
				{
					Assert.Equal("Pong", ping.ParseResultFromClient(SendWithinTimeout(server, ping.CreateMessageForClient())));
				}
			}
			finally
			{
				StopAndWaitForClientsToExit(server);
			}
		}

		[Fact]
		public void UnregisteredActionType_ComesBackAsErrorNamingTheType()
		{
			var server = new AlteRenServer(ClientExe);
			try
			{
				server.Start();
				var error = Assert.Throws<WebsocketException>(() => SendWithinTimeout(server, new WebsocketMessage(WebsocketActionType.Export)));
				Assert.Contains("Export", error.Message);
			}
			finally
			{
				StopAndWaitForClientsToExit(server);
			}
		}

		// a lost message would keep SendAndWaitForResponse waiting for an hour: fail instead
		private static WebsocketMessage SendWithinTimeout(AlteRenServer server, WebsocketMessage message)
		{
			var sending = Task.Run(() => server.SendAndWaitForResponse(message));
			Assert.True(Task.WaitAny(new Task[] { sending }, AnswerTimeout) == 0, $"no answer to {message.ActionType} within {AnswerTimeout}");
			return sending.GetAwaiter().GetResult();
		}

		private static void StopAndWaitForClientsToExit(AlteRenServer server)
		{
			server.Stop();
			// the server looks for a dead client every 500 ms: a client respawned after Stop() would be there after a second
			Thread.Sleep(1000);
			var watch = Stopwatch.StartNew();
			while (ClientProcessesOfThisProcess().Any() && watch.Elapsed < TimeSpan.FromSeconds(15))
			{
				Thread.Sleep(100);
			}
			Assert.Empty(ClientProcessesOfThisProcess());
		}

		// live alteRen.Client processes whose parent is this test process (read from /proc/PID/stat: "pid (comm) state ppid ...")
		private static int[] ClientProcessesOfThisProcess()
		{
			return Process.GetProcessesByName("alteRen.Client").Select(p => p.Id).Where(pid =>
			{
				try
				{
					var fields = File.ReadAllText($"/proc/{pid}/stat").Split(") ")[1].Split(' ');
					return fields[0] != "Z" && int.Parse(fields[1]) == Environment.ProcessId;
				}
				catch (IOException)
				{
					return false;
				}
			}).ToArray();
		}
	}
}
