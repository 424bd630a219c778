/*
 * Converts query condition trees between their model form (ICondition) and their DTO form
 * (BaseConditionDto), in both directions and for single items or lists. Each single-item method
 * tests the runtime type and hands the object to the mapper for that concrete type, so this class
 * is the entry point and the other condition mappers do the field copying. Null passes through as
 * null here, before any concrete mapper, which throws on null, is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.Models.QueryConditions;
using fentaVel.Common.Models.QueryConditions.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.QueryConditions
{
    public static class BaseConditionModelDtoMapper
    {
        #region Creator
        #endregion

        #region Public

        public static BaseConditionDto ToDto(ICondition model)
        {
            if (model == null)
            {
                return null;
            }
            // The tests run in order and the first match wins, so if a type ever passed more than
            // one test, this order would decide its mapper; each as cast follows a matching is
            // test and so cannot yield null.
            if (model is Expression)
            {
                return ExpressionModelDtoMapper.ToDto(model as Expression);
            }
            if (model is ConditionIn)
            {
                return ConditionInModelDtoMapper.ToDto(model as ConditionIn);
            }
            if (model is ConditionBetween)
            {
                return ConditionBetweenModelDtoMapper.ToDto(model as ConditionBetween);
            }
            if (model is Condition)
            {
                return ConditionModelDtoMapper.ToDto(model as Condition);
            }

            // Any ICondition implementation not tested above ends here, with the object itself
            // reported as the actual value.
            throw new ArgumentOutOfRangeException("model", model, null);
        }

        public static List<BaseConditionDto> ToDto(List<ICondition> model)
        {
            if (model == null)
            {
                return null;
            }

            // Each element goes through the single-item ToDto, so a null element becomes a null
            // entry and one unknown type throws for the whole list; ToList runs the conversion at
            // once.
            return model.Select(ToDto).ToList();
        }

        public static ICondition ToModel(BaseConditionDto dto)
        {
            if (dto == null)
            {
                return null;
            }
            if (dto is ExpressionDto)
            {
                return ExpressionModelDtoMapper.ToModel(dto as ExpressionDto);
            }
            if (dto is ConditionDto)
            {
                return ConditionModelDtoMapper.ToModel(dto as ConditionDto);
            }
            if (dto is ConditionInDto)
            {
                return ConditionInModelDtoMapper.ToModel(dto as ConditionInDto);
            }
            if (dto is ConditionBetweenDto)
            {
                return ConditionBetweenModelDtoMapper.ToModel(dto as ConditionBetweenDto);
            }

            throw new ArgumentOutOfRangeException("dto", dto, null);
        }

        public static List<ICondition> ToModel(List<BaseConditionDto> dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Same per-element rule as the list ToDto: null entries stay null, and an unmapped DTO
            // type throws.
            return dto.Select(ToModel).ToList();
        }

        #endregion
    }
}
