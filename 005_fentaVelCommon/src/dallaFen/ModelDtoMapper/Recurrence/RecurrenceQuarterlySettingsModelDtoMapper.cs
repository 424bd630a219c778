/*
 * Routes quarterly recurrence settings to the mapper for their concrete kind, in both directions.
 * SettingsType chooses FixDayInQuartal or FluentDayInQuartal. The object is cast to that kind's
 * snapshot interface or DTO class, so a tag that disagrees with the runtime type throws
 * InvalidCastException. A tag naming neither kind throws ArgumentOutOfRangeException.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceQuarterlySettingsModelDtoMapper
    {
        #region To Dto
        /// <summary>
        /// Returns the concrete quarterly DTO under the base type
        /// BaseRecurrenceQuarterlySettingsDto. The SettingsType written into the DTO is what
        /// ToMutableModel later switches on.
        /// </summary>
        public static BaseRecurrenceQuarterlySettingsDto ToDto(IRecurrenceQuarterlySettingsSnapshot model)
        {
            switch (model.SettingsType)
            {
                case Models.Recurrence.Enums.ERecurrenceQuarterlySettings.FixDayInQuartal:
                    return RecurrenceQuarterlyFixDayInQuartalSettingsModelDtoMapper.ToDto((IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot)model);

                case Models.Recurrence.Enums.ERecurrenceQuarterlySettings.FluentDayInQuartal:
                    return RecurrenceQuarterlyFluentDayInQuartalSettingsModelDtoMapper.ToDto((IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot)model);

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region To Model
        /// <summary>
        /// Switches on ERecurrenceQuarterlySettingsDto. For example, a DTO tagged FixDayInQuartal
        /// is cast to RecurrenceQuarterlyFixDayInQuartalSettingsDto and rebuilt by that kind's
        /// mapper.
        /// </summary>
        public static IRecurrenceQuarterlySettings ToMutableModel(BaseRecurrenceQuarterlySettingsDto dto)
        {
            switch (dto.SettingsType)
            {
                case ERecurrenceQuarterlySettingsDto.FixDayInQuartal:
                    return RecurrenceQuarterlyFixDayInQuartalSettingsModelDtoMapper.ToMutableModel((RecurrenceQuarterlyFixDayInQuartalSettingsDto)dto);

                case ERecurrenceQuarterlySettingsDto.FluentDayInQuartal:
                    return RecurrenceQuarterlyFluentDayInQuartalSettingsModelDtoMapper.ToMutableModel((RecurrenceQuarterlyFluentDayInQuartalSettingsDto)dto);

                default:
                    // Any quarterly discriminator other than the two handled kinds ends here.
                    throw new System.ArgumentOutOfRangeException();
            }
        } 
        #endregion
    }
}
