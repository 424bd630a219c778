/*
 * Converts a yearly recurrence type from its snapshot to a DTO and back into a mutable model,
 * carrying ObjectId and converting Settings.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceTypeYearlyModelDtoMapper
    {
        #region Public

        public static RecurrenceTypeYearlyDto ToDto(IRecurrenceTypeYearlySnapshot model)
        {
            return new RecurrenceTypeYearlyDto
            {
                ObjectId = model.ObjectId
                ,
                Settings = model.Settings.ToDto()
            };
        }

        public static IRecurrenceTypeYearly ToMutableModel(RecurrenceTypeYearlyDto dto)
        {
            // The object comes from the factory with the DTO's ObjectId before Settings is
            // assigned; a null DTO fails on that first access.
            var model = RecurrenceFactory.RecurrenceTypeYearly(dto.ObjectId);
            model.Settings = dto.Settings.ToMutableModel();
            return model;
        }

        #endregion
    }
}
