/*
 * Maps the fluent-day yearly settings between snapshot, DTO and mutable model; ObjectId and
 * YearCount are copied, while MonthOfYear, Day and DayInMonthFluentRepeat each go through their
 * own ToDto and ToModel extension methods.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceYearlyFluentDayInYearSettingsModelDtoMapper
    {
        #region Public

        public static RecurrenceYearlyFluentDayInYearSettingsDto ToDto(IRecurrenceYearlyFluentDayInYearSettingsSnapshot model)
        {
            return new RecurrenceYearlyFluentDayInYearSettingsDto
            {
                ObjectId = model.ObjectId
                ,
                YearCount = model.YearCount
                ,
                MonthOfYear = model.MonthOfYear.ToDto()
            ,
                Day = model.Day.ToDto()
            ,
                DayInMonthFluentRepeat = model.DayInMonthFluentRepeat.ToDto()
            };
        }

        public static IRecurrenceYearlyFluentDayInYearSettings ToMutableModel(RecurrenceYearlyFluentDayInYearSettingsDto dto)
        {
            // The factory fixes the ObjectId, then the four properties are set one by one from the
            // DTO; no value is checked here.
            var model = RecurrenceFactory.RecurrenceYearlyFluentDayInYearSettings(dto.ObjectId);
            model.YearCount = dto.YearCount;
            model.MonthOfYear = dto.MonthOfYear.ToModel();
            model.Day = dto.Day.ToModel();
            model.DayInMonthFluentRepeat = dto.DayInMonthFluentRepeat.ToModel();
            return model;
        }

        #endregion
    }
}
