/*
 * Converts a whole recurrence between its snapshot and its DTO. ObjectId, RunTime and
 * TerminationDate are copied directly. RecurrenceType is handed to
 * RecurrenceTypeModelDtoMapperExtension, which handles the type-specific part and its nested
 * settings.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceModelDtoMapper
    {
        #region To Dto
        public static RecurrenceDto ToDto(IRecurrenceSnapshot model) => new RecurrenceDto
        {
            ObjectId = model.ObjectId,
            RunTime = model.RunTime,
            TerminationDate = model.TerminationDate,
            RecurrenceType = RecurrenceTypeModelDtoMapperExtension.ToDto(model.RecurrenceType)
        };
        #endregion

        #region To Model
        /// <summary>
        /// The factory creates the model with the DTO's ObjectId first. RunTime, TerminationDate
        /// and the converted RecurrenceType are then written onto that same instance before it is
        /// returned.
        /// </summary>
        public static IRecurrence ToMutableModel(RecurrenceDto dto)
        {
            var model = RecurrenceFactory.Recurrence(dto.ObjectId);

            model.RunTime = dto.RunTime;
            model.TerminationDate = dto.TerminationDate;
            model.RecurrenceType = RecurrenceTypeModelDtoMapperExtension.ToMutableModel(dto.RecurrenceType);

            return model;
        }
        #endregion
    }
}
