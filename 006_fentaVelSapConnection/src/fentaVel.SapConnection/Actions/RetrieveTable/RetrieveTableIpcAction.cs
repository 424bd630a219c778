/*
 * Serves the retrieve-table request over HTTP and reads back its reply. Handle reads the body,
 * pulls out "Parameters", converts them with SapTableRetrievingParametersParser and runs
 * HandleRequest synchronously, which asks SapTableRetriever for the table. ConvertJson reverses
 * the path on the receiving side: it reads the "Result" member and passes it to
 * SapTableRetrievingResultParser instead of using plain deserialization.
 */
namespace fentaVel.SapConnection.Actions.RetrieveTable
{
    using System.Threading.Tasks;

    using quaveBex.Ipc;
    using fentaVel.SapConnection.Actions.Parser;
    using fentaVel.SapConnection.Api;

    using EmbedIO;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class RetrieveTableIpcAction : IpcAction<RetrieveTableRequest, RetrieveTableResponse>
    {
        /// <summary>
        /// Never assigned here, so it stays false unless set from outside.
        /// </summary>
        public override bool IsLargeData { get; set; }

        protected override RetrieveTableResponse HandleRequest(RetrieveTableRequest data)
        {
            var api = new SapTableRetriever();
            var result = api.Retrieve(data.Parameters);
            return new RetrieveTableResponse
            {
                Result = result
            };
        }

        protected override RetrieveTableResponse ConvertJson(string response)
        {
            var responseRaw = (JObject)JObject.Parse(response).GetValue("Result");
            var result = SapTableRetrievingResultParser.Parse(responseRaw);
            return new RetrieveTableResponse
            {
                Result = result
            };
        }

        public override async Task<object> Handle(IHttpContext httpContext)
        {
            var jsonString = await httpContext.GetRequestBodyAsStringAsync();
            var content = JObject.Parse(jsonString);
            var parametersRaw = (JObject)content.GetValue("Parameters");
            var parameters = SapTableRetrievingParametersParser.Parse(parametersRaw);
            return this.HandleRequest(new RetrieveTableRequest
            {
                Parameters = parameters
            });
        }

        public override string UrlPath { get; set; } = "/retrieveTable";
    }
}
