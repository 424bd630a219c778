/*
 * Declares a single WCF operation that fetches a SAP table by name through a connection item and
 * credential.
 */
using System;
using System.ServiceModel;
using fentaVel.Common.Dtos.SapData;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface ISapDataServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        SapTableDto GetTable(Guid sessionId, string tableName, Guid connectionItemId, Guid credentialId);
    }
}
