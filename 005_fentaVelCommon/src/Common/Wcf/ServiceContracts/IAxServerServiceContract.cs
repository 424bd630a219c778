/*
 * WCF service contract for Ax endpoint settings: saving, loading and deleting endpoint items,
 * reading engagements and an activity for a stored item, and running tests. Every operation takes
 * a session Guid as its first argument. Each one declares ExporterFault as the typed fault it may
 * return to clients.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    /// <summary>
    /// The Namespace value becomes part of the contract's XML names, so changing it breaks existing
    /// clients.
    /// </summary>
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface IAxServerServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveAxSettingsItem(Guid sessionId, AxEndpointDto item);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<AxEndpointDto> LoadAxSettingsItems(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void DeleteAxSettingsItem(Guid sessionId, Guid objectId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<AxApiEngagementDto> LoadEngagements(Guid sessionId, Guid objectId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        AxApiActivityDto LoadActivity(Guid sessionId, Guid objectId, string activityIdentifier);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        AxTestResultDto TestAx(Guid sessionId, AxTestCaseDto testCase);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        AxTestResultDto TestExistingAx(Guid sessionId, Guid objectId);
    }
}
