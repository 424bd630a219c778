/*
 * Maps a string-empty filter, which carries only an id and a name, from its snapshot to its DTO
 * and from the DTO to a mutable model created by the factory.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestStringEmptyFilterModelDtoMapper
    {
        public static DownloadRequestStringEmptyFilterDto ToDto(IDownloadRequestStringEmptyFilterSnapshot model)
        {
            var dto = new DownloadRequestStringEmptyFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
            };

            return dto;
        }

        public static IDownloadRequestStringEmptyFilter ToMutableModel(DownloadRequestStringEmptyFilterDto dto)
        {
            // The id goes through the factory, and only the name is copied afterwards, because
            // there are no settings or values to map.
            var model = DownloadRequestFactory.StringEmptyFilter(dto.ObjectId);

            model.Name = dto.Name;

            return model;
        }
    }
}
