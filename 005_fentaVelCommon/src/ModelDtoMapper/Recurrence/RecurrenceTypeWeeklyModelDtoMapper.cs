/*
 * Converts a weekly recurrence type from its snapshot to a DTO and back into a mutable model,
 * carrying ObjectId and converting Settings.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceTypeWeeklyModelDtoMapper
    {
        #region Public

        public static RecurrenceTypeWeeklyDto ToDto(IRecurrenceTypeWeeklySnapshot model)
        {
            return new RecurrenceTypeWeeklyDto
            {
                ObjectId = model.ObjectId
                ,
                Settings = model.Settings.ToDto()
            };
        }

        public static IRecurrenceTypeWeekly ToMutableModel(RecurrenceTypeWeeklyDto dto)
        {
            // The factory fixes the ObjectId, then the converted Settings is assigned; a null DTO
            // fails on its first member access.
            var model = RecurrenceFactory.RecurrenceTypeWeekly(dto.ObjectId);
            model.Settings = dto.Settings.ToMutableModel();
            return model;
        }

        #endregion
    }
}
