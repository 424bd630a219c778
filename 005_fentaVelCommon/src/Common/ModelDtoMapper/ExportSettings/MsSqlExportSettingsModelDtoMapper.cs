/*
 * Maps SQL Server export settings between the snapshot model and its DTO, one field at a time.
 * ToDto copies all ten properties into a new DTO. ToMutableModel creates the settings object
 * through ExportSettingsFactory under the DTO's ObjectId and then assigns the other nine. Every
 * field is a plain value copy with no conversion, so a new property has to be added to both
 * methods to survive a round trip.
 */
namespace fentaVel.Common.ModelDtoMapper.ExportSettings {
    #region Using

    using Dtos.ExportSettings.VariableData;
    using Models.ExportSettings.VariableData.Interfaces;
    using Models.ExportSettings.VariableData;

    #endregion


    public static class MsSqlServerExportSettingsModelDtoMapper {
        public static MsSqlServerExportSettingsDto ToDto(IMsSqlServerExportSettingsSnapshot model) {
            return new MsSqlServerExportSettingsDto {
                ObjectId = model.ObjectId,
                PrefixTableName = model.PrefixTableName,
                PrefixSystemField = model.PrefixSystemField,
                Unicode = model.Unicode,
                StringTrimPolicy = model.StringTrimPolicy,
                InitialDownload = model.InitialDownload,
                UsePrimaryKeysOfSap = model.UsePrimaryKeysOfSap,
                WriteProgressToDatabase = model.WriteProgressToDatabase,
                UseIntForDates = model.UseIntForDates,
                SchemaName = model.SchemaName
            };
        }


        public static IMsSqlServerExportSettings ToMutableModel(MsSqlServerExportSettingsDto dto) {
            // ObjectId is passed to the factory instead of being set afterwards, so the mapped
            // object keeps the same identity on both sides.
            var result = ExportSettingsFactory.MsSqlServerExportSettings(dto.ObjectId);
            result.PrefixTableName = dto.PrefixTableName;
            result.PrefixSystemField = dto.PrefixSystemField;
            result.Unicode = dto.Unicode;
            result.StringTrimPolicy = dto.StringTrimPolicy;
            result.InitialDownload = dto.InitialDownload;
            result.UsePrimaryKeysOfSap = dto.UsePrimaryKeysOfSap;
            result.WriteProgressToDatabase = dto.WriteProgressToDatabase;
            result.UseIntForDates = dto.UseIntForDates;
            result.SchemaName = dto.SchemaName;

            return result;
        }
    }
}
