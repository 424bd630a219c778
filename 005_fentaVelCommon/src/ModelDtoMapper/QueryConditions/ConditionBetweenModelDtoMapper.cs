/*
 * Copies a between-condition field by field into its DTO and back, keeping Fieldname, FromValue,
 * ToValue and EscapeAndQuoteValues.
 */
using System;
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.ModelDtoMapper.QueryConditions
{
    public static class ConditionBetweenModelDtoMapper
    {
        #region Creator
        #endregion

        #region Public

        public static ConditionBetweenDto ToDto(ConditionBetween model)
        {
            // Unlike BaseConditionModelDtoMapper, which returns null for null, this mapper rejects
            // null with ArgumentException.
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            return new ConditionBetweenDto
            {
                Fieldname = model.Fieldname
                ,
                FromValue = model.FromValue
                ,
                ToValue = model.ToValue
                ,
                EscapeAndQuoteValues = model.EscapeAndQuoteValues
            };
        }

        public static ConditionBetween ToModel(ConditionBetweenDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // Constructor arguments are field name, FromValue, ToValue and escape flag in that
            // order; the two values must stay in this order.
            return new ConditionBetween(dto.Fieldname, dto.FromValue, dto.ToValue, dto.EscapeAndQuoteValues);
        }

        #endregion
    }
}
