/*
 * Converts the repeat-weeks weekly settings between snapshot, DTO and mutable model, carrying
 * ObjectId and WeekCount unchanged and converting Days with extension methods.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceWeeklyRepeatWeeksSettingsModelDtoMapper
    {
        #region Public

        public static RecurrenceWeeklyRepeatWeeksSettingsDto ToDto(IRecurrenceWeeklyRepeatWeeksSettingsSnapshot model)
        {
            return new RecurrenceWeeklyRepeatWeeksSettingsDto
            {
                ObjectId = model.ObjectId
                ,
                WeekCount = model.WeekCount
                ,
                Days = model.Days.ToDto()
            };
        }

        public static IRecurrenceWeeklyRepeatWeeksSettings ToMutableModel(RecurrenceWeeklyRepeatWeeksSettingsDto dto)
        {
            var model = RecurrenceFactory.RecurrenceWeeklyRepeatWeeksSettings(dto.ObjectId);
            model.WeekCount = dto.WeekCount;
            // Days are passed to Add rather than assigned, after WeekCount is set, on the object
            // the factory just created.
            model.Add(dto.Days.ToModel());
            return model;
        }

        #endregion
    }
}
