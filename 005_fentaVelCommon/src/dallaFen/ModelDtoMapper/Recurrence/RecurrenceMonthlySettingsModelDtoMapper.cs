/*
 * Routes monthly recurrence settings to the mapper for their concrete kind, in both directions.
 * SettingsType selects FixDayInMonth or FluentDayInMonth. The object is then cast to that kind's
 * snapshot interface or DTO class, so a discriminator that disagrees with the runtime type raises
 * InvalidCastException. A discriminator naming neither kind throws ArgumentOutOfRangeException.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceMonthlySettingsModelDtoMapper
    {
        #region To Dto
        /// <summary>
        /// Returns the concrete DTO typed as BaseRecurrenceMonthlySettingsDto, so callers keep a
        /// single field for both monthly kinds and rely on its SettingsType to tell them apart.
        /// </summary>
        public static BaseRecurrenceMonthlySettingsDto ToDto(IRecurrenceMonthlySettingsSnapshot model)
        {
            switch (model.SettingsType)
            {
                case Models.Recurrence.Enums.ERecurrenceMonthlySettings.FixDayInMonth:
                    return RecurrenceMonthlyFixDayInMonthSettingsModelDtoMapper.ToDto((IRecurrenceMonthlyFixDayInMonthSettingsSnapshot)model);

                case Models.Recurrence.Enums.ERecurrenceMonthlySettings.FluentDayInMonth:
                    return RecurrenceMonthlyFluentDayInMonthSettingsModelDtoMapper.ToDto((IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot)model);

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        #endregion

        #region To Model
        /// <summary>
        /// Uses the DTO-side discriminator ERecurrenceMonthlySettingsDto. For example, a DTO tagged
        /// FluentDayInMonth must really be a RecurrenceMonthlyFluentDayInMonthSettingsDto for the
        /// cast to succeed.
        /// </summary>
        public static IRecurrenceMonthlySettings ToMutableModel(BaseRecurrenceMonthlySettingsDto dto)
        {
            switch (dto.SettingsType)
            {
                case ERecurrenceMonthlySettingsDto.FixDayInMonth:
                    return RecurrenceMonthlyFixDayInMonthSettingsModelDtoMapper.ToMutableModel((RecurrenceMonthlyFixDayInMonthSettingsDto)dto);

                case ERecurrenceMonthlySettingsDto.FluentDayInMonth:
                    return RecurrenceMonthlyFluentDayInMonthSettingsModelDtoMapper.ToMutableModel((RecurrenceMonthlyFluentDayInMonthSettingsDto)dto);

                default:
                    // Any discriminator value other than the two monthly kinds ends here.
                    throw new System.ArgumentOutOfRangeException();
            }
        } 
        #endregion
    }
}
