/*
 * Builds a SapTableImpl by deserializing the table without its Fields array, then adding each
 * field parsed by SapFieldParser.
 */
using fentaVel.Common.Models.SapData.Interfaces;
using static fentaVel.Common.Models.SapData.SapDataFactory;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fentaVel.SapConnection.Actions.Parser
{
    public static class SapTableParser
    {
        public static SapTableImpl Parse(JObject table)
        {
            JArray fields = (JArray)table.GetValue("Fields");
            table.Remove("Fields");
            
            var result = JsonConvert.DeserializeObject<SapTableImpl>(table.ToString());
            
            // Fields must be present and are added in array order; for example, two entries mean
            // two Add calls.
            foreach (var field in fields)
            {
                result.Add((ISapField)SapFieldParser.Parse((JObject) field));   
            }

            return result;
        }
    }
}
