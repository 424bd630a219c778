/*
 * Hosts an EmbedIO web server on localhost at a given port and exposes each added IIpcAction as a
 * POST route at its UrlPath. Replies go out as protobuf for large-data actions and as JSON text
 * for the others. Unhandled exceptions become a 500 carrying the exception as JSON, which the
 * client side reads back. Start runs the server in the background along with a polling task that
 * stops and disposes it once KillWebserver is set, and a returned IpcKillResponse sets it.
 */
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Threading;
using System.Threading.Tasks;
using EmbedIO;
using EmbedIO.Actions;
using quaveBex.Ipc.KillAction;
using System.Runtime.CompilerServices;

namespace quaveBex.Ipc
{
    public class IpcServer : IDisposable
    {
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private string Host => $"http://localhost:{Port}/";
        private int Port { get; }
        private WebServer Server { get; }
        public bool IsListening => Server.Listener.IsListening;
        public bool KillWebserver { get; set; }

        public IpcServer(int port)
        {
            Port = port;
            Server = new WebServer(o => o
                .WithUrlPrefix(Host)
                .WithMode(EmbedIO.HttpListenerMode.EmbedIO));
        }

        public void Add(IIpcAction action)
        {
            Server.WithModule(
                new ActionModule(action.UrlPath, EmbedIO.HttpVerbs.Post, async (ctx) =>
                {
                    var responseObject = await action.Handle(ctx);
                    if (action.IsLargeData)
                    {
                        SendProtobuf(ctx, responseObject);
                        return;
                    }

                    await SendJsonAsync(ctx, responseObject);
                    // Runs only on the JSON path and only after the reply is written, so the
                    // caller gets its answer before the polling task shuts the server down.
                    CheckIfIsKillRequest(responseObject);
                }));
        }

        private async Task SendJsonAsync(IHttpContext ctx, object responseObject)
        {
            await ctx.SendStringAsync(JsonConvert.SerializeObject(responseObject), "application/text", System.Text.Encoding.UTF8);
        }

        private void SendProtobuf(IHttpContext ctx, object responseObject)
        {
            Serializer.Serialize(ctx.Response.OutputStream, responseObject);
        }

        public void Start()
        {
            Server.HandleUnhandledException(DataResponseForException);
            // Not awaited, so Start returns while the server keeps running until the token is
            // cancelled or the kill task disposes it.
            Server.RunAsync(_cancellationTokenSource.Token);
            WebServerKillTask();
        }

        private void WebServerKillTask()
        {
            Task.Run(async () =>
            {
                // Checks the flag once a second, so shutdown can lag a kill request by up to about
                // a second.
                while (Server.State != WebServerState.Stopped)
                {
                    if (!KillWebserver)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(1));
                        continue;
                    }

                    Server.Listener.Stop();
                    Server.Dispose();
                    break;
                }
            }, _cancellationTokenSource.Token);
        }
        
        private static async Task DataResponseForException(IHttpContext context, Exception exception) {
            context.Response.StatusCode = 500;
            context.Response.ContentType = "application/json";
            // Writes the exception's fields as JSON without type names. The client's
            // CheckException deserializes this body back into an Exception.
            var json = JsonConvert.SerializeObject(exception, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None, MaxDepth = 1 });

            using (var writer = context.OpenResponseText(new System.Text.UTF8Encoding(false), false, true))
            {
                await writer.WriteAsync(json).ConfigureAwait(false);
            }
        }

        private void CheckIfIsKillRequest(object responseObject)
        {
            if (responseObject is not IpcKillResponse)
                return;
            
            KillWebserver = true;
        }

        public void Stop()
        {
            Server.Listener.Stop();
            _cancellationTokenSource.Cancel();
        }
        
        public void Dispose()
        {
            Stop();
            _cancellationTokenSource?.Dispose();
            Server?.Dispose();
        }
    }
}
