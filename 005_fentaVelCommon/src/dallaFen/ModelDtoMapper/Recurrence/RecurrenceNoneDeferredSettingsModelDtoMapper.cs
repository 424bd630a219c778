/*
 * Maps the deferred variant of the none recurrence settings between snapshot and DTO. As with the
 * at-once variant, only ObjectId is transferred.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceNoneDeferredSettingsModelDtoMapper
    {
        #region To Dto
        public static RecurrenceNoneDeferredSettingsDto ToDto(IRecurrenceNoneDeferredSettingsSnapshot model) => new RecurrenceNoneDeferredSettingsDto
        {
            ObjectId = model.ObjectId
        };

        #endregion

        #region To Model
        /// <summary>
        /// Returns the factory-created model directly. The DTO contributes nothing but its
        /// ObjectId.
        /// </summary>
        public static IRecurrenceNoneDeferredSettings ToMutableModel(RecurrenceNoneDeferredSettingsDto dto) => RecurrenceFactory.RecurrenceNoneDeferredSettings(dto.ObjectId);
        #endregion
    }
}
