/*
 * Maps EDayOfWeek values to EDayOfWeekDto and back, either one value at a time or as a sequence,
 * and the sequence overloads return a List. All four methods delegate to the same-named methods on
 * EDayOfWeekModelDtoMapper.
 */
using System.Collections.Generic;

using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EDayOfWeekModelDtoMapperExtension
    {
        #region Model to Dto

        /// <summary>
        /// The compiler picks this overload instead of the single-value one for any IEnumerable of
        /// EDayOfWeek, such as an array of selected days.
        /// </summary>
        public static List<EDayOfWeekDto> ToDto(this IEnumerable<EDayOfWeek> model)
        {
            return EDayOfWeekModelDtoMapper.ToDto(model);
        }

        public static EDayOfWeekDto ToDto(this EDayOfWeek model)
        {
            return EDayOfWeekModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static List<EDayOfWeek> ToModel(this IEnumerable<EDayOfWeekDto> dto)
        {
            return EDayOfWeekModelDtoMapper.ToModel(dto);
        }

        public static EDayOfWeek ToModel(this EDayOfWeekDto dto)
        {
            return EDayOfWeekModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
