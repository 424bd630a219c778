/*
 * Builds a SapTableRetrievingResult. Table is parsed with SapTableParser only when it is present
 * and has values; otherwise it is left for the plain deserializer.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.SapData;
using fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fentaVel.SapConnection.Actions.Parser
{
	public static class SapTableRetrievingResultParser
	{
		public static SapTableRetrievingResult Parse(JObject rawResult)
		{
			rawResult.TryGetValue(nameof(SapTableRetrievingResult.Table), out var sapTableJToken);
			
			// Example: Table given as {} has no values, so it stays in rawResult and goes through
			// JsonConvert with the rest of the object.
			var sapTable = sapTableJToken != null && sapTableJToken.HasValues ? SapTableParser.Parse((JObject)sapTableJToken) : null;
			if (sapTableJToken != null && sapTableJToken.HasValues)
			{
				rawResult.Remove(nameof(SapTableRetrievingResult.Table));
			}
			

			var result = JsonConvert.DeserializeObject<SapTableRetrievingResult>(rawResult.ToString());
			if (sapTableJToken != null && sapTableJToken.HasValues)
			{
				result.Table = sapTable?.ToImmutable();	
			}
            
            return result;
		}
	}
}
