/*
 * Extension pair that lets the query-condition EOperatorType convert to EOperatorTypeDto and back.
 * ToDto and ToModel each call the matching EOperatorTypeModelDtoMapper method and return its
 * result.
 */
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.ModelDtoMapper.QueryConditions;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EOperatorTypeModelDtoMapperExtension
    {
        #region Model to Dto

        public static EOperatorTypeDto ToDto(this EOperatorType model)
        {
            return EOperatorTypeModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EOperatorType ToModel(this EOperatorTypeDto dto)
        {
            return EOperatorTypeModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
