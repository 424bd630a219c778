/*
 * Contract for SAP connections and their credentials. Connections can be loaded, fetched, added,
 * saved, deleted and cloned, and credentials are added, saved and deleted under a connection id.
 * It also checks whether connections exist and reads an installation number for a connection
 * snapshot.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface ISapConnectionManagementService
    {
        List<IConnectionSnapshot> LoadConnections(Guid sessionId);

        IConnectionSnapshot GetConnectionById(Guid sessionId, Guid connectionId);

        /// <summary>
        /// Unlike GetConnectionById, this also takes a credential id and wraps the outcome in a
        /// TryGetResult instead of returning the snapshot directly.
        /// </summary>
        TryGetResult<IConnectionSnapshot> TryGetConnectionById(Guid sessionId, Guid connectionId, Guid credentialId);

        void AddConnection(Guid sessionId, IConnectionSnapshot connection);

        void SaveConnection(Guid sessionId, IConnectionSnapshot connection);

        void DeleteConnection(Guid sessionId, Guid connectionId);

        void CloneConnection(Guid sessionId, Guid connectionId);

        void AddCredential(Guid sessionId, Guid connectionId, ICredentialsSnapshot credential);

        void SaveCredential(Guid sessionId, Guid connectionId, ICredentialsSnapshot credential);

        void DeleteCredential(Guid sessionId, Guid connectionId, Guid credentialId);

        // returns if the given SAP connection exists or not
        bool SapConnectionExists(Guid sessionId, Guid sapConnectionId);

        // return if the given SAP connections exist or not
        List<bool> SapConnectionsExist(Guid sessionId, List<Guid> sapConnectionIds);

        string GetInstallationNumber(Guid sessionId, IConnectionSnapshot connection);
    }
}
