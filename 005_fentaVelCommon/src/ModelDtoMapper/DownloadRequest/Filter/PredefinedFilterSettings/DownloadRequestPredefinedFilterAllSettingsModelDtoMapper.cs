/*
 * Maps the All variant of predefined filter settings, which holds only an id, from snapshot to DTO
 * and from DTO to a mutable model.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestPredefinedFilterAllSettingsModelDtoMapper
    {
        public static DownloadRequestPredefinedFilterAllSettingsDto ToDto(
            IDownloadRequestPredefinedFilterAllSettingsSnapshot model)
        {
            var dto = new DownloadRequestPredefinedFilterAllSettingsDto
            {
                ObjectId = model.ObjectId
            };

            return dto;
        }

        public static IDownloadRequestPredefinedFilterAllSettings ToMutableModel(
            DownloadRequestPredefinedFilterAllSettingsDto dto,
            IDownloadRequestPredefinedFilter parentModel)
        {
            var model = DownloadRequestFactory.PredefinedFilterAllSettings(dto.ObjectId);

            // Links the settings back to the predefined filter that owns them; the settings
            // dispatcher passes that filter in as parentModel.
            model.Parent = parentModel;

            return model;
        }
    }
}
