/*
 * Maps CSV export settings between the snapshot model and its DTO. The settings shared with the
 * other formats (prefixes, Unicode, trim policy) and the CSV options (header, description as
 * header, package as filename prefix, field separator) are copied as plain values.
 * DestinationFolder is converted through ToDto and ToModel extension methods. ToMutableModel
 * creates the object through ExportSettingsFactory under the DTO's ObjectId, and
 * ExportSettingsModelDtoMapper calls this class when the target format is Csv.
 */
namespace fentaVel.Common.ModelDtoMapper.ExportSettings {
    #region Using

    using Dtos.ExportSettings.VariableData;
    using Models.ExportSettings.VariableData.Interfaces;
    using Extensions;
    using Models.ExportSettings.VariableData;

    #endregion


    public static class CsvExportSettingsModelDtoMapper {
        public static CsvExportSettingsDto ToDto(ICsvExportSettingsSnapshot model) {
            return new CsvExportSettingsDto {
                ObjectId = model.ObjectId,
                PrefixTableName = model.PrefixTableName,
                PrefixSystemField = model.PrefixSystemField,
                Unicode = model.Unicode,
                StringTrimPolicy = model.StringTrimPolicy,
                DestinationFolder = model.DestinationFolder.ToDto(),
                CsvHeader = model.CsvHeader,
                UseFieldDescriptionAsHeader = model.UseFieldDescriptionAsHeader,
                UsePackageAsFilenamePrefix = model.UsePackageAsFilenamePrefix,
                FieldSeparator = model.FieldSeparator
            };
        }


        public static ICsvExportSettings ToMutableModel(CsvExportSettingsDto dto) {
            var result = ExportSettingsFactory.CsvExportSettings(dto.ObjectId);
            result.PrefixTableName = dto.PrefixTableName;
            result.PrefixSystemField = dto.PrefixSystemField;
            result.Unicode = dto.Unicode;
            result.StringTrimPolicy = dto.StringTrimPolicy;
            // The folder is converted rather than assigned, so the model receives a folder object
            // of the model's own type.
            result.DestinationFolder = dto.DestinationFolder.ToModel();
            result.CsvHeader = dto.CsvHeader;
            result.UseFieldDescriptionAsHeader = dto.UseFieldDescriptionAsHeader;
            result.UsePackageAsFilenamePrefix = dto.UsePackageAsFilenamePrefix;
            result.FieldSeparator = dto.FieldSeparator;

            return result;
        }
    }
}
