/*
 * Routes a schedule state to the mapper for its concrete kind. It reads the StateType
 * discriminator and casts to the matching snapshot interface or DTO class, and Ok and Broken are
 * the only kinds handled. Results are typed as the common base DTO or the IScheduleState
 * interface.
 */
using System;
using fentaVel.Common.Dtos.Scheduling;
using fentaVel.Common.Dtos.Scheduling.Base;
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;

namespace fentaVel.Common.ModelDtoMapper.Scheduling
{
    public static class ScheduleStateModelDtoMapper
    {
        #region Public

        /// <summary>
        /// The cast depends on StateType matching the runtime type: a Broken discriminator on an
        /// object of another type throws InvalidCastException. A null model throws when StateType
        /// is read.
        /// </summary>
        public static BaseScheduleStateDto ToDto(IScheduleStateSnapshot model)
        {
            switch (model.StateType)
            {
                case Models.Scheduling.EScheduleState.Ok:
                    return ScheduleStateOkModelDtoMapper.ToDto((IScheduleStateOkSnapshot)model);
                case Models.Scheduling.EScheduleState.Broken:
                    return ScheduleStateBrokenModelDtoMapper.ToDto((IScheduleStateBrokenSnapshot)model);
                default:
                    // Any other state type throws ArgumentOutOfRangeException with no parameter
                    // name or value.
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        /// <summary>
        /// This dispatches on the DTO's own EScheduleStateDto discriminator, so that field must
        /// agree with the DTO's concrete class.
        /// </summary>
        public static IScheduleState ToMutableModel(BaseScheduleStateDto dto)
        {
            switch (dto.StateType)
            {
                case EScheduleStateDto.Ok:
                    return ScheduleStateOkModelDtoMapper.ToMutableModel((ScheduleStateOkDto)dto);
                case EScheduleStateDto.Broken:
                    return ScheduleStateBrokenModelDtoMapper.ToMutableModel((ScheduleStateBrokenDto)dto);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
