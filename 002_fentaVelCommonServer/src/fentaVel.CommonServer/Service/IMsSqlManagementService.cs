/*
 * Contract for MS SQL Server datasinks: stored server connections, mappings from databases to SAP
 * connections, and master data export settings. Connection tests come in pairs at both server and
 * database level, one for unsaved connection data and one for a stored object id. Queries cover
 * all connections, the valid mappings of one connection, SAP connections without a mapping or
 * belonging to given mappings, and the database names reachable through a stored connection. Every
 * call carries a session id.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IMsSqlManagementService
    {
        void TestMsSqlServerConnection(Guid sessionId, IMsSqlServerConnectionDataSnapshot connection);

        void TestExistingMsSqlServerConnection(Guid sessionId, Guid objectId);

        /// <summary>
        /// Unlike the server-level test, this one takes the target database name separately from
        /// the connection data.
        /// </summary>
        void TestMsSqlDatabaseConnection(Guid sessionId, IMsSqlServerConnectionDataSnapshot connection, string database);

        void TestExistingMsSqlDatabaseConnection(Guid sessionId, Guid objectId);

        List<IMsSqlServerConnectionDataSnapshot> GetAllMsSqlConnections(Guid sessionId);

        List<IMsSqlDatabaseToSapConnectionMappingSnapshot> GetValidMsSqlMappingsForMsSqlConnection(Guid sessionId, Guid objectId);

        List<IConnectionSnapshot> GetUnmappedSapConnections(Guid sessionId);

        List<IConnectionSnapshot> GetSapConnectionsForMappings(Guid sessionId, List<Guid> mappings);

        /// <summary>
        /// Answers for a whole list of connection item ids at once, returning a single bool.
        /// </summary>
        bool IsConnectionToMsSqlDatabasePossible(Guid sessionId, List<Guid> connectionItemIds);

        /// <summary>
        /// Takes only the session, so the answer is not tied to any one connection.
        /// </summary>
        bool CanUseMsSqlDatasink(Guid sessionId);

        void SaveMsSqlConnection(Guid sessionId, IMsSqlServerConnectionDataSnapshot connection);

        void UpdateMsSqlConnection(Guid sessionId, IMsSqlServerConnectionDataSnapshot connection);

        void DeleteMsSqlConnection(Guid sessionId, Guid objectId);

        void SaveMsSqlMapping(Guid sessionId, IMsSqlDatabaseToSapConnectionMappingSnapshot mapping);

        void UpdateMsSqlMapping(Guid sessionId, IMsSqlDatabaseToSapConnectionMappingSnapshot mapping);

        void DeleteMsSqlMapping(Guid sessionId, Guid objectId);

        List<string> LoadMsSqlDatabases(Guid sessionId, Guid connectionObjectId);

        void SaveMsSqlMasterDataExportSettings(Guid sessionId, IMsSqlServerExportSettingsMasterDataSnapshot settings);

        IMsSqlServerExportSettingsMasterDataSnapshot LoadMsSqlMasterDataExportSettings(Guid sessionId);
    }
}
