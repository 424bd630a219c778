/*
 * Translates the position of a month within a quarter (First, Second or Third) between the model
 * enum and its transfer enum in both directions. Matching is done by member name in a switch, not
 * by numeric cast, so the two enums may number their members differently. Any other value throws
 * ArgumentOutOfRangeException.
 */
using System;

using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class EMonthInQuartalModelDtoMapper
    {
        #region To Dto
        public static EMonthInQuartalDto ToDto(EMonthInQuartal model)
        {
            switch (model)
            {
                case EMonthInQuartal.First:
                    return EMonthInQuartalDto.First;
                case EMonthInQuartal.Second:
                    return EMonthInQuartalDto.Second;
                case EMonthInQuartal.Third:
                    return EMonthInQuartalDto.Third;
                default:
                    // A numeric value outside the three named positions, for example
                    // (EMonthInQuartal)4, lands here.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region To Model
        public static EMonthInQuartal ToModel(EMonthInQuartalDto dto)
        {
            switch (dto)
            {
                case EMonthInQuartalDto.First:
                    return EMonthInQuartal.First;
                case EMonthInQuartalDto.Second:
                    return EMonthInQuartal.Second;
                case EMonthInQuartalDto.Third:
                    return EMonthInQuartal.Third;
                default:
                    // The same three-way guard in the reverse direction.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
