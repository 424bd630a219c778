/*
 * Dispatches recurrence types to the mapper for their kind, in both directions. Selection uses the
 * RecurrenceType enum property rather than the runtime type, and the object is then cast with as
 * to the interface or DTO class of that kind. The six kinds are handled the same way in each
 * direction, each by its own mapper class, which copies ObjectId and converts Settings.
 */
using System;
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.ModelDtoMapper.Recurrence
{
    public static class RecurrenceTypeModelDtoMapper
    {
        #region Public

        public static BaseRecurrenceTypeDto ToDto(IRecurrenceTypeSnapshot model)
        {
            // The enum value must agree with the runtime type: if the model reports Daily but does
            // not implement IRecurrenceTypeDailySnapshot, the as cast yields null and the daily
            // mapper receives null.
            switch (model.RecurrenceType)
            {
                case ERecurrenceType.Daily:
                    return RecurrenceTypeDailyModelDtoMapper.ToDto(model as IRecurrenceTypeDailySnapshot);

                case ERecurrenceType.Monthly:
                    return RecurrenceTypeMonthlyModelDtoMapper.ToDto(model as IRecurrenceTypeMonthlySnapshot);

                case ERecurrenceType.None:
                    return RecurrenceTypeNoneModelDtoMapper.ToDto(model as IRecurrenceTypeNoneSnapshot);

                case ERecurrenceType.Quarterly:
                    return RecurrenceTypeQuarterlyModelDtoMapper.ToDto(model as IRecurrenceTypeQuarterlySnapshot);

                case ERecurrenceType.Weekly:
                    return RecurrenceTypeWeeklyModelDtoMapper.ToDto(model as IRecurrenceTypeWeeklySnapshot);

                case ERecurrenceType.Yearly:
                    return RecurrenceTypeYearlyModelDtoMapper.ToDto(model as IRecurrenceTypeYearlySnapshot);

                // An enum value outside the six handled kinds throws without a parameter name; a
                // new kind needs a case here and in ToMutableModel.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static IRecurrenceType ToMutableModel(BaseRecurrenceTypeDto dto)
        {
            // Same rule on the DTO side: dto.RecurrenceType must match the concrete DTO class, for
            // example Weekly with a RecurrenceTypeWeeklyDto, otherwise the cast passes null on.
            switch (dto.RecurrenceType)
            {
                case ERecurrenceTypeDto.Daily:
                    return RecurrenceTypeDailyModelDtoMapper.ToMutableModel(dto as RecurrenceTypeDailyDto);

                case ERecurrenceTypeDto.Monthly:
                    return RecurrenceTypeMonthlyModelDtoMapper.ToMutableModel(dto as RecurrenceTypeMonthlyDto);

                case ERecurrenceTypeDto.None:
                    return RecurrenceTypeNoneModelDtoMapper.ToMutableModel(dto as RecurrenceTypeNoneDto);

                case ERecurrenceTypeDto.Quarterly:
                    return RecurrenceTypeQuarterlyModelDtoMapper.ToMutableModel(dto as RecurrenceTypeQuarterlyDto);

                case ERecurrenceTypeDto.Weekly:
                    return RecurrenceTypeWeeklyModelDtoMapper.ToMutableModel(dto as RecurrenceTypeWeeklyDto);

                case ERecurrenceTypeDto.Yearly:
                    return RecurrenceTypeYearlyModelDtoMapper.ToMutableModel(dto as RecurrenceTypeYearlyDto);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
