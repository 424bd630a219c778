/*
 * Maps lists of records for broken schedule states between read-only snapshots, DTOs and mutable
 * model records. The public list methods apply the private per-item converters through LINQ. The
 * broken type and error code go through extension methods, while the object id and the optional
 * error object id are copied.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Scheduling;
using fentaVel.Common.Models.Scheduling;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Scheduling
{
    public static class ScheduleStateBrokenTypeRecordModelDtoMapper
    {
        #region Public

        /// <summary>
        /// The list is built at once, so later changes to the source do not affect it. An empty
        /// source gives an empty list, and a null source makes Select throw ArgumentNullException.
        /// </summary>
        public static List<ScheduleStateBrokenTypeRecordDto> ToDto(IEnumerable<IScheduleStateBrokenTypeRecordSnapshot> model)
        {
            return model
                .Select(ToDto)
                .ToList();
        }

        public static List<IScheduleStateBrokenTypeRecord> ToMutableModel(IEnumerable<ScheduleStateBrokenTypeRecordDto> dto)
        {
            return dto
                .Select(ToMutableModel)
                .ToList();
        }

        #endregion

        #region Private

        /// <summary>
        /// ObjectId, BrokenType and ErrorCode are always set, and BrokenType and ErrorCode are
        /// converted to their DTO forms.
        /// </summary>
        private static ScheduleStateBrokenTypeRecordDto ToDto(IScheduleStateBrokenTypeRecordSnapshot model)
        {
            var result = new ScheduleStateBrokenTypeRecordDto
            {
                ObjectId = model.ObjectId,
                BrokenType = model.BrokenType.ToDto(),
                ErrorCode = model.ErrorCode.ToDto()
            };

            // The error object id is nullable. It is assigned only when it holds a value;
            // otherwise the DTO's ErrorObjectId is left untouched.
            if (model.ErrorObjectId.HasValue)
            {
                result.ErrorObjectId = model.ErrorObjectId;
            }

            return result;
        }

        /// <summary>
        /// The record is created through the factory with only its object id. The other fields are
        /// assigned on the returned mutable instance afterwards.
        /// </summary>
        private static IScheduleStateBrokenTypeRecord ToMutableModel(ScheduleStateBrokenTypeRecordDto dto)
        {
            var result = SchedulingFactory.ScheduleStateBrokenTypeRecord(dto.ObjectId);

            result.BrokenType = dto.BrokenType.ToModel();
            result.ErrorCode = dto.ErrorCode.ToModel();
            // Unlike ToDto, this copies ErrorObjectId unconditionally, so a null in the DTO stays
            // null.
            result.ErrorObjectId = dto.ErrorObjectId;

            return result;
        }

        #endregion
    }
}
