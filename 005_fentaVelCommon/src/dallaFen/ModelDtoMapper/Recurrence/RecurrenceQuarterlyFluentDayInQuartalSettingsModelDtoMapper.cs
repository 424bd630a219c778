/*
 * Maps the quarterly fluent day-in-quarter settings between snapshot and DTO. ObjectId and
 * QuartalCount are copied directly. FluentMonthInQuartal, Day and DayInMonthFluentRepeat are
 * enums, each converted through its own extension mapper in both directions, so the month
 * position, weekday and repeat pattern always cross the boundary as matching enum members.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceQuarterlyFluentDayInQuartalSettingsModelDtoMapper
    {
        #region To Dto
        public static RecurrenceQuarterlyFluentDayInQuartalSettingsDto ToDto(IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot model) => new RecurrenceQuarterlyFluentDayInQuartalSettingsDto
        {
            ObjectId = model.ObjectId,
            QuartalCount = model.QuartalCount,
            FluentMonthInQuartal = EMonthInQuartalModelDtoMapperExtension.ToDto(model.FluentMonthInQuartal),
            Day = EDayOfWeekModelDtoMapperExtension.ToDto(model.Day),
            DayInMonthFluentRepeat = EDayInMonthFluentRepeatModelDtoMapperExtension.ToDto(model.DayInMonthFluentRepeat),
        };
        #endregion

        #region To Model
        /// <summary>
        /// Creates the model with the DTO's ObjectId, copies QuartalCount, then converts the three
        /// enum fields back with the ToModel forms of the same extension mappers used in ToDto.
        /// This keeps a round trip symmetric field by field.
        /// </summary>
        public static IRecurrenceQuarterlyFluentDayInQuartalSettings ToMutableModel(RecurrenceQuarterlyFluentDayInQuartalSettingsDto dto)
        {
            var model = RecurrenceFactory.RecurrenceQuarterlyFluentDayInQuartalSettings(dto.ObjectId);

            model.QuartalCount = dto.QuartalCount;
            model.FluentMonthInQuartal = EMonthInQuartalModelDtoMapperExtension.ToModel(dto.FluentMonthInQuartal);
            model.Day = EDayOfWeekModelDtoMapperExtension.ToModel(dto.Day);
            model.DayInMonthFluentRepeat = EDayInMonthFluentRepeatModelDtoMapperExtension.ToModel(dto.DayInMonthFluentRepeat);

            return model;
        }
        #endregion
    }
}
