/*
 * Serves /isSapConnectionReachable. Handle parses the Connection object from the JSON body with
 * ConnectionParser and calls HandleRequest. HandleRequest runs SapConnectionIsReachableTester on
 * an immutable snapshot of that connection and returns the test result in the response.
 */
using System.Threading.Tasks;
using quaveBex.Ipc;
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Actions.Parser;
using fentaVel.SapConnection.Api;
using EmbedIO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fentaVel.SapConnection.Actions.IsSapConnectionReachable
{
	public class IsSapConnectionReachableIpcAction : IpcAction<IsSapConnectionReachableRequest, IsSapConnectionReachableResponse>
	{
		public override bool IsLargeData { get; set; } = false;
		protected override IsSapConnectionReachableResponse HandleRequest(IsSapConnectionReachableRequest data)
		{
			var tester = new SapConnectionIsReachableTester(data.Connection.ToImmutable());
			SapConnectionIsReachableTestResult result = tester.Test();

			IsSapConnectionReachableResponse responseObject = new IsSapConnectionReachableResponse
			{
				Result = result
			};

			return responseObject;
		}

		/// <summary>
		/// Deserializes a JSON string into the response type using default Json.NET settings.
		/// </summary>
		protected override IsSapConnectionReachableResponse ConvertJson(string response)
		{
			return JsonConvert.DeserializeObject<IsSapConnectionReachableResponse>(response);
		}

		public override string UrlPath { get; set; } = "/isSapConnectionReachable";
		public override async Task<object> Handle(IHttpContext httpContext)
		{
			string requestBody = await httpContext.GetRequestBodyAsStringAsync();
			// Parsed with default settings; the body must contain a Connection object.
			JObject request = JObject.Parse(requestBody);
			var connection = ConnectionParser.Parse((JObject)request.GetValue("Connection"));

			var sapConnectionIsReachableRequest =
				new IsSapConnectionReachableRequest()
				{
					Connection = connection
				};

			return HandleRequest(sapConnectionIsReachableRequest);
		}

		
	}
}
