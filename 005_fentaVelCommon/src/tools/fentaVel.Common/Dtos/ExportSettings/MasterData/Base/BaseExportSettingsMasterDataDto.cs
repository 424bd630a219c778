using System;
using System.Runtime.Serialization;
using fentaVel.Common.Models.ExportSettings.DataStructure;

namespace fentaVel.Common.Dtos.ExportSettings.MasterData.Base
{
    /// <summary>
    ///     Basis export settings master data dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    [KnownType(typeof(AclExportSettingsMasterDataDto))]
    [KnownType(typeof(CsvExportSettingsMasterDataDto))]
    [KnownType(typeof(SqliteExportSettingsMasterDataDto))]
    [KnownType(typeof(MsSqlServerExportSettingsMasterDataDto))]
    [KnownType(typeof(AuditExchangeExportSettingsMasterDataDto))]
    public abstract class BaseExportSettingsMasterDataDto
    {
        #region Properties
        /// <summary>
        ///     Gets or sets the object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Gets or sets the prefix table name
        /// </summary>
        [DataMember]
        public bool PrefixTableName { get; set; }

        /// <summary>
        ///     Gets or sets the prefix system field
        /// </summary>
        [DataMember]
        public bool PrefixSystemField { get; set; }

        /// <summary>
        ///     Gets or sets the unicode
        /// </summary>
        [DataMember]
        public bool Unicode { get; set; }

        /// <summary>
        ///     Gets or sets the string trim policy
        /// </summary>
        [DataMember]
        public EStringTrimPolicy StringTrimPolicy { get; set; }

        /// <summary>
        ///     Gets the type if the target format
        /// </summary>
        [DataMember]
        public abstract ETargetFormatDto TargetFormatType { get; set; }
        #endregion
    }
}
