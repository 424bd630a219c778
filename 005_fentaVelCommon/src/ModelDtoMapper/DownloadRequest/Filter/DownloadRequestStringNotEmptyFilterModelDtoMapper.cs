/*
 * Maps a string-not-empty filter, which has only an id and a name, from snapshot to DTO and from
 * DTO to a mutable model made by the factory.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestStringNotEmptyFilterModelDtoMapper
    {
        public static DownloadRequestStringNotEmptyFilterDto ToDto(IDownloadRequestStringNotEmptyFilterSnapshot model)
        {
            var dto = new DownloadRequestStringNotEmptyFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
            };

            return dto;
        }

        public static IDownloadRequestStringNotEmptyFilter ToMutableModel(DownloadRequestStringNotEmptyFilterDto dto)
        {
            // The id is passed to the factory and the name is copied afterwards; there is nothing
            // else to map.
            var model = DownloadRequestFactory.StringNotEmptyFilter(dto.ObjectId);

            model.Name = dto.Name;

            return model;
        }
    }
}
