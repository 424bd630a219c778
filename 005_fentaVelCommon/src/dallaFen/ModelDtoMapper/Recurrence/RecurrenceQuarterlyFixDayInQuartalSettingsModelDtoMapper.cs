/*
 * Maps the quarterly fixed-day settings between snapshot and DTO by copying ObjectId, QuartalCount
 * and DayInQuartal unchanged. No bounds are checked here, so any count or day number the source
 * holds is kept as it is.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceQuarterlyFixDayInQuartalSettingsModelDtoMapper
    {
        #region To Dto
        public static RecurrenceQuarterlyFixDayInQuartalSettingsDto ToDto(IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot model) => new RecurrenceQuarterlyFixDayInQuartalSettingsDto
        {
            ObjectId = model.ObjectId,
            QuartalCount = model.QuartalCount,
            DayInQuartal = model.DayInQuartal,
        };
        #endregion

        #region To Model
        /// <summary>
        /// The factory sets the ObjectId at creation. QuartalCount and DayInQuartal are then
        /// assigned onto the mutable model before it is returned.
        /// </summary>
        public static IRecurrenceQuarterlyFixDayInQuartalSettings ToMutableModel(RecurrenceQuarterlyFixDayInQuartalSettingsDto dto)
        {
            var model = RecurrenceFactory.RecurrenceQuarterlyFixDayInQuartalSettings(dto.ObjectId);

            model.QuartalCount = dto.QuartalCount;
            model.DayInQuartal = dto.DayInQuartal;

            return model;
        }

        #endregion
    }
}
