/*
 * Routes daily recurrence settings to the mapper for their concrete kind, in both directions. The
 * SettingsType discriminator picks the branch, Workdays or RepeatDays. The object is then cast to
 * the matching snapshot interface or DTO class, so the discriminator and the runtime type must
 * agree, or the cast throws InvalidCastException. An unknown discriminator throws
 * ArgumentOutOfRangeException.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceDailySettingsModelDtoMapper
    {
        #region To Dto
        /// <summary>
        /// The concrete DTO is returned typed as BaseRecurrenceDailySettingsDto, so a caller can
        /// hold either kind in one field and read SettingsType to tell them apart.
        /// </summary>
        public static BaseRecurrenceDailySettingsDto ToDto(IRecurrenceDailySettingsSnapshot model)
        {
            switch (model.SettingsType)
            {
                case Models.Recurrence.Enums.ERecurrenceDailySettings.Workdays:
                    return RecurrenceDailyWorkdaysSettingsModelDtoMapper.ToDto((IRecurrenceDailyWorkdaysSettingsSnapshot)model);

                case Models.Recurrence.Enums.ERecurrenceDailySettings.RepeatDays:
                    return RecurrenceDailyRepeatDaysSettingsModelDtoMapper.ToDto((IRecurrenceDailyRepeatDaysSettingsSnapshot)model);

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region To Model
        /// <summary>
        /// Switches on the DTO's own ERecurrenceDailySettingsDto discriminator, not the model enum,
        /// and returns the result as IRecurrenceDailySettings.
        /// </summary>
        public static IRecurrenceDailySettings ToMutableModel(BaseRecurrenceDailySettingsDto dto)
        {
            switch (dto.SettingsType)
            {
                case ERecurrenceDailySettingsDto.Workdays:
                    return RecurrenceDailyWorkdaysSettingsModelDtoMapper.ToMutableModel((RecurrenceDailyWorkdaysSettingsDto)dto);

                case ERecurrenceDailySettingsDto.RepeatDays:
                    return RecurrenceDailyRepeatDaysSettingsModelDtoMapper.ToMutableModel((RecurrenceDailyRepeatDaysSettingsDto)dto);

                default:
                    // Covers discriminator values that name neither Workdays nor RepeatDays.
                    throw new System.ArgumentOutOfRangeException();
            }
        } 
        #endregion
    }
}
