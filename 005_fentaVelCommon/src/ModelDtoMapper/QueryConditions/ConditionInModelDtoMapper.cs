/*
 * Maps an IN condition between model and DTO: the field name, the escape flag and the list of
 * values.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.ModelDtoMapper.QueryConditions
{
    public static class ConditionInModelDtoMapper
    {
        #region Creator
        #endregion

        #region Public

        public static ConditionInDto ToDto(ConditionIn model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            // The values are copied into a new List<string>, so later changes to the DTO list do
            // not reach the model's collection; a null Values would make that list constructor
            // throw ArgumentNullException.
            return new ConditionInDto
            {
                Fieldname = model.Fieldname
                ,
                Values = new List<string>(model.Values)
                ,
                EscapeAndQuoteValues = model.EscapeAndQuoteValues
            };
        }

        public static ConditionIn ToModel(ConditionInDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The DTO's list is handed to the ConditionIn constructor as it is, without a copy
            // made here.
            return new ConditionIn(dto.Fieldname, dto.Values, dto.EscapeAndQuoteValues);
        }

        #endregion
    }
}
