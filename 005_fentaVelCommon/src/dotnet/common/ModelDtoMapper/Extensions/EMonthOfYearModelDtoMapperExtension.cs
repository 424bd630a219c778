/*
 * Converts EMonthOfYear to EMonthOfYearDto and back with extension methods. Both delegate to
 * EMonthOfYearModelDtoMapper in the recurrence mapper namespace without adding logic.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EMonthOfYearModelDtoMapperExtension
    {
        #region Model to Dto

        public static EMonthOfYearDto ToDto(this EMonthOfYear model)
        {
            return EMonthOfYearModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EMonthOfYear ToModel(this EMonthOfYearDto dto)
        {
            return EMonthOfYearModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
