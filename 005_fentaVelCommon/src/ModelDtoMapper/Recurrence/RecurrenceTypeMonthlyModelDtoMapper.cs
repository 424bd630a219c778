/*
 * Converts a monthly recurrence type from its snapshot to a DTO and back into a mutable model;
 * only ObjectId and Settings are carried across.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceTypeMonthlyModelDtoMapper
    {
        #region Public

        public static RecurrenceTypeMonthlyDto ToDto(IRecurrenceTypeMonthlySnapshot model)
        {
            return new RecurrenceTypeMonthlyDto
            {
                ObjectId = model.ObjectId
                ,
                Settings = model.Settings.ToDto()
            };
        }

        public static IRecurrenceTypeMonthly ToMutableModel(RecurrenceTypeMonthlyDto dto)
        {
            // Neither method checks for null, so a null argument fails on its first member access.
            var model = RecurrenceFactory.RecurrenceTypeMonthly(dto.ObjectId);
            model.Settings = dto.Settings.ToMutableModel();
            return model;
        }

        #endregion
    }
}
