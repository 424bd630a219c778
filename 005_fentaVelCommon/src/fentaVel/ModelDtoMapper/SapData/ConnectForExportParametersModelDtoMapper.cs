/*
 * Maps connection parameters for an export between model and DTO. Neither direction copies any
 * data: each one checks for null and returns a new, empty instance.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class ConnectForExportParametersModelDtoMapper
    {
        #region Public
        
        public static ConnectForExportParametersDto ToDto(ConnectForExportParameters model)
        {
            if (model == null)
                throw new System.ArgumentException(nameof(model));

            // No properties are copied, so a field added to either type needs a matching line
            // here.
            return new ConnectForExportParametersDto();
        }

        public static ConnectForExportParameters ToModel(ConnectForExportParametersDto dto)
        {
            if (dto == null)
                throw new System.ArgumentException(nameof(dto));

            return new ConnectForExportParameters();
        }

        #endregion
    }
}
