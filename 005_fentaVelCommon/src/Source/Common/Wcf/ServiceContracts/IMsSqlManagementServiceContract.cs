/*
 * Declares the WCF contract for Microsoft SQL Server as a data sink. It tests server and database
 * connections, either from connection data the caller supplies or from a stored connection given
 * by id. It manages stored connections and their mappings from databases to SAP connections, lists
 * a server's databases, and saves and loads the master-data export settings. Test operations
 * return void, so the only way they can report a failure is an ExporterFault. Stored entries are
 * addressed by a Guid named objectId.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement;
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.Dtos.SapConnection;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface IMsSqlManagementServiceContract
    {
        /// <summary>
        /// Tests connection data sent by the caller, while TestExistingMsSqlServerConnection tests
        /// a stored connection identified by objectId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void TestMsSqlServerConnection(Guid sessionId, MsSqlServerConnectionDataDto connection);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void TestExistingMsSqlServerConnection(Guid sessionId, Guid objectId);

        /// <summary>
        /// Adds a database name to the server connection data, so the check reaches one database
        /// and not only the server.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void TestMsSqlDatabaseConnection(Guid sessionId, MsSqlServerConnectionDataDto connection, string database);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void TestExistingMsSqlDatabaseConnection(Guid sessionId, Guid objectId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<MsSqlServerConnectionDataDto> GetAllMsSqlConnections(Guid sessionId);

        /// <summary>
        /// Takes the objectId of a stored connection and returns mappings, not connections.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<MsSqlDatabaseToSapConnectionMappingDto> GetValidMsSqlMappingsForMsSqlConnection(Guid sessionId, Guid objectId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<ConnectionDto> GetUnmappedSapConnections(Guid sessionId);

        /// <summary>
        /// Resolves a list of mapping Guids into SAP ConnectionDto entries.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<ConnectionDto> GetSapConnectionsForMappings(Guid sessionId, List<Guid> mappings);

        /// <summary>
        /// Takes a list of connection item ids and returns a single bool for all of them, unlike
        /// the void tests above, which can report a failure only by a fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool IsConnectionToMsSqlDatabasePossible(Guid sessionId, List<Guid> connectionItemIds);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool CanUseMsSqlDatasink(Guid sessionId);

        /// <summary>
        /// SaveMsSqlConnection and UpdateMsSqlConnection take the same DTO, so callers must pick
        /// the right one for a new or an existing entry; the mapping operations below follow the
        /// same pattern.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveMsSqlConnection(Guid sessionId, MsSqlServerConnectionDataDto connection);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void UpdateMsSqlConnection(Guid sessionId, MsSqlServerConnectionDataDto connection);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void DeleteMsSqlConnection(Guid sessionId, Guid objectId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveMsSqlMapping(Guid sessionId, MsSqlDatabaseToSapConnectionMappingDto mapping);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void UpdateMsSqlMapping(Guid sessionId, MsSqlDatabaseToSapConnectionMappingDto mapping);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void DeleteMsSqlMapping(Guid sessionId, Guid objectId);

        /// <summary>
        /// Lists database names on a stored connection, given its Guid, as plain strings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<string> LoadMsSqlDatabases(Guid sessionId, Guid connectionObjectId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveMsSqlMasterDataExportSettings(Guid sessionId, MsSqlServerExportSettingsMasterDataDto settings);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        MsSqlServerExportSettingsMasterDataDto LoadMsSqlMasterDataExportSettings(Guid sessionId);
    }
}
