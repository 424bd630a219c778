/*
 * Maps a predefined filter from its snapshot to its DTO, and from the DTO to a newly created
 * mutable model, copying the name, required flag, data type, input template id and settings. The
 * settings are converted by a separate call, which receives the new model on the way in.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestPredefinedFilterModelDtoMapper
    {
        public static DownloadRequestPredefinedFilterDto ToDto(IDownloadRequestPredefinedFilterSnapshot model)
        {
            var dto = new DownloadRequestPredefinedFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                IsRequired = model.IsRequired,
                DataType = model.DataType.ToDto(),
                InputDataTemplateId = model.InputDataTemplateId,
                Settings = model.Settings.ToDto(),
            };

            return dto;
        }

        public static IDownloadRequestPredefinedFilter ToMutableModel(DownloadRequestPredefinedFilterDto dto)
        {
            var model = DownloadRequestFactory.PredefinedFilter(dto.ObjectId);

            model.Name = dto.Name;
            model.IsRequired = dto.IsRequired;
            model.DataType = dto.DataType.ToModel();
            model.InputDataTemplateId = dto.InputDataTemplateId;
            // Settings are built last, once the model exists, because the model itself is passed
            // in as the parent that the new settings object points back to.
            model.Settings = dto.Settings.ToMutableModel(model);

            return model;
        }
    }
}
