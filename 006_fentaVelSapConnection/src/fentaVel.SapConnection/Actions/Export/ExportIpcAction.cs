/*
 * Serves the /export endpoint. Handle reads the JSON body and builds an ExportRequest from two
 * parts, the export information and the export parameters, using the parsers. HandleRequest then
 * runs three processors in a fixed order: setting export information, connecting, and exporting.
 * All three share one ExportInformationData. Each step runs only if the one before it reports no
 * failure reason, and the result of each step that ran is copied into the response, so a caller
 * can see where the chain stopped.
 */
using System.Threading.Tasks;
using quaveBex.Ipc;
using fentaVel.Common.Models.SapData;
using fentaVel.SapConnection.Actions.Parser;
using fentaVel.SapConnection.Api;
using EmbedIO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fentaVel.SapConnection.Actions.Export
{
    public class ExportIpcAction : IpcAction<ExportRequest, ExportResponse>
    {
        public override bool IsLargeData { get; set; } = true;
        protected override ExportResponse HandleRequest(ExportRequest data)
        {
            var response = new ExportResponse();

            // Passed to all three processors; the SAP connection that is closed after the export
            // is read from here.
            var exportInformationData = new ExportInformationData();

            var setExportInformationProcessor = new SetExportInformationProcessor(exportInformationData);
            var setExportInformationResult = setExportInformationProcessor.Process(data.ExportInformationParameters);

            response.ExportInformationResult = setExportInformationResult;

            if ((setExportInformationResult.FailureReason == ESetExportInformationFailureReason.None))
            {
                var connectForExportProcessor = new ConnectForExportProcessor(exportInformationData);
                var connectForExportResult = connectForExportProcessor.Process(new ConnectForExportParameters());

                response.ConnectForExportResult = connectForExportResult;

                if (connectForExportResult.FailureReason == EConnectForExportFailureReason.None)
                {
                    var exportProcessor = new ExportProcessor(exportInformationData);
                    var exportResult = exportProcessor.Process(data.ExportParameters);

                    // The connection is closed and disposed right after the export step and before
                    // the response is filled. The null-conditional operator skips both calls when
                    // SapConnection is null.
                    exportInformationData.SapConnection?.R3Connection.Close();
                    exportInformationData.SapConnection?.Dispose();
                    
                    response.SapExportResult = exportResult;
               
                }
            }
            
            return response;
        }

        protected override ExportResponse ConvertJson(string response)
        {
            // This action does not convert JSON responses; calling this always throws
            // NotSupportedException.
            throw new System.NotSupportedException();
        }

        public override string UrlPath { get; set; } = "/export";
        public override async Task<object> Handle(IHttpContext httpContext)
        {
            string requestBody = await httpContext.GetRequestBodyAsStringAsync();
            // MaxDepth 512 allows request bodies nested up to 512 levels; deeper input fails to
            // deserialize.
            var jObject = JsonConvert.DeserializeObject<JObject>(requestBody, new JsonSerializerSettings() {MaxDepth = 512});
            
            
            
            // Both keys must be present and hold objects. The parsers remove keys from the nested
            // objects they receive, so jObject is changed after these calls.
            var exportInformationParameters =
                SetExportInfomationParameterParser.Parse((JObject)jObject.GetValue("ExportInformationParameters"));
                
            var sapExportParameters =
                ExportParametersParser.Parse((JObject)jObject.GetValue("ExportParameters"));

            var exportRequest = new ExportRequest
            {
                ExportInformationParameters = exportInformationParameters,
                ExportParameters = sapExportParameters
            };
            
            return HandleRequest(exportRequest);
        }
    }
}
