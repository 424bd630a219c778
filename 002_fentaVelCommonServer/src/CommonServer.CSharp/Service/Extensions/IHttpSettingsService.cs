/*
 * Declares a per-session contract for reading and writing export and log archive settings, and for
 * listing script names under a path. Each settings kind comes as a Save/Load pair keyed by the
 * session id: Save takes a snapshot, and Load returns the same snapshot type.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface ISettingsService
    {
        /// <summary>
        /// Takes a path as well as the session id and returns the names as plain strings.
        /// </summary>
        List<string> GetScriptNames(Guid sessionId, string path);
        void SaveAclTargetFormatExportSettings(Guid sessionId, IAclExportSettingsMasterDataSnapshot setting);
        IAclExportSettingsMasterDataSnapshot LoadAclTargetFormatExportSettings(Guid sessionId);
        void SaveCsvExportSettings(Guid sessionId, ICsvExportSettingsMasterDataSnapshot setting);
        ICsvExportSettingsMasterDataSnapshot LoadCsvExportSettings(Guid sessionId);
        void SaveSqliteExportSettings(Guid sessionId, ISqliteExportSettingsMasterDataSnapshot settings);
        ISqliteExportSettingsMasterDataSnapshot LoadSqliteExportSettings(Guid sessionId);
        void SaveLogArchiveSettings(Guid sessionId, Common.Models.Settings.Interfaces.ILogArchiveSettingsSnapshot settings);
        Common.Models.Settings.Interfaces.ILogArchiveSettingsSnapshot LoadLogArchiveSettings(Guid sessionId);
    }
}
