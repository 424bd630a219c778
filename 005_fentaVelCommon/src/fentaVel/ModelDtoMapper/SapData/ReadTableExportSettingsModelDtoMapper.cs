/*
 * Copies the table export settings, a row count and a total number of records, between model and
 * DTO without changing either value.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class ReadTableExportSettingsModelDtoMapper
    {
        #region Public
        
        public static ReadTableExportSettingsDto ToDto(ReadTableExportSettings model)
        {
            // A null model throws ArgumentException with the parameter name as its message.
            if (model == null)
                throw new System.ArgumentException(nameof(model));

            return new ReadTableExportSettingsDto
            {
                RowCount = model.RowCount,
                TotalRecords = model.TotalRecords
            };
        }

        public static ReadTableExportSettings ToModel(ReadTableExportSettingsDto dto)
        {
            if (dto == null)
                throw new System.ArgumentException(nameof(dto));

            // The constructor takes RowCount first and TotalRecords second, and reordering would
            // swap the two values.
            return new ReadTableExportSettings(
                dto.RowCount,
                dto.TotalRecords
            );
        }

        #endregion
    }
}
