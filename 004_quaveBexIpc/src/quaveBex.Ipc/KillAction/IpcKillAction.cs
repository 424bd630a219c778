/*
 * Provides the /kill action. The server reads an empty IpcKillRequest and returns an empty
 * IpcKillResponse, and IpcServer treats that response type as the signal to shut itself down.
 * IsLargeData stays false, so the reply goes through the JSON path, where that check runs.
 */
using System;
using System.Threading.Tasks;
using EmbedIO;
using Newtonsoft.Json;

namespace quaveBex.Ipc.KillAction {
    public class IpcKillAction : IpcAction<IpcKillRequest, IpcKillResponse>
    {
        public override string UrlPath { get; set; } = "/kill";
        public override bool IsLargeData { get; set; }

        public override async Task<object> Handle(IHttpContext httpContext)
        {
            var raw = await httpContext.GetRequestBodyAsStringAsync();
            var request = JsonConvert.DeserializeObject<IpcKillRequest>(raw, new JsonSerializerSettings {TypeNameHandling = TypeNameHandling.None});
            return HandleRequest(request);
        }

        protected override IpcKillResponse HandleRequest(IpcKillRequest data)
        {
            // The request content is ignored; returning this type is what triggers shutdown.
            return new IpcKillResponse();    
        }
        
        protected override IpcKillResponse ConvertJson(string response) 
        {
            return JsonConvert.DeserializeObject<IpcKillResponse>(response, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.None });
        }
    }

    public class IpcKillRequest
    {
        
    }

    public class IpcKillResponse
    {
        
    }
}
