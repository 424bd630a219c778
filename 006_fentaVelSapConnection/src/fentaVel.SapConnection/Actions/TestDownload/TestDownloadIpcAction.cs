/*
 * Runs the test download for a connection sent over HTTP. Handle reads the request body, takes its
 * "Connection" object, converts it with ConnectionParser and calls HandleRequest. HandleRequest
 * gives the connection's ToImmutable() form to SapTableDownloadTester and wraps its result.
 * ConvertJson reads the reply with plain Newtonsoft.Json deserialization, so the result type has
 * to deserialize without a custom parser.
 */
namespace fentaVel.SapConnection.Actions.TestDownload
{
    using System.Threading.Tasks;

    using quaveBex.Ipc;
    using fentaVel.SapConnection.Actions.Parser;
    using fentaVel.SapConnection.Api;

    using EmbedIO;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class TestDownloadIpcAction : IpcAction<TestDownloadRequest, TestDownloadResponse>
    {
        public override bool IsLargeData { get; set; }

        protected override TestDownloadResponse HandleRequest(TestDownloadRequest data)
        {
            var api = new SapTableDownloadTester();
            var result = api.Test(data.Connection.ToImmutable());
            return new TestDownloadResponse
            {
                Result = result
            };
        }

        protected override TestDownloadResponse ConvertJson(string response)
        {
            return JsonConvert.DeserializeObject<TestDownloadResponse>(response);
        }

        public override async Task<object> Handle(IHttpContext httpContext)
        {
            var jsonString = await httpContext.GetRequestBodyAsStringAsync();
            var content = JObject.Parse(jsonString);
            var connectionRaw = (JObject)content.GetValue("Connection");
			var connection = ConnectionParser.Parse(connectionRaw);

            return this.HandleRequest(new TestDownloadRequest
            {
                Connection = connection
            });
        }

        public override string UrlPath { get; set; } = "/testDownloadIpc";
    }
}
