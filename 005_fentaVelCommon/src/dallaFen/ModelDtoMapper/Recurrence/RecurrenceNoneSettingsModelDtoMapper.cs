/*
 * Routes the none recurrence settings to the AtOnce or Deferred mapper according to their
 * SettingsType, in both directions. After the switch, the object is cast to the chosen kind's
 * snapshot interface or DTO class, so the tag and the runtime type must match or the cast throws
 * InvalidCastException. Unknown tags throw ArgumentOutOfRangeException.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceNoneSettingsModelDtoMapper
    {
        #region To Dto
        /// <summary>
        /// The return type is the shared base DTO, so callers get one type for both variants and
        /// read SettingsType to distinguish them.
        /// </summary>
        public static BaseRecurrenceNoneSettingsDto ToDto(IRecurrenceNoneSettingsSnapshot model)
        {
            switch (model.SettingsType)
            {
                case Models.Recurrence.Enums.ERecurrenceNoneSettings.AtOnce:
                    return RecurrenceNoneAtOnceSettingsModelDtoMapper.ToDto((IRecurrenceNoneAtOnceSettingsSnapshot)model);

                case Models.Recurrence.Enums.ERecurrenceNoneSettings.Deferred:
                    return RecurrenceNoneDeferredSettingsModelDtoMapper.ToDto((IRecurrenceNoneDeferredSettingsSnapshot)model);

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        #endregion

        #region To Model
        /// <summary>
        /// Switches on ERecurrenceNoneSettingsDto from the DTO and returns the model as
        /// IRecurrenceNoneSettings, whichever variant was built.
        /// </summary>
        public static IRecurrenceNoneSettings ToMutableModel(BaseRecurrenceNoneSettingsDto dto)
        {
            switch (dto.SettingsType)
            {
                case ERecurrenceNoneSettingsDto.AtOnce:
                    return RecurrenceNoneAtOnceSettingsModelDtoMapper.ToMutableModel((RecurrenceNoneAtOnceSettingsDto)dto);

                case ERecurrenceNoneSettingsDto.Deferred:
                    return RecurrenceNoneDeferredSettingsModelDtoMapper.ToMutableModel((RecurrenceNoneDeferredSettingsDto)dto);

                default:
                    // Reached by a discriminator that is neither AtOnce nor Deferred.
                    throw new System.ArgumentOutOfRangeException();
            }
        } 
        #endregion
    }
}
