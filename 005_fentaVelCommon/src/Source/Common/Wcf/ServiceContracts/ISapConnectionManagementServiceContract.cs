/*
 * Declares the WCF contract for SAP connections and their credentials. It loads, adds, saves,
 * deletes and clones connections, and adds, saves and deletes credentials under a connection id.
 * It also reads an installation number and checks whether connections exist. Each operation takes
 * a session Guid and may fault with ExporterFault.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using fentaVel.Common.Dtos.SapConnection;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface ISapConnectionManagementServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<ConnectionDto> LoadConnections(Guid sessionId);

        /// <summary>
        /// Returns the ConnectionDto directly, while TryGetConnectionById also takes a credential
        /// id and wraps its answer in a TryGetResultConnectionDto that callers must inspect.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        ConnectionDto GetConnectionById(Guid sessionId, Guid connectionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        TryGetResultConnectionDto TryGetConnectionById(Guid sessionId, Guid connectionId, Guid credentialId);

        /// <summary>
        /// AddConnection and SaveConnection both take a full ConnectionDto, so the operation
        /// chosen, not the DTO, separates a new entry from an existing one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void AddConnection(Guid sessionId, ConnectionDto connection);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveConnection(Guid sessionId, ConnectionDto connection);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void DeleteConnection(Guid sessionId, Guid connectionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void CloneConnection(Guid sessionId, Guid connectionId);

        /// <summary>
        /// Credentials are always addressed through the id of their parent connection.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void AddCredential(Guid sessionId, Guid connectionId, CredentialsDto credential);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveCredential(Guid sessionId, Guid connectionId, CredentialsDto credential);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void DeleteCredential(Guid sessionId, Guid connectionId, Guid credentialId);

        /// <summary>
        /// Takes a whole ConnectionDto rather than an id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        string GetInstallationNumber(Guid sessionId, ConnectionDto connection);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool SapConnectionExists(Guid sessionId, Guid sapConnectionId);

        /// <summary>
        /// Batch form of SapConnectionExists, which returns a list of bools for a list of ids
        /// instead of a single flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<bool> SapConnectionsExist(Guid sessionId, List<Guid> sapConnectionIds);
    }
}
