/*
 * Provides the /ping action, which checks that the server answers. The client sends an
 * IpcPingRequest whose Ping defaults to "ping", and the server replies with Pong set to "pong" as
 * JSON.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using EmbedIO;

namespace quaveBex.Ipc.Ping
{
    public class IpcPingAction : IpcAction<IpcPingRequest, IpcPingResponse>
    {
        public override string UrlPath { get; set; } = "/ping";
        public override bool IsLargeData { get; set; }

        public override async Task<object> Handle(IHttpContext httpContext)
        {
            var raw = await httpContext.GetRequestBodyAsStringAsync();
            var request = JsonConvert.DeserializeObject<IpcPingRequest>(raw, new JsonSerializerSettings {TypeNameHandling = TypeNameHandling.None });
            return HandleRequest(request);
        }

        protected override IpcPingResponse HandleRequest(IpcPingRequest data)
        {
            if (data.Ping.Equals("ping", StringComparison.InvariantCultureIgnoreCase))
                return new IpcPingResponse { Pong = "pong" };

            // Any other value throws, and the server turns that into a 500. The client then
            // retries with one-second pauses before raising a WrappedException. A null request or
            // a null Ping throws at Equals instead, with the same outcome.
            throw new Exception("Something went wrong.");
        }

        protected override IpcPingResponse ConvertJson(string response)
        {
            return JsonConvert.DeserializeObject<IpcPingResponse>(response, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.None });
        }
    }

    public class IpcPingRequest
    {
        public string Ping { get; set; } = "ping";
    }

    public class IpcPingResponse
    {
        public string Pong { get; set; }
    }
}
