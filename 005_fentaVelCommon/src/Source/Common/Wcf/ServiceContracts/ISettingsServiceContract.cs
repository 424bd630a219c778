/*
 * Declares the WCF contract for export and log settings. It provides save and load pairs for the
 * ACL target format, CSV and SQLite master-data export settings and for the log archive settings,
 * plus a lookup of script names under a path. Each save takes a whole DTO and each load returns
 * one, with no id besides the session Guid, so a save replaces what the matching load returns.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.Dtos.Settings;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface ISettingsServiceContract
    {
        /// <summary>
        /// Takes a path string from the client and returns the names as a list of strings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<string> GetScriptNames(Guid sessionId, string path);

        /// <summary>
        /// Uses the same master-data DTO type for both the save and the load, and the CSV and
        /// SQLite pairs below follow this pattern.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveAclTargetFormatExportSettings(Guid sessionId, AclExportSettingsMasterDataDto setting);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        AclExportSettingsMasterDataDto LoadAclTargetFormatExportSettings(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveCsvExportSettings(Guid sessionId, CsvExportSettingsMasterDataDto setting);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        CsvExportSettingsMasterDataDto LoadCsvExportSettings(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveSqliteExportSettings(Guid sessionId, SqliteExportSettingsMasterDataDto setting);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        SqliteExportSettingsMasterDataDto LoadSqliteExportSettings(Guid sessionId);

        /// <summary>
        /// Log archive settings use a DTO from the settings namespace, not from the master-data
        /// one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveLogArchiveSettings(Guid sessionId, LogArchiveSettingsDto settings);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        LogArchiveSettingsDto LoadLogArchiveSettings(Guid sessionId);
    }
}
