/*
 * Converts the daily repeat-days recurrence settings between a read-only snapshot interface and
 * its transfer object by copying ObjectId and DayCount unchanged. No range check is applied to
 * DayCount here.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceDailyRepeatDaysSettingsModelDtoMapper
    {
        #region To Dto
        public static RecurrenceDailyRepeatDaysSettingsDto ToDto(IRecurrenceDailyRepeatDaysSettingsSnapshot model) => new RecurrenceDailyRepeatDaysSettingsDto
        {
            ObjectId = model.ObjectId,
            DayCount = model.DayCount
        };
        #endregion

        #region To Model
        /// <summary>
        /// Creates the model through RecurrenceFactory with the DTO's ObjectId, so the identity
        /// survives the round trip. DayCount is then set on the returned mutable object.
        /// </summary>
        public static IRecurrenceDailyRepeatDaysSettings ToMutableModel(RecurrenceDailyRepeatDaysSettingsDto dto)
        {
            var model = RecurrenceFactory.RecurrenceDailyRepeatDaysSettings(dto.ObjectId);

            model.DayCount = dto.DayCount;

            return model;
        }
        #endregion
    }
}
