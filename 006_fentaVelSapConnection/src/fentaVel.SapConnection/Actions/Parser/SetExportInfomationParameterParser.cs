/*
 * Builds SetExportInformationParameters from three objects in the message. Connection is parsed by
 * ConnectionParser, SapTable by SapTableParser, and ReadTableExportSettings is deserialized
 * directly. The connection and table are passed on as immutable snapshots.
 */
using static fentaVel.Common.Models.SapConnection.ConnectionFactory;
using fentaVel.Common.Models.SapData;
using static fentaVel.Common.Models.SapData.SapDataFactory;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fentaVel.SapConnection.Actions.Parser
{
    public static class SetExportInfomationParameterParser
    {
        public static SetExportInformationParameters Parse(JObject setExportInformationParametersMessage)
        {
            ConnectionImpl connection = ConnectionParser.Parse((JObject)setExportInformationParametersMessage.GetValue("Connection"));
            // All three keys must be present as objects. Connection and SapTable are removed from
            // the caller's message after parsing, and the parsers also change the nested objects.
            setExportInformationParametersMessage.Remove("Connection");
            SapTableImpl table = SapTableParser.Parse((JObject)setExportInformationParametersMessage.GetValue("SapTable"));
            setExportInformationParametersMessage.Remove("SapTable");
            ReadTableExportSettings readTableExportSettings = JsonConvert.DeserializeObject<ReadTableExportSettings>(((JObject)setExportInformationParametersMessage.GetValue("ReadTableExportSettings")).ToString());
            var result = new SetExportInformationParameters(connection.ToImmutable(), table.ToImmutable(), readTableExportSettings);
            return result;
        }
    }
}
