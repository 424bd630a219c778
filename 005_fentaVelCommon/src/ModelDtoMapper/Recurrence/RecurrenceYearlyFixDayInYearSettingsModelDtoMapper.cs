/*
 * Maps the fixed-day yearly settings: ObjectId, YearCount and DayInMonth are copied as they are,
 * and MonthOfYear is converted with the ToDto and ToModel extensions.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceYearlyFixDayInYearSettingsModelDtoMapper
    {
        #region Public

        public static RecurrenceYearlyFixDayInYearSettingsDto ToDto(IRecurrenceYearlyFixDayInYearSettingsSnapshot model)
        {
            return new RecurrenceYearlyFixDayInYearSettingsDto
            {
                ObjectId = model.ObjectId
                ,
                YearCount = model.YearCount
                ,
                MonthOfYear = model.MonthOfYear.ToDto()
            ,
                DayInMonth = model.DayInMonth
            };
        }

        public static IRecurrenceYearlyFixDayInYearSettings ToMutableModel(RecurrenceYearlyFixDayInYearSettingsDto dto)
        {
            var model = RecurrenceFactory.RecurrenceYearlyFixDayInYearSettings(dto.ObjectId);
            model.YearCount = dto.YearCount;
            model.MonthOfYear = dto.MonthOfYear.ToModel();
            // DayInMonth is assigned without any check in this mapper, so a value of 31 is passed
            // on unchanged whatever MonthOfYear holds.
            model.DayInMonth = dto.DayInMonth;
            return model;
        }

        #endregion
    }
}
