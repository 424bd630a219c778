/*
 * Maps SQLite export settings between the snapshot model and its DTO. Most fields are copied as
 * plain values. Only DestinationFolder is converted, through ToDto and ToModel extension methods,
 * because the folder has its own DTO type. ToMutableModel starts from ExportSettingsFactory under
 * the DTO's ObjectId and returns an object the caller can still change.
 */
namespace fentaVel.Common.ModelDtoMapper.ExportSettings {
    #region Using

    using Dtos.ExportSettings.VariableData;
    using Models.ExportSettings.VariableData.Interfaces;
    using Extensions;
    using Models.ExportSettings.VariableData;

    #endregion


    public static class SqliteExportSettingsModelDtoMapper {
        public static SqliteExportSettingsDto ToDto(ISqliteExportSettingsSnapshot model) {
            return new SqliteExportSettingsDto {
                ObjectId = model.ObjectId,
                PrefixTableName = model.PrefixTableName,
                PrefixSystemField = model.PrefixSystemField,
                Unicode = model.Unicode,
                StringTrimPolicy = model.StringTrimPolicy,
                DestinationFolder = model.DestinationFolder.ToDto(),
                TrimValues = model.TrimValues,
                MergeToOneDatabase = model.MergeToOneDatabase
            };
        }


        public static ISqliteExportSettings ToMutableModel(SqliteExportSettingsDto dto) {
            var result = ExportSettingsFactory.SqliteExportSettings(dto.ObjectId);
            result.PrefixTableName = dto.PrefixTableName;
            result.PrefixSystemField = dto.PrefixSystemField;
            result.Unicode = dto.Unicode;
            result.StringTrimPolicy = dto.StringTrimPolicy;
            result.DestinationFolder = dto.DestinationFolder.ToModel();
            result.TrimValues = dto.TrimValues;
            result.MergeToOneDatabase = dto.MergeToOneDatabase;

            return result;
        }
    }
}
