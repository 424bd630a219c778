/*
 * Maps dynamic script filter settings, which hold only an id, from snapshot to DTO and from DTO to
 * a mutable model that refers back to its script filter.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestScriptFilterDynamicSettingsModelDtoMapper
    {
        public static DownloadRequestScriptFilterDynamicSettingsDto ToDto(
            IDownloadRequestScriptFilterDynamicSettingsSnapshot model)
        {
            var dto = new DownloadRequestScriptFilterDynamicSettingsDto
            {
                ObjectId = model.ObjectId
            };

            return dto;
        }

        public static IDownloadRequestScriptFilterDynamicSettings ToMutableModel(
            DownloadRequestScriptFilterDynamicSettingsDto dto,
            IDownloadRequestScriptFilter parentModel)
        {
            var model = DownloadRequestFactory.ScriptFilterDynamicSettings(dto.ObjectId);

            // The settings dispatcher supplies the owning script filter; apart from the id, this
            // link is the only state the model gets.
            model.Parent = parentModel;

            return model;
        }
    }
}
