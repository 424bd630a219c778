/*
 * Converts schedules between snapshot models and ScheduleDto in both directions. Each nested part
 * (state, recurrence, export settings and download requests) is handed to its own mapper or
 * extension method. Going to the DTO reads straight off the snapshot. Coming back, ToMutableModel
 * builds a mutable ISchedule through SchedulingFactory and fills it field by field, and ToModel
 * then freezes it with ToImmutable. The list overloads project each element through the
 * single-item overloads and reject a null sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Scheduling;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.Scheduling;
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.ModelDtoMapper.ExportSettings;
using fentaVel.Common.ModelDtoMapper.Recurrence;

namespace fentaVel.Common.ModelDtoMapper.Scheduling
{
    public static class ScheduleModelDtoMapper
    {
        #region List
        public static List<ScheduleDto> ToDto(IEnumerable<IScheduleSnapshot> model)
        {
            // A null sequence throws ArgumentException and an empty one yields an empty list; the
            // elements themselves are not null-checked here.
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            // ToList builds the list once, so the caller gets a materialised result rather than a
            // lazily re-run query.
            return model.Select(ToDto).ToList();
        }

        public static List<IScheduleSnapshot> ToModel(IEnumerable<ScheduleDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            return dto.Select(ToModel).ToList();
        }
        #endregion

        #region Single
        public static ScheduleDto ToDto(IScheduleSnapshot model)
        {
            // Slots, CreateTableLayoutsOnly and LimitDependencySize are copied as they are. State
            // and recurrence go through extension ToDto methods, and export settings and download
            // requests go through their own mappers.
            return new ScheduleDto()
            {
                ObjectId = model.ObjectId,
                ScheduleId = model.ScheduleId,
                OwnerId = model.OwnerId,
                Name = model.Name,
                ScheduleState = model.ScheduleState.ToDto(),
                Recurrence = model.Recurrence.ToDto(),
                Slots = model.Slots,
                TargetFormatExportSettings = ExportSettingsModelDtoMapper.ToDto(model.TargetFormatExportSettings),
                DownloadRequets = DownloadRequestModelDtoMapper.ToDto(model.DownloadRequests),
                CreateTableLayoutsOnly = model.CreateTableLayoutsOnly,
                LimitDependencySize = model.LimitDependencySize,
            };
        }

        public static IScheduleSnapshot ToModel(ScheduleDto dto)
        {
            // The mutable model is built first, so one field-by-field routine serves both this
            // method and callers that want to keep editing.
            return ToMutableModel(dto).ToImmutable();
        }

        public static ISchedule ToMutableModel(ScheduleDto dto)
        {
            // The factory takes the DTO's ObjectId, so the rebuilt model keeps the identity it had
            // in the DTO.
            ISchedule model = SchedulingFactory.Schedule(dto.ObjectId);

            model.ScheduleId = dto.ScheduleId;
            model.OwnerId = dto.OwnerId;
            model.Name = dto.Name;
            model.ScheduleState = dto.ScheduleState.ToMutableModel();
            model.Recurrence = RecurrenceModelDtoMapper.ToMutableModel(dto.Recurrence);
            model.Slots = dto.Slots;
            model.TargetFormatExportSettings = ExportSettingsModelDtoMapper.ToMutableModel(dto.TargetFormatExportSettings);
            // The mapped download requests are handed to the schedule's Add method instead of
            // being assigned to a property.
            model.Add(DownloadRequestModelDtoMapper.ToMutableModel(dto.DownloadRequets));
            model.CreateTableLayoutsOnly = dto.CreateTableLayoutsOnly;
            model.LimitDependencySize = dto.LimitDependencySize;

            return model;
        }
        #endregion
    }
}
