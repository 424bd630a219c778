/*
 * Converts day-of-week values between the model enum EDayOfWeek and the transfer enum
 * EDayOfWeekDto, in both directions, for single values and for sequences. Each branch matches by
 * member name rather than casting the underlying number, so the two enums need not share numeric
 * values. Any value outside the seven named days throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class EDayOfWeekModelDtoMapper
    {
        #region To Dto
        /// <summary>
        /// Runs every element through the single-value ToDto and builds a new list. An empty
        /// sequence gives an empty list. ToList forces every element, so one unmapped value makes
        /// the whole call throw, and a null sequence fails in Select.
        /// </summary>
        public static List<EDayOfWeekDto> ToDto(IEnumerable<EDayOfWeek> model) => model.Select(ToDto).ToList();

        public static EDayOfWeekDto ToDto(EDayOfWeek model)
        {
            switch (model)
            {
                case EDayOfWeek.Monday:
                    return EDayOfWeekDto.Monday;
                case EDayOfWeek.Tuesday:
                    return EDayOfWeekDto.Tuesday;
                case EDayOfWeek.Wednesday:
                    return EDayOfWeekDto.Wednesday;
                case EDayOfWeek.Thursday:
                    return EDayOfWeekDto.Thursday;
                case EDayOfWeek.Friday:
                    return EDayOfWeekDto.Friday;
                case EDayOfWeek.Saturday:
                    return EDayOfWeekDto.Saturday;
                case EDayOfWeek.Sunday:
                    return EDayOfWeekDto.Sunday;
                default:
                    // Only reachable for a number cast to EDayOfWeek that names no member, since
                    // all seven named days return above.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region To Model
        /// <summary>
        /// Mirrors the list ToDto: each DTO value goes through the single-value ToModel, and one
        /// unknown value aborts the whole list.
        /// </summary>
        public static List<EDayOfWeek> ToModel(IEnumerable<EDayOfWeekDto> dto) => dto.Select(ToModel).ToList();

        public static EDayOfWeek ToModel(EDayOfWeekDto dto)
        {
            switch (dto)
            {
                case EDayOfWeekDto.Monday:
                    return EDayOfWeek.Monday;
                case EDayOfWeekDto.Tuesday:
                    return EDayOfWeek.Tuesday;
                case EDayOfWeekDto.Wednesday:
                    return EDayOfWeek.Wednesday;
                case EDayOfWeekDto.Thursday:
                    return EDayOfWeek.Thursday;
                case EDayOfWeekDto.Friday:
                    return EDayOfWeek.Friday;
                case EDayOfWeekDto.Saturday:
                    return EDayOfWeek.Saturday;
                case EDayOfWeekDto.Sunday:
                    return EDayOfWeek.Sunday;
                default:
                    // Only reachable for a number cast to EDayOfWeekDto that names none of the
                    // seven days.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
