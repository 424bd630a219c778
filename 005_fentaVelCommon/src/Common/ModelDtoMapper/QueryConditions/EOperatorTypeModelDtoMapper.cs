/*
 * Translates WHERE clause operators between the model enum and the data contract enum, with ten
 * cases in each direction. Both switches pair each member with the one of the same name, so
 * numeric values never cross over directly. Any unmatched value throws an
 * ArgumentOutOfRangeException that carries the argument name and the offending value.
 */
using System;
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.Models.QueryConditions;

namespace fentaVel.Common.ModelDtoMapper.QueryConditions
{
    public static class EOperatorTypeModelDtoMapper
    {
        #region ToDto
        /// <summary>
        /// Create a DTO object from the model
        /// </summary>
        /// <param name="model">Database model to map</param>
        /// <returns>Mapped DTO</returns>
        public static EOperatorTypeDto ToDto(EOperatorType model)
        {
            // A model operator without a case here cannot be sent and throws in the default
            // branch; this includes one added only to the model enum.
            switch (model)
            {
                case EOperatorType.Equal:
                    return EOperatorTypeDto.Equal;
                case EOperatorType.Like:
                    return EOperatorTypeDto.Like;
                case EOperatorType.NotEqual:
                    return EOperatorTypeDto.NotEqual;
                case EOperatorType.Greater:
                    return EOperatorTypeDto.Greater;
                case EOperatorType.GreaterEqual:
                    return EOperatorTypeDto.GreaterEqual;
                case EOperatorType.Less:
                    return EOperatorTypeDto.Less;
                case EOperatorType.LessEqual:
                    return EOperatorTypeDto.LessEqual;
                case EOperatorType.NotLike:
                    return EOperatorTypeDto.NotLike;
                case EOperatorType.Between:
                    return EOperatorTypeDto.Between;
                case EOperatorType.In:
                    return EOperatorTypeDto.In;
                default:
                    // The exception records the parameter name and the rejected value, so the
                    // message shows which number had no case.
                    throw new ArgumentOutOfRangeException(nameof(model), model, null);
            }
        }
        #endregion

        #region To Model
        /// <summary>
        /// Create a model object from the DTO
        /// </summary>
        /// <param name="dto">DTO to map</param>
        /// <returns>Mapped model</returns>
        public static EOperatorType ToModel(EOperatorTypeDto dto)
        {
            // The data contract numbers its operators Equal 0 through In 9, so
            // (EOperatorTypeDto)10 matches no case and goes to the default branch.
            switch (dto)
            {
                case EOperatorTypeDto.Equal:
                    return EOperatorType.Equal;
                case EOperatorTypeDto.Like:
                    return EOperatorType.Like;
                case EOperatorTypeDto.NotEqual:
                    return EOperatorType.NotEqual;
                case EOperatorTypeDto.Greater:
                    return EOperatorType.Greater;
                case EOperatorTypeDto.GreaterEqual:
                    return EOperatorType.GreaterEqual;
                case EOperatorTypeDto.Less:
                    return EOperatorType.Less;
                case EOperatorTypeDto.LessEqual:
                    return EOperatorType.LessEqual;
                case EOperatorTypeDto.NotLike:
                    return EOperatorType.NotLike;
                case EOperatorTypeDto.Between:
                    return EOperatorType.Between;
                case EOperatorTypeDto.In:
                    return EOperatorType.In;
                default:
                    // Keep this in step with ToDto: because the mapping is by name and not by
                    // value, any member added to both enums needs a case in both switches.
                    throw new ArgumentOutOfRangeException(nameof(dto), dto, null);
            }
        }
        #endregion
    }
}
