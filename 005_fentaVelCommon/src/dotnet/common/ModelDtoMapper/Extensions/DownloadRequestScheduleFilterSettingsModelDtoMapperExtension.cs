/*
 * Maps schedule filter settings between their snapshot interface and the base settings DTO through
 * extension syntax. The reverse direction is named ToModel here, not ToMutableModel, and it needs
 * the IDownloadRequestScheduleFilter parent as a second argument. The DTO and the parent both go
 * unchanged to DownloadRequestScheduleFilterSettingsModelDtoMapper.
 */
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestScheduleFilterSettingsModelDtoMapperExtension
    {
        #region Model to Dto

        public static BaseDownloadRequestScheduleFilterSettingsDto ToDto(this IDownloadRequestScheduleFilterSettingsSnapshot model)
        {
            return DownloadRequestScheduleFilterSettingsModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static IDownloadRequestScheduleFilterSettings ToModel(this BaseDownloadRequestScheduleFilterSettingsDto dto, IDownloadRequestScheduleFilter parentModel)
        {
            return DownloadRequestScheduleFilterSettingsModelDtoMapper.ToModel(dto, parentModel);
        }

        #endregion
    }
}
