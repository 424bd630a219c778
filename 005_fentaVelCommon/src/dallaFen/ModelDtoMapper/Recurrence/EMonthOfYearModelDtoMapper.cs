/*
 * Converts month-of-year values between the model enum EMonthOfYear and the transfer enum
 * EMonthOfYearDto, in both directions, one value at a time. Each of the twelve months is matched
 * by name in a switch, so the mapping stays correct even if one enum starts at 0 and the other at
 * 1. A value that names no month throws ArgumentOutOfRangeException instead of being passed
 * through.
 */
using System;

using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class EMonthOfYearModelDtoMapper
    {
        #region To Dto
        /// <summary>
        /// January maps to January and so on. The underlying integer is never used, so
        /// EMonthOfYear.March becomes EMonthOfYearDto.March whatever number either enum assigns to
        /// it.
        /// </summary>
        public static EMonthOfYearDto ToDto(EMonthOfYear model)
        {
            switch (model)
            {
                case EMonthOfYear.January:
                    return EMonthOfYearDto.January;
                case EMonthOfYear.February:
                    return EMonthOfYearDto.February;
                case EMonthOfYear.March:
                    return EMonthOfYearDto.March;
                case EMonthOfYear.April:
                    return EMonthOfYearDto.April;
                case EMonthOfYear.May:
                    return EMonthOfYearDto.May;
                case EMonthOfYear.June:
                    return EMonthOfYearDto.June;
                case EMonthOfYear.July:
                    return EMonthOfYearDto.July;
                case EMonthOfYear.August:
                    return EMonthOfYearDto.August;
                case EMonthOfYear.September:
                    return EMonthOfYearDto.September;
                case EMonthOfYear.October:
                    return EMonthOfYearDto.October;
                case EMonthOfYear.November:
                    return EMonthOfYearDto.November;
                case EMonthOfYear.December:
                    return EMonthOfYearDto.December;
                default:
                    // Reached only by an integer cast to EMonthOfYear that matches none of the
                    // twelve members, such as 13 or a negative number.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region To Model
        /// <summary>
        /// The exact inverse of ToDto, so converting a month to DTO and back returns the same
        /// member.
        /// </summary>
        public static EMonthOfYear ToModel(EMonthOfYearDto dto)
        {
            switch (dto)
            {
                case EMonthOfYearDto.January:
                    return EMonthOfYear.January;
                case EMonthOfYearDto.February:
                    return EMonthOfYear.February;
                case EMonthOfYearDto.March:
                    return EMonthOfYear.March;
                case EMonthOfYearDto.April:
                    return EMonthOfYear.April;
                case EMonthOfYearDto.May:
                    return EMonthOfYear.May;
                case EMonthOfYearDto.June:
                    return EMonthOfYear.June;
                case EMonthOfYearDto.July:
                    return EMonthOfYear.July;
                case EMonthOfYearDto.August:
                    return EMonthOfYear.August;
                case EMonthOfYearDto.September:
                    return EMonthOfYear.September;
                case EMonthOfYearDto.October:
                    return EMonthOfYear.October;
                case EMonthOfYearDto.November:
                    return EMonthOfYear.November;
                case EMonthOfYearDto.December:
                    return EMonthOfYear.December;
                default:
                    // Reached only by an EMonthOfYearDto value outside the twelve named months.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
