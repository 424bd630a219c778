/*
 * Maps the at-once variant of the none recurrence settings between snapshot and DTO. Only the
 * ObjectId is carried in either direction.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceNoneAtOnceSettingsModelDtoMapper
    {
        #region To Dto
        public static RecurrenceNoneAtOnceSettingsDto ToDto(IRecurrenceNoneAtOnceSettingsSnapshot model) => new RecurrenceNoneAtOnceSettingsDto
        {
            ObjectId = model.ObjectId
        };

        #endregion

        #region To Model
        /// <summary>
        /// RecurrenceFactory receives just the ObjectId. Every other property of the model keeps
        /// the value the factory sets.
        /// </summary>
        public static IRecurrenceNoneAtOnceSettings ToMutableModel(RecurrenceNoneAtOnceSettingsDto dto) => RecurrenceFactory.RecurrenceNoneAtOnceSettings(dto.ObjectId);
        #endregion
    }
}
