/*
 * Maps a schedule filter from its snapshot to its DTO and from the DTO to a mutable model; the
 * settings are converted by a separate call that takes the new model as parent.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestScheduleFilterModelDtoMapper
    {
        public static DownloadRequestScheduleFilterDto ToDto(IDownloadRequestScheduleFilterSnapshot model)
        {
            var dto = new DownloadRequestScheduleFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                IsRequired = model.IsRequired,
                Settings = model.Settings.ToDto(),
            };

            return dto;
        }

        public static IDownloadRequestScheduleFilter ToMutableModel(DownloadRequestScheduleFilterDto dto)
        {
            var model = DownloadRequestFactory.ScheduleFilter(dto.ObjectId);

            model.Name = dto.Name;
            // Assigned after the model is created, so that the static or dynamic settings object
            // can receive this model as its Parent.
            model.Settings = dto.Settings.ToModel(model);

            return model;
        }
    }
}
