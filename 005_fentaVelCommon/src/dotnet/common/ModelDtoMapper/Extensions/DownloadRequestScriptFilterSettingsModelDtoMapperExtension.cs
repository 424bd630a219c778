/*
 * Extension wrappers for script filter settings: ToDto turns a settings snapshot into the base
 * settings DTO, and ToMutableModel turns that DTO back into a mutable settings model, which needs
 * the owning IDownloadRequestScriptFilter. Both delegate straight to
 * DownloadRequestScriptFilterSettingsModelDtoMapper.
 */
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestScriptFilterSettingsModelDtoMapperExtension
    {
        #region Model to Dto

        public static BaseDownloadRequestScriptFilterSettingsDto ToDto(this IDownloadRequestScriptFilterSettingsSnapshot model)
        {
            return DownloadRequestScriptFilterSettingsModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static IDownloadRequestScriptFilterSettings ToMutableModel(this BaseDownloadRequestScriptFilterSettingsDto dto, IDownloadRequestScriptFilter parentModel)
        {
            return DownloadRequestScriptFilterSettingsModelDtoMapper.ToMutableModel(dto, parentModel);
        }

        #endregion
    }
}
