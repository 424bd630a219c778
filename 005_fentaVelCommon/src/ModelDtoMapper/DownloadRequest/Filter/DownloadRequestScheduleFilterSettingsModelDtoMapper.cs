/*
 * Chooses the schedule filter settings mapper by recurrence values type, Static or Dynamic, for
 * both the snapshot-to-DTO and the DTO-to-model conversion. Each branch casts to the matching
 * snapshot interface or DTO class, so an object whose runtime type disagrees with its SettingsType
 * fails there with InvalidCastException. The parent schedule filter is passed through so the
 * created settings keep a reference back to it.
 */
using System;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestScheduleFilterSettingsModelDtoMapper
    {
        public static BaseDownloadRequestScheduleFilterSettingsDto ToDto(IDownloadRequestScheduleFilterSettingsSnapshot model)
        {
            switch (model.SettingsType)
            {
                case ERecurrenceValuesType.Static:
                    return DownloadRequestScheduleFilterStaticSettingsModelDtoMapper.ToDto((IDownloadRequestScheduleFilterStaticSettingsSnapshot) model);
                case ERecurrenceValuesType.Dynamic:
                    return DownloadRequestScheduleFilterDynamicSettingsModelDtoMapper.ToDto((IDownloadRequestScheduleFilterDynamicSettingsSnapshot)model);
            }

            // Any recurrence type other than Static or Dynamic ends here, because neither case
            // returned.
            throw new ArgumentOutOfRangeException();
        }

        public static IDownloadRequestScheduleFilterSettings ToModel(
            BaseDownloadRequestScheduleFilterSettingsDto dto,
            IDownloadRequestScheduleFilter parentModel)
        {
            switch (dto.SettingsType)
            {
                case ERecurrenceValuesTypeDto.Static:
                    return DownloadRequestScheduleFilterStaticSettingsModelDtoMapper.ToMutableModel((DownloadRequestScheduleFilterStaticSettingsDto) dto, parentModel);
                case ERecurrenceValuesTypeDto.Dynamic:
                    return DownloadRequestScheduleFilterDynamicSettingsModelDtoMapper.ToMutableModel((DownloadRequestScheduleFilterDynamicSettingsDto) dto, parentModel);
            }

            // The DTO-side enum is checked separately from the model enum, so a value added to
            // ERecurrenceValuesTypeDto without a case also lands here.
            throw new ArgumentOutOfRangeException();
        }
    }
}
