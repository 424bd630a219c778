/*
 * Maps the monthly fixed-day settings between snapshot and DTO by copying ObjectId, MonthCount and
 * DayOfMonth unchanged. No range check is made, so a day number or month count that the source
 * holds passes through as it is.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceMonthlyFixDayInMonthSettingsModelDtoMapper
    {
        #region To Dto
        public static RecurrenceMonthlyFixDayInMonthSettingsDto ToDto(IRecurrenceMonthlyFixDayInMonthSettingsSnapshot model) => new RecurrenceMonthlyFixDayInMonthSettingsDto
        {
            ObjectId = model.ObjectId,
            MonthCount = model.MonthCount,
            DayOfMonth = model.DayOfMonth,
        };
        #endregion

        #region To Model
        /// <summary>
        /// Builds the model through RecurrenceFactory so it keeps the DTO's ObjectId, then assigns
        /// MonthCount and DayOfMonth onto the returned mutable object.
        /// </summary>
        public static IRecurrenceMonthlyFixDayInMonthSettings ToMutableModel(RecurrenceMonthlyFixDayInMonthSettingsDto dto)
        {
            var model = RecurrenceFactory.RecurrenceMonthlyFixDayInMonthSettings(dto.ObjectId);

            model.MonthCount = dto.MonthCount;
            model.DayOfMonth = dto.DayOfMonth;

            return model;
        }

        #endregion
    }
}
