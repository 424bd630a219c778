/*
 * Maps the None recurrence type between snapshot, DTO and mutable model, carrying its ObjectId and
 * converting its Settings with the shared extension methods.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceTypeNoneModelDtoMapper
    {
        #region Public

        public static RecurrenceTypeNoneDto ToDto(IRecurrenceTypeNoneSnapshot model)
        {
            return new RecurrenceTypeNoneDto
            {
                ObjectId = model.ObjectId
                ,
                Settings = model.Settings.ToDto()
            };
        }

        public static IRecurrenceTypeNone ToMutableModel(RecurrenceTypeNoneDto dto)
        {
            // The object comes from the factory with the DTO's ObjectId, and Settings is assigned
            // to it afterwards; no null check is made on the DTO.
            var model = RecurrenceFactory.RecurrenceTypeNone(dto.ObjectId);
            model.Settings = dto.Settings.ToMutableModel();
            return model;
        }

        #endregion
    }
}
