/*
 * Converts EDayInMonthFluentRepeat, taken from the recurrence Enums namespace, to its DTO form and
 * back through extension syntax. Each direction is a single call into
 * EDayInMonthFluentRepeatModelDtoMapper, and its result is returned as is.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EDayInMonthFluentRepeatModelDtoMapperExtension
    {
        #region Model to Dto

        public static EDayInMonthFluentRepeatDto ToDto(this EDayInMonthFluentRepeat model)
        {
            return EDayInMonthFluentRepeatModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EDayInMonthFluentRepeat ToModel(this EDayInMonthFluentRepeatDto dto)
        {
            return EDayInMonthFluentRepeatModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
