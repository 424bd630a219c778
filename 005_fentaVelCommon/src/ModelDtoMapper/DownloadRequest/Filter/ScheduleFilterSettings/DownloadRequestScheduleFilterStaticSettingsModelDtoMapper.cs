/*
 * Maps static schedule filter settings, an id plus From and To values, from snapshot to DTO and
 * from DTO to a mutable model attached to its schedule filter.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestScheduleFilterStaticSettingsModelDtoMapper
    {
        public static DownloadRequestScheduleFilterStaticSettingsDto ToDto(
            IDownloadRequestScheduleFilterStaticSettingsSnapshot model)
        {
            // From and To pass through unchanged in both directions, so whatever range the
            // snapshot holds reaches the DTO as it is.
            var dto = new DownloadRequestScheduleFilterStaticSettingsDto
            {
                ObjectId = model.ObjectId,
                From = model.From,
                To = model.To
            };

            return dto;
        }

        public static IDownloadRequestScheduleFilterStaticSettings ToMutableModel(
            DownloadRequestScheduleFilterStaticSettingsDto dto,
            IDownloadRequestScheduleFilter parentModel)
        {
            var model = DownloadRequestFactory.ScheduleFilterStaticSettings(dto.ObjectId);

            // Parent is set from the filter that the dispatcher passes in, before the range values
            // are copied.
            model.Parent = parentModel;
            model.From = dto.From;
            model.To = dto.To;

            return model;
        }
    }
}
