/*
 * Picks the yearly settings mapper from the SettingsType tag, handling FixDayInYear and
 * FluentDayInYear in both directions. The tag has to match the concrete type, because the object
 * is cast with as and a mismatch passes null on to the chosen mapper.
 */
using System;
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceYearlySettingsModelDtoMapper
    {
        #region Public

        public static BaseRecurrenceYearlySettingsDto ToDto(IRecurrenceYearlySettingsSnapshot model)
        {
            switch (model.SettingsType)
            {
                case ERecurrenceYearlySettings.FixDayInYear:
                    return RecurrenceYearlyFixDayInYearSettingsModelDtoMapper.ToDto(model as IRecurrenceYearlyFixDayInYearSettingsSnapshot);

                case ERecurrenceYearlySettings.FluentDayInYear:
                    return RecurrenceYearlyFluentDayInYearSettingsModelDtoMapper.ToDto(model as IRecurrenceYearlyFluentDayInYearSettingsSnapshot);

                default:
                    // Any other tag throws ArgumentOutOfRangeException without a parameter name.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Declared internal, unlike the public ToDto, so only code in this assembly can call it.
        /// </summary>
        internal static IRecurrenceYearlySettings ToMutableModel(BaseRecurrenceYearlySettingsDto dto)
        {
            switch (dto.SettingsType)
            {
                case ERecurrenceYearlySettingsDto.FixDayInYear:
                    return RecurrenceYearlyFixDayInYearSettingsModelDtoMapper.ToMutableModel(dto as RecurrenceYearlyFixDayInYearSettingsDto);

                case ERecurrenceYearlySettingsDto.FluentDayInYear:
                    return RecurrenceYearlyFluentDayInYearSettingsModelDtoMapper.ToMutableModel(dto as RecurrenceYearlyFluentDayInYearSettingsDto);

                default:
                    // A new yearly settings kind needs a case here and in ToDto.
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
