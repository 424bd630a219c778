/*
 * Declares per-session operations that link users to SAP connections by id and that query which
 * users do or do not have access to a given SAP system.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Usermanagement.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IUserSapAccessManagementService
    {
        void AddSapConnectionToUser(Guid sessionId, Guid userId, Guid sapConnectionId);
        void RemoveSapConnectionFromUser(Guid sessionId, Guid userId, Guid sapConnectionId);

        List<IUserSnapshot> GetUsersWithAccessToSapSystem(Guid sessionId, Guid sapSystemId);

        /// <summary>
        /// Yes-or-no counterpart of GetUsersWithNoAccessToSapSystem that returns no user snapshots.
        /// </summary>
        bool HasUsersWithNoAccessToSapSystem(Guid sessionId, Guid sapSystemId);

        List<IUserSnapshot> GetUsersWithNoAccessToSapSystem(Guid sessionId, Guid sapSystemId);

    }
}
