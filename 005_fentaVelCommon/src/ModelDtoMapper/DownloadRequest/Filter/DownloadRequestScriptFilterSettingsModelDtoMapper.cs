/*
 * Selects the script filter settings mapper by recurrence values type, Static or Dynamic, in both
 * directions. It uses the same enums as the schedule settings mapper, but with settings types
 * specific to scripts. Each branch casts the input to its concrete interface or DTO class; if the
 * runtime type and SettingsType disagree, the cast throws InvalidCastException.
 */
using System;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestScriptFilterSettingsModelDtoMapper
    {
        public static BaseDownloadRequestScriptFilterSettingsDto ToDto(IDownloadRequestScriptFilterSettingsSnapshot model)
        {
            switch (model.SettingsType)
            {
                case ERecurrenceValuesType.Static:
                    return DownloadRequestScriptFilterStaticSettingsModelDtoMapper.ToDto((IDownloadRequestScriptFilterStaticSettingsSnapshot) model);
                case ERecurrenceValuesType.Dynamic:
                    return DownloadRequestScriptFilterDynamicSettingsModelDtoMapper.ToDto((IDownloadRequestScriptFilterDynamicSettingsSnapshot)model);
            }

            // Any other recurrence type on the snapshot throws, so a new enum member needs a case
            // here.
            throw new ArgumentOutOfRangeException();
        }

        public static IDownloadRequestScriptFilterSettings ToMutableModel(
            BaseDownloadRequestScriptFilterSettingsDto dto,
            IDownloadRequestScriptFilter parentModel)
        {
            switch (dto.SettingsType)
            {
                case ERecurrenceValuesTypeDto.Static:
                    return DownloadRequestScriptFilterStaticSettingsModelDtoMapper.ToMutableModel((DownloadRequestScriptFilterStaticSettingsDto) dto, parentModel);
                case ERecurrenceValuesTypeDto.Dynamic:
                    return DownloadRequestScriptFilterDynamicSettingsModelDtoMapper.ToMutableModel((DownloadRequestScriptFilterDynamicSettingsDto) dto, parentModel);
            }

            // The same applies to the DTO enum; the parent script filter is used only by the two
            // concrete mappers.
            throw new ArgumentOutOfRangeException();
        }
    }
}
