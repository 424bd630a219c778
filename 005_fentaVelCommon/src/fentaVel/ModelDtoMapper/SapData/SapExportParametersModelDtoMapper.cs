/*
 * Maps export parameters between model and DTO. The filter conditions and the key field filter
 * each go through extension-method conversions, and both directions reject null input.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SapExportParametersModelDtoMapper
    {
        #region Public
        
        public static SapExportParametersDto ToDto(SapExportParameters model)
        {
            // Null input throws ArgumentException before either filter is converted.
            if (model == null)
                throw new System.ArgumentException(nameof(model));

            return new SapExportParametersDto
            {
                FilterConditions = model.FilterConditions.ToDto(),
                KeyFieldFilter = model.KeyFieldFilter.ToDto()
            };
        }

        public static SapExportParameters ToModel(SapExportParametersDto dto)
        {
            if (dto == null)
                throw new System.ArgumentException(nameof(dto));

            // The nested filters are converted first, then passed by position to the constructor:
            // filter conditions, then key field filter.
            return new SapExportParameters(
                dto.FilterConditions.ToModel(),
                dto.KeyFieldFilter.ToModel()
            );
        }

        #endregion
    }
}
