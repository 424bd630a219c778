/*
 * Builds SapTableRetrievingParameters by parsing Connection separately with ConnectionParser and
 * deserializing the remaining properties directly. An immutable snapshot of the connection is
 * attached last.
 */
using fentaVel.Common.Models.SapConnection;
using static fentaVel.Common.Models.SapConnection.ConnectionFactory;
using fentaVel.Common.Models.SapData;
using fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fentaVel.SapConnection.Actions.Parser
{
	public static class SapTableRetrievingParametersParser
	{
		public static SapTableRetrievingParameters Parse(JObject parametersRaw)
		{
			JObject connectionJObject = (JObject)parametersRaw.GetValue(nameof(SapTableRetrievingParameters.Connection));
			// Removed from the caller's JObject so that the plain deserializer does not fill
			// Connection; it is set afterwards.
			parametersRaw.Remove(nameof(SapTableRetrievingParameters.Connection));

			var connection = ConnectionParser.Parse(connectionJObject);
			var result = JsonConvert.DeserializeObject<SapTableRetrievingParameters>(parametersRaw.ToString());

			result.Connection =
				connection.ToImmutable();

			return result;
		}
	}
}
