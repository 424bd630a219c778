/*
 * Converts the parameters for setting export information between model and DTO. Each of the three
 * parts (connection, SAP table and read-table export settings) is converted through its own
 * extension method.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.SapData;
using System;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SetExportInformationParametersModelDtoMapper
    {
        public static SetExportInformationParametersDto ToDto(SetExportInformationParameters model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new SetExportInformationParametersDto
            {
                Connection = model.Connection.ToDto(),
                SapTable = model.SapTable.ToDto(),
                ReadTableExportSettings = model.ReadTableExportSettings.ToDto(),
            };
        }
        public static SetExportInformationParameters ToModel(SetExportInformationParametersDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // The three parts are converted before the constructor runs and are passed in the
            // order connection, table, settings.
            return new SetExportInformationParameters(
                dto.Connection.ToModel(),
                dto.SapTable.ToModel(),
                dto.ReadTableExportSettings.ToModel());
        }
    }
}
