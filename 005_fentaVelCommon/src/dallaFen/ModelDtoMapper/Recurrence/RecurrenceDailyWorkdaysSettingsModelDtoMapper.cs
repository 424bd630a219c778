/*
 * Maps the daily workdays recurrence setting between snapshot and DTO. The setting carries no data
 * of its own beyond its ObjectId.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceDailyWorkdaysSettingsModelDtoMapper
    {
        #region To Dto
        public static RecurrenceDailyWorkdaysSettingsDto ToDto(IRecurrenceDailyWorkdaysSettingsSnapshot model) => new RecurrenceDailyWorkdaysSettingsDto
        {
            ObjectId = model.ObjectId
        };
        #endregion

        #region To Model
        /// <summary>
        /// Only the ObjectId is passed to RecurrenceFactory. Any other state of the returned model
        /// is whatever the factory gives it.
        /// </summary>
        public static IRecurrenceDailyWorkdaysSettings ToMutableModel(RecurrenceDailyWorkdaysSettingsDto dto) => RecurrenceFactory.RecurrenceDailyWorkdaysSettings(dto.ObjectId);
        #endregion
    }
}
