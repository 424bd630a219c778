using System;
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.ModelDtoMapper.QueryConditions
{
    /// <summary>
    /// Mapper for expression objects
    /// </summary>
    public static class ExpressionModelDtoMapper
    {
        #region DTO mapping
        /// <summary>
        /// Maps model obejct to a data transfer object
        /// </summary>
        /// <param name="model">The model to map</param>
        /// <returns>A ExpressionDto object</returns>
        public static ExpressionDto ToDto(Expression model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return new ExpressionDto
            {
                ConditionOne = BaseConditionModelDtoMapper.ToDto(model.ConditionOne),
                ConditionTwo = BaseConditionModelDtoMapper.ToDto(model.ConditionTwo),
                LogicalOperator = model.LogicalOperator.ToDto(),
                HasBrackets = model.HasBrackets
            };
        }
        #endregion

        #region mapping of model
        /// <summary>
        /// Maps data transfer object to a model objekt
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>Expression object</returns>
        /// <exception cref="ArgumentException"></exception>
        public static Expression ToModel(ExpressionDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            return new Expression
            {
                ConditionOne = BaseConditionModelDtoMapper.ToModel(dto.ConditionOne),
                ConditionTwo = BaseConditionModelDtoMapper.ToModel(dto.ConditionTwo),
                LogicalOperator = dto.LogicalOperator.ToModel(),
                HasBrackets = dto.HasBrackets
            };
        }
        #endregion
    }
}
