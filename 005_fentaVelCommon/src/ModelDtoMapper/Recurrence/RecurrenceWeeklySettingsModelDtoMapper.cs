/*
 * Chooses the mapper for weekly recurrence settings by their SettingsType; RepeatWeeks is the only
 * kind handled in either direction.
 */
using System;
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceWeeklySettingsModelDtoMapper
    {
        #region Public

        public static BaseRecurrenceWeeklySettingsDto ToDto(IRecurrenceWeeklySettingsSnapshot model)
        {
            // The type tag decides the branch; a snapshot tagged RepeatWeeks that does not
            // implement IRecurrenceWeeklyRepeatWeeksSettingsSnapshot reaches the mapper as null.
            switch (model.SettingsType)
            {
                case ERecurrenceWeeklySettings.RepeatWeeks:
                    return RecurrenceWeeklyRepeatWeeksSettingsModelDtoMapper.ToDto(model as IRecurrenceWeeklyRepeatWeeksSettingsSnapshot);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static IRecurrenceWeeklySettings ToMutableModel(BaseRecurrenceWeeklySettingsDto dto)
        {
            switch (dto.SettingsType)
            {
                case ERecurrenceWeeklySettingsDto.RepeatWeeks:
                    return RecurrenceWeeklyRepeatWeeksSettingsModelDtoMapper.ToMutableModel(dto as RecurrenceWeeklyRepeatWeeksSettingsDto);

                // Any other settings type throws without a parameter name; a new kind needs a case
                // in both methods.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
