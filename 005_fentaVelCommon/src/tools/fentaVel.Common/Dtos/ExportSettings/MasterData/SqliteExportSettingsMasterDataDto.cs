using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.ExportSettings.MasterData.Base;

namespace fentaVel.Common.Dtos.ExportSettings.MasterData
{
    /// <summary>
    ///     SQLite export settings master data dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class SqliteExportSettingsMasterDataDto : BaseExportSettingsMasterDataDto
    {
        #region Properties
        /// <summary>
        ///     Gets or sets the trim values
        /// </summary>
        [DataMember]
        public bool TrimValues { get; set; }

        /// <summary>
        ///     Gets or sets the merge to one database
        /// </summary>
        [DataMember]
        public bool MergeToOneDatabase { get; set; }

        /// <summary>
        ///     Gets the target format type
        /// </summary>
        [DataMember]
        public override ETargetFormatDto TargetFormatType
        {
            get => ETargetFormatDto.Sqlite;
            set { }
        }
        #endregion
    }
}
