/*
 * Maps a single comparison condition between model and DTO; the operator is converted with the
 * ToDto and ToModel extension methods, while field name, value and escape flag are copied
 * unchanged.
 */
using System;
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.ModelDtoMapper.QueryConditions
{
    public static class ConditionModelDtoMapper
    {
        #region Creator
        #endregion

        #region Public

        public static ConditionDto ToDto(Condition model)
        {
            if (model == null)
            {
                // A null model throws ArgumentException here; calls routed through
                // BaseConditionModelDtoMapper never reach this with null.
                throw new ArgumentException("model");
            }

            return new ConditionDto
            {
                Fieldname = model.Fieldname
                ,
                Operator = model.Operator.ToDto()
                ,
                Value = model.Value
                ,
                EscapeAndQuoteValues = model.EscapeAndQuoteValues
            };
        }

        public static Condition ToModel(ConditionDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // Arguments follow the constructor order: field name, operator, value, escape flag.
            return new Condition(dto.Fieldname, dto.Operator.ToModel(), dto.Value, dto.EscapeAndQuoteValues);
        }

        #endregion
    }
}
