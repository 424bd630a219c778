/*
 * Maps a schedule's broken state between its snapshot and ScheduleStateBrokenDto. It carries the
 * ObjectId and the list of records, which are converted in both directions by extension methods.
 * Only a mutable model is produced on the way back.
 */
using fentaVel.Common.Dtos.Scheduling;
using fentaVel.Common.Models.Scheduling;
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Scheduling
{
    public static class ScheduleStateBrokenModelDtoMapper
    {
        #region List
        #endregion

        #region Single
        public static ScheduleStateBrokenDto ToDto(IScheduleStateBrokenSnapshot model)
        {
            ScheduleStateBrokenDto dtoScheduleStateBroken = new ScheduleStateBrokenDto()
            {
                ObjectId = model.ObjectId,
            };

            // Records are appended to the DTO's own Records list with AddRange, so that list must
            // already exist when the DTO is constructed.
            dtoScheduleStateBroken.Records.AddRange(model.Records.ToDto());

            return dtoScheduleStateBroken;
        }

        public static IScheduleStateBroken ToMutableModel(ScheduleStateBrokenDto dto)
        {
            IScheduleStateBroken model = SchedulingFactory.ScheduleStateBroken(dto.ObjectId);

            // The converted records are passed to Add on the factory-made model instead of being
            // assigned.
            model.Add(dto.Records.ToMutableModel());

            return model;
        }
        #endregion
    }
}
