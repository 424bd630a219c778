/*
 * Maps dynamic schedule filter settings, which carry only an id, from snapshot to DTO and from DTO
 * to a mutable model that points back to its schedule filter.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestScheduleFilterDynamicSettingsModelDtoMapper
    {
        public static DownloadRequestScheduleFilterDynamicSettingsDto ToDto(
            IDownloadRequestScheduleFilterDynamicSettingsSnapshot model)
        {
            var dto = new DownloadRequestScheduleFilterDynamicSettingsDto
            {
                ObjectId = model.ObjectId
            };

            return dto;
        }

        public static IDownloadRequestScheduleFilterDynamicSettings ToMutableModel(
            DownloadRequestScheduleFilterDynamicSettingsDto dto,
            IDownloadRequestScheduleFilter parentModel)
        {
            var model = DownloadRequestFactory.ScheduleFilterDynamicSettings(dto.ObjectId);

            // The parent schedule filter comes from the settings dispatcher; the only other data
            // is the id, which goes through the factory.
            model.Parent = parentModel;

            return model;
        }
    }
}
