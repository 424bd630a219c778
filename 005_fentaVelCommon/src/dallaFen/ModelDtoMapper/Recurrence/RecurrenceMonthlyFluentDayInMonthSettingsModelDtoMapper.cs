/*
 * Maps the monthly fluent day-in-month settings between snapshot and DTO. ObjectId and MonthCount
 * are copied as they are. FluentRepeat and Day are enum fields, converted through the extension
 * mappers in both directions, so the result depends on how those mappers treat each value.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceMonthlyFluentDayInMonthSettingsModelDtoMapper
    {
        #region To Dto
        public static RecurrenceMonthlyFluentDayInMonthSettingsDto ToDto(IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot model) => new RecurrenceMonthlyFluentDayInMonthSettingsDto
        {
            ObjectId = model.ObjectId,
            MonthCount = model.MonthCount,
            FluentRepeat = EDayInMonthFluentRepeatModelDtoMapperExtension.ToDto(model.FluentRepeat),
            Day = EDayOfWeekModelDtoMapperExtension.ToDto(model.Day),
        };
        #endregion

        #region To Model
        /// <summary>
        /// The factory call fixes the ObjectId. MonthCount is then copied, and the two enum fields
        /// are turned back into model enums with the ToModel counterparts of the mappers used in
        /// ToDto.
        /// </summary>
        public static IRecurrenceMonthlyFluentDayInMonthSettings ToMutableModel(RecurrenceMonthlyFluentDayInMonthSettingsDto dto)
        {
            var model = RecurrenceFactory.RecurrenceMonthlyFluentDayInMonth(dto.ObjectId);

            model.MonthCount = dto.MonthCount;
            model.FluentRepeat = EDayInMonthFluentRepeatModelDtoMapperExtension.ToModel(dto.FluentRepeat);
            model.Day = EDayOfWeekModelDtoMapperExtension.ToModel(dto.Day);

            return model;
        }
        #endregion
    }
}
