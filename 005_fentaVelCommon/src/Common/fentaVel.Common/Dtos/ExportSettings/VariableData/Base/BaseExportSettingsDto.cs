/*
 * Abstract root of the per-export settings contracts. It holds the options common to all formats:
 * table and system-field prefixing, Unicode output and a string trim policy. Each KnownType entry
 * lets a member typed as this base carry and restore one concrete format class.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure;
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData.Base
{
    /// <summary>
    /// A new format subclass must also be listed here, or deserializing it through a base-typed
    /// member fails.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    [KnownType(typeof(AclExportSettingsDto))]
    [KnownType(typeof(CsvExportSettingsDto))]
    [KnownType(typeof(SqliteExportSettingsDto))]
    [KnownType(typeof(MsSqlServerExportSettingsDto))]
    [KnownType(typeof(AuditExchangeExportSettingsDto))]
    public abstract class BaseExportSettingsDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public Boolean PrefixTableName { get; set; }

        [DataMember]
        public Boolean PrefixSystemField { get; set; }

        [DataMember]
        public bool Unicode { get; set; }

        [DataMember]
        public EStringTrimPolicy StringTrimPolicy { get; set; }

        /// <summary>
        /// Every subclass shown fixes this to its own format constant, and any value assigned to it
        /// is ignored.
        /// </summary>
        [DataMember]
        public abstract ETargetFormatDto TargetFormatType { get; set; }
    }
}
