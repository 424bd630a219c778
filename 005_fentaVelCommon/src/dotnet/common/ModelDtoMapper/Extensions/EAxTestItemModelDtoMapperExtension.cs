/*
 * Lets an EAxTestItem value and its EAxTestItemDto counterpart convert into each other with
 * extension syntax. Both directions are a direct call to EAxTestItemModelDtoMapper, so any
 * handling of values lives there.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EAxTestItemModelDtoMapperExtension
    {
        #region Model to Dto

        public static EAxTestItemDto ToDto(this EAxTestItem model)
        {
            return EAxTestItemModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EAxTestItem ToModel(this EAxTestItemDto dto)
        {
            return EAxTestItemModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
