/*
 * Extension wrappers mapping predefined filter settings between their snapshot interface and the
 * base settings DTO. ToDto needs only the snapshot, but the DTO-to-model direction also needs the
 * owning IDownloadRequestPredefinedFilter, so callers write dto.ToMutableModel(parent). Both the
 * DTO and the parent go as given to DownloadRequestPredefinedFilterSettingsModelDtoMapper.
 */
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestPredefinedFilterSettingsModelDtoMapperExtension
    {
        #region Model to Dto

        public static BaseDownloadRequestPredefinedFilterSettingsDto ToDto(this IDownloadRequestPredefinedFilterSettingsSnapshot model)
        {
            return DownloadRequestPredefinedFilterSettingsModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static IDownloadRequestPredefinedFilterSettings ToMutableModel(this BaseDownloadRequestPredefinedFilterSettingsDto dto, IDownloadRequestPredefinedFilter parentModel)
        {
            return DownloadRequestPredefinedFilterSettingsModelDtoMapper.ToMutableModel(dto, parentModel);
        }

        #endregion
    }
}
