/*
 * Maps the Ok schedule state, which carries only an object id, between snapshot, DTO and mutable
 * model. The mutable instance comes from the scheduling factory.
 */
using fentaVel.Common.Dtos.Scheduling;
using fentaVel.Common.Models.Scheduling;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.ModelDtoMapper.Scheduling
{
    public static class ScheduleStateOkModelDtoMapper
    {
        #region Public

        /// <summary>
        /// There is no null check, so a null snapshot throws when ObjectId is read.
        /// </summary>
        public static ScheduleStateOkDto ToDto(IScheduleStateOkSnapshot model)
        {
            return new ScheduleStateOkDto
            {
                ObjectId = model.ObjectId
            };
        }

        public static IScheduleStateOk ToMutableModel(ScheduleStateOkDto dto)
        {
            return SchedulingFactory.ScheduleStateOk(dto.ObjectId);
        }

        #endregion
    }
}
