/*
 * Starts an IPC server on a free localhost port with the ping and kill actions, and calls them
 * over HTTP. A ping answers pong, and a ping with another word ends in a wrapped server error. A
 * kill stops the server listening.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using quaveBex.Ipc;
using quaveBex.Ipc.Helper;
using quaveBex.Ipc.KillAction;
using quaveBex.Ipc.Ping;
using Xunit;

namespace fentaVel.Tests.quaveBexIpc
{
    // One class: its tests run one after another, so PortFinder never hands the same port to two servers.
    [Collection("Ports")]
    public sealed class IpcServerPingKillTests
    {
        /// <summary>
        /// url is the address the client actions send to; the server is already started when it is
        /// returned.
        /// </summary>
        private static IpcServer StartServer(out string url)
        {
            var port = PortFinder.GetNextFreePort();
            url = $"http://localhost:{port}";
            var server = new IpcServer(port);
            server.Add(new IpcPingAction());
            server.Add(new IpcKillAction());
            server.Start();
            return server;
        }

        [Fact]
        public async Task Ping_AnswersPong()
        {
            using var server = StartServer(out var url);

            var response = await new IpcPingAction().SendAsync(url, new IpcPingRequest());

            Assert.Equal("pong", response.Pong);
        }

        [Fact]
        public async Task Ping_WithAnotherWord_Answers500_AndThrowsWrappedExceptionAfterRetries()
        {
            // IpcAction retries a 500 answer MaxRetries times, 1 s apart (fixed in the code): this test takes ~11 s.
            using var server = StartServer(out var url);

            var ex = await Assert.ThrowsAsync<WrappedException>(
                () => new IpcPingAction().SendAsync(url, new IpcPingRequest { Ping = "pang" }));

            Assert.Equal("Something went wrong.", ex.Message);
        }

        [Fact]
        public async Task Kill_StopsTheServerListening()
        {
            using var server = StartServer(out var url);
            Assert.True(server.IsListening);

            // The server may still be listening when the kill answer arrives, so IsListening is
            // polled every 50 ms for up to 5 s.
            Assert.NotNull(await new IpcKillAction().SendAsync(url, new IpcKillRequest()));

            var watch = Stopwatch.StartNew();
            while (server.IsListening && watch.ElapsedMilliseconds < 5000)
                await Task.Delay(50);
            Assert.False(server.IsListening);
            // A ping to the stopped server is refused with WrapperConvertException.
            await Assert.ThrowsAsync<WrapperConvertException>(() => new IpcPingAction().SendAsync(url, new IpcPingRequest()));
        }
    }
}
