/*
 * Extension pair mapping EMonthInQuartal from the recurrence Enums namespace to EMonthInQuartalDto
 * and back. Each direction is one call to EMonthInQuartalModelDtoMapper, and its result is
 * returned directly.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EMonthInQuartalModelDtoMapperExtension
    {
        #region Model to Dto

        public static EMonthInQuartalDto ToDto(this EMonthInQuartal model)
        {
            return EMonthInQuartalModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EMonthInQuartal ToModel(this EMonthInQuartalDto dto)
        {
            return EMonthInQuartalModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
