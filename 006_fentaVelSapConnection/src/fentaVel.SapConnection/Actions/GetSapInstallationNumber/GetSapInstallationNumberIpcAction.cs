/*
 * Serves /getSapInstallationNumber. Handle parses the Connection object from the JSON body with
 * ConnectionParser, wraps it in a request and calls HandleRequest. HandleRequest gives an
 * immutable snapshot of that connection to SapConnectionInstallationNumberExtractor and returns
 * the extractor's result inside the response.
 */
using System.Threading.Tasks;
using quaveBex.Ipc;
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Actions.Parser;
using fentaVel.SapConnection.Api;
using EmbedIO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fentaVel.SapConnection.Actions.GetSapInstallationNumber
{
	public class GetSapInstallationNumberIpcAction : IpcAction<GetSapInstallationNumberRequest, GetSapInstallationNumberResponse>
	{
		public override bool IsLargeData { get; set; } = false;
		protected override GetSapInstallationNumberResponse HandleRequest(GetSapInstallationNumberRequest data)
		{
			var extractor = new SapConnectionInstallationNumberExtractor(data.Connection.ToImmutable());
			SapConnectionInstallationNumberExtractionResult result = extractor.Extract();
			
			var responseObject = new GetSapInstallationNumberResponse
			{
				Result = result
			};

			return responseObject;
		}

		/// <summary>
		/// Deserializes a JSON string into the response type using default Json.NET settings.
		/// </summary>
		protected override GetSapInstallationNumberResponse ConvertJson(string response)
		{
			return JsonConvert.DeserializeObject<GetSapInstallationNumberResponse>(response);
		}

		public override string UrlPath { get; set; } = "/getSapInstallationNumber";
		public override async Task<object> Handle(IHttpContext httpContext)
		{
			var requestBody = await httpContext.GetRequestBodyAsStringAsync();
			// Parsed with default settings, unlike the export action's raised depth limit. The
			// body must contain a Connection object.
			var request = JObject.Parse(requestBody);
			var connection = ConnectionParser.Parse((JObject)request.GetValue("Connection"));

			var getSapInstallationNumberRequest =
				new GetSapInstallationNumberRequest
				{
					Connection = connection
				};

			return HandleRequest(getSapInstallationNumberRequest);
		}
	}
}
