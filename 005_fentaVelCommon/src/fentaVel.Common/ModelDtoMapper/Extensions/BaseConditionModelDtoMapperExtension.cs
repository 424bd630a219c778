/*
 * Extension wrappers over BaseConditionModelDtoMapper for query conditions, mapping ICondition to
 * BaseConditionDto and back, either singly or as lists.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.ModelDtoMapper.QueryConditions;
using fentaVel.Common.Models.QueryConditions.Interfaces;


namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class BaseConditionModelDtoMapperExtension
    {
        #region public 

        public static BaseConditionDto ToDto(this ICondition model)
        {
            return BaseConditionModelDtoMapper.ToDto(model);
        }

        /// <summary>
        /// The receiver must be exactly List&lt;ICondition&gt;. Arrays, other sequences, or a List
        /// of a concrete condition type do not bind, because List&lt;T&gt; is invariant.
        /// </summary>
        public static List<BaseConditionDto> ToDto(this List<ICondition> model)
        {
            return BaseConditionModelDtoMapper.ToDto(model);
        }

        public static ICondition ToModel(this BaseConditionDto dto)
        {
            return BaseConditionModelDtoMapper.ToModel(dto);
        }

        public static List<ICondition> ToModel(this List<BaseConditionDto> dto)
        {
            return BaseConditionModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
