/*
 * Maps EScheduleStateBrokenType between the model and the DTO. Error is the only member handled,
 * so any other value in either direction throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Scheduling;
using fentaVel.Common.Models.Scheduling;
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Scheduling
{
    public static class EScheduleStateBrokenTypeModelDtoMapper
    {
        #region List
        #endregion

        #region Single
        public static EScheduleStateBrokenTypeDto ToDto(EScheduleStateBrokenType model)
        {
            // A new member of the model enum needs its own case here and in ToModel; otherwise it
            // reaches the default branch and throws.
            switch (model)
            {
                case EScheduleStateBrokenType.Error:
                    return EScheduleStateBrokenTypeDto.Error;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static EScheduleStateBrokenType ToModel(EScheduleStateBrokenTypeDto dto)
        {
            switch (dto)
            {
                // Error maps to Error by name, so the numeric values of the two enums do not need
                // to line up.
                case EScheduleStateBrokenTypeDto.Error:
                    return EScheduleStateBrokenType.Error;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
