/*
 * Maps static script filter settings, an id with From and To values, from snapshot to DTO and from
 * DTO to a mutable model linked to its script filter.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestScriptFilterStaticSettingsModelDtoMapper
    {
        public static DownloadRequestScriptFilterStaticSettingsDto ToDto(
            IDownloadRequestScriptFilterStaticSettingsSnapshot model)
        {
            // From and To are copied unchanged, in the same way as in the static schedule settings
            // mapper.
            var dto = new DownloadRequestScriptFilterStaticSettingsDto
            {
                ObjectId = model.ObjectId,
                From = model.From,
                To = model.To
            };

            return dto;
        }

        public static IDownloadRequestScriptFilterStaticSettings ToMutableModel(
            DownloadRequestScriptFilterStaticSettingsDto dto,
            IDownloadRequestScriptFilter parentModel)
        {
            var model = DownloadRequestFactory.ScriptFilterStaticSettings(dto.ObjectId);

            // Parent is the script filter that the settings dispatcher passes in, and it is set
            // before the range values are copied.
            model.Parent = parentModel;
            model.From = dto.From;
            model.To = dto.To;

            return model;
        }
    }
}
