/*
 * Converts a quarterly recurrence type from its snapshot to a DTO and back into a mutable model,
 * carrying ObjectId and converting Settings.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceTypeQuarterlyModelDtoMapper
    {
        #region Public

        public static RecurrenceTypeQuarterlyDto ToDto(IRecurrenceTypeQuarterlySnapshot model)
        {
            return new RecurrenceTypeQuarterlyDto
            {
                ObjectId = model.ObjectId
                ,
                Settings = model.Settings.ToDto()
            };
        }

        public static IRecurrenceTypeQuarterly ToMutableModel(RecurrenceTypeQuarterlyDto dto)
        {
            // Settings can only be assigned once the factory has created the object with its
            // ObjectId; a null DTO fails on that first access.
            var model = RecurrenceFactory.RecurrenceTypeQuarterly(dto.ObjectId);
            model.Settings = dto.Settings.ToMutableModel();
            return model;
        }

        #endregion
    }
}
