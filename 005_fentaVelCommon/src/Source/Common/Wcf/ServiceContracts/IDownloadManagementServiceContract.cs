/*
 * Declares the WCF contract for cancelling a download by item id and for fetching predefined input
 * filter values with their description for a user, connection, credential and template.
 */
using System;
using System.ServiceModel;
using fentaVel.Common.Dtos.Download;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface IDownloadManagementServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void CancelDownload(Guid sessionId, Guid downloadItemId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        PredefinedInputFilterValuesDescriptionResultDto GetPredefinedInputFilterValuesAndDescription(Guid sessionId,
            Guid userId, Guid connectionId, Guid credentialId, string templateId);

        /// <summary>
        /// Has the same parameters and return type as the operation above, so clients choose
        /// between the two by name alone.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        PredefinedInputFilterValuesDescriptionResultDto GetLatestPredefinedInputFilterValuesAndDescription(
            Guid sessionId, Guid userId, Guid connectionId, Guid credentialId, string templateId);
    }
}
