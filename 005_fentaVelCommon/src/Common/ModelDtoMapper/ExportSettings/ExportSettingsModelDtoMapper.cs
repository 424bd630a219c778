/*
 * Routes export settings to the mapper for their target format. Each method switches on the format
 * tag the object carries, casts the object to the matching concrete type and hands it to that
 * format's mapper. ToDto reads ETargetFormat from the snapshot, and ToMutableModel reads
 * ETargetFormatDto from the DTO. The tag and the concrete type must agree, because a mismatched
 * pair fails at the cast with InvalidCastException. A format with no case throws
 * ArgumentOutOfRangeException, so a new format needs a case in both switches.
 */
namespace fentaVel.Common.ModelDtoMapper.ExportSettings {
    #region Using

    using Dtos;
    using Dtos.ExportSettings.VariableData;
    using Dtos.ExportSettings.VariableData.Base;
    using Models;
    using Models.ExportSettings.VariableData.Interfaces;
    using Models.ExportSettings.VariableData.Interfaces.Base;
    using System;

    #endregion


    public static class ExportSettingsModelDtoMapper {
        public static BaseExportSettingsDto ToDto(IExportSettingsSnapshot model) {
            // For example, a snapshot whose TargetFormatType is Csv is cast to
            // ICsvExportSettingsSnapshot and mapped by CsvExportSettingsModelDtoMapper. model must
            // not be null, since its tag is read first.
            switch (model.TargetFormatType) {
                case ETargetFormat.Acl:
                    return AclExportSettingsModelDtoMapper.ToDto((IAclExportSettingsSnapshot) model);
                case ETargetFormat.Csv:
                    return CsvExportSettingsModelDtoMapper.ToDto((ICsvExportSettingsSnapshot) model);
                case ETargetFormat.Sqlite:
                    return SqliteExportSettingsModelDtoMapper.ToDto((ISqliteExportSettingsSnapshot) model);
                case ETargetFormat.MsSql:
                    return MsSqlServerExportSettingsModelDtoMapper.ToDto((IMsSqlServerExportSettingsSnapshot) model);
                case ETargetFormat.AuditExchange:
                    return AuditExchangeExportSettingsModelDtoMapper.ToDto((IAuditExchangeExportSettingsSnapshot) model);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }


        public static IExportSettings ToMutableModel(BaseExportSettingsDto dto) {
            // The DTO side switches on its own enum, ETargetFormatDto, and returns a mutable
            // IExportSettings rather than a frozen snapshot.
            switch (dto.TargetFormatType) {
                case ETargetFormatDto.Acl:
                    return AclExportSettingsModelDtoMapper.ToMutableModel((AclExportSettingsDto) dto);
                case ETargetFormatDto.Csv:
                    return CsvExportSettingsModelDtoMapper.ToMutableModel((CsvExportSettingsDto) dto);
                case ETargetFormatDto.Sqlite:
                    return SqliteExportSettingsModelDtoMapper.ToMutableModel((SqliteExportSettingsDto) dto);
                case ETargetFormatDto.MsSql:
                    return MsSqlServerExportSettingsModelDtoMapper.ToMutableModel((MsSqlServerExportSettingsDto) dto);
                case ETargetFormatDto.AuditExchange:
                    return AuditExchangeExportSettingsModelDtoMapper.ToMutableModel((AuditExchangeExportSettingsDto) dto);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
