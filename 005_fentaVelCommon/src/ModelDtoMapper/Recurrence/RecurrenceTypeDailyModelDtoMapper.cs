/*
 * Converts a daily recurrence type from its read-only snapshot to a DTO, and from the DTO back to
 * a mutable model built by RecurrenceFactory with the same ObjectId.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceTypeDailyModelDtoMapper
    {
        #region Public

        public static RecurrenceTypeDailyDto ToDto(IRecurrenceTypeDailySnapshot model)
        {
            return new RecurrenceTypeDailyDto
            {
                ObjectId = model.ObjectId
                ,
                Settings = model.Settings.ToDto()
            };
        }

        public static IRecurrenceTypeDaily ToMutableModel(RecurrenceTypeDailyDto dto)
        {
            // The factory call sets the identity first; the settings are then converted by their
            // own extension method and assigned, so the result keeps the DTO's ObjectId.
            var model = RecurrenceFactory.RecurrenceTypeDaily(dto.ObjectId);
            model.Settings = dto.Settings.ToMutableModel();
            return model;
        }

        #endregion
    }
}
