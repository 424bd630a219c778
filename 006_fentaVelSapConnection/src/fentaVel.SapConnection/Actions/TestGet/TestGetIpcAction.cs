/*
 * Runs the table-get test for a connection sent over HTTP. Handle reads the request body, takes
 * its "Connection" object, converts it with ConnectionParser and calls HandleRequest.
 * HandleRequest passes the connection's ToImmutable() form to SapTableGetTester and wraps its
 * result. ConvertJson deserializes the reply directly with Newtonsoft.Json, with no custom parser
 * involved.
 */
namespace fentaVel.SapConnection.Actions.TestGet
{
    using System.Threading.Tasks;

    using quaveBex.Ipc;
    using fentaVel.SapConnection.Actions.Parser;
    using fentaVel.SapConnection.Api;

    using EmbedIO;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class TestGetIpcAction : IpcAction<TestGetRequest, TestGetResponse>
    {
        public override bool IsLargeData { get; set; }

        protected override TestGetResponse HandleRequest(TestGetRequest data)
        {
            var api = new SapTableGetTester();
            var result = api.Test(data.Connection.ToImmutable());
            return new TestGetResponse
            {
                Result = result
            };
        }

        protected override TestGetResponse ConvertJson(string response)
        {
            return JsonConvert.DeserializeObject<TestGetResponse>(response);
        }

        public override async Task<object> Handle(IHttpContext httpContext)
        {
            var jsonString = await httpContext.GetRequestBodyAsStringAsync();
            var content = JObject.Parse(jsonString);
            var connectionRaw = (JObject)content.GetValue("Connection");
			var connection = ConnectionParser.Parse(connectionRaw);

            return this.HandleRequest(new TestGetRequest
            {
                Connection = connection
            });
        }

        public override string UrlPath { get; set; } = "/testGetIpc";
    }
}
