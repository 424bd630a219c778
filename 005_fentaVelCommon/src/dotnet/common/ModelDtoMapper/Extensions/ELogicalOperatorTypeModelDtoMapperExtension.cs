/*
 * Converts ELogicalOperatorType, from the query-condition models, to ELogicalOperatorTypeDto and
 * back through extension syntax. Both methods forward to ELogicalOperatorTypeModelDtoMapper, which
 * holds the correspondence between values.
 */
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.ModelDtoMapper.QueryConditions;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class ELogicalOperatorTypeModelDtoMapperExtension
    {
        #region Model to Dto

        public static ELogicalOperatorTypeDto ToDto(this ELogicalOperatorType model)
        {
            return ELogicalOperatorTypeModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static ELogicalOperatorType ToModel(this ELogicalOperatorTypeDto dto)
        {
            return ELogicalOperatorTypeModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
