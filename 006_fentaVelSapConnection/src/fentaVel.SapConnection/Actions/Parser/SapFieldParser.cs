/*
 * Deserializes one field object straight into SapFieldImpl; SapTableParser calls this once for
 * each entry of a table's Fields array.
 */
using static fentaVel.Common.Models.SapData.SapDataFactory;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fentaVel.SapConnection.Actions.Parser
{
    public static class SapFieldParser
    {
        public static SapFieldImpl Parse(JObject field)
        {
            return JsonConvert.DeserializeObject<SapFieldImpl>(field.ToString());
        }
    }
}
