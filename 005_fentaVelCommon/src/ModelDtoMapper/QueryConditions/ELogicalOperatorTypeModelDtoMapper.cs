/*
 * Translates the logical operator enum between model and DTO member by member, so the two enums
 * need not share numeric values for the mapping to hold.
 */
using System;
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.ModelDtoMapper.QueryConditions
{
    public static class ELogicalOperatorTypeModelDtoMapper
    {
        #region Creator
        #endregion

        #region Public

        public static ELogicalOperatorTypeDto ToDto(ELogicalOperatorType model)
        {
            switch (model)
            {
                case ELogicalOperatorType.And:
                    return ELogicalOperatorTypeDto.And;

                case ELogicalOperatorType.Or:
                    return ELogicalOperatorTypeDto.Or;

                // Only And and Or are mapped; any other value, such as an integer cast to the
                // enum, throws, so a member added to either enum needs a case in both methods.
                default:
                    throw new ArgumentOutOfRangeException("model", model, null);
            }
        }

        public static ELogicalOperatorType ToModel(ELogicalOperatorTypeDto dto)
        {
            switch (dto)
            {
                case ELogicalOperatorTypeDto.And:
                    return ELogicalOperatorType.And;

                case ELogicalOperatorTypeDto.Or:
                    return ELogicalOperatorType.Or;

                default:
                    throw new ArgumentOutOfRangeException("dto", dto, null);
            }
        }

        #endregion
    }
}
