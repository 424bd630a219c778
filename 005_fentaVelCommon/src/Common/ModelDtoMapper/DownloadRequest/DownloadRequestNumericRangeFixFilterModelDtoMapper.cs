/*
 * Maps a fixed numeric range filter from snapshot to DTO and from DTO to a new mutable model. Only
 * the id, name and bound pairs are read and written here. No filter clause, scope or required flag
 * is touched, so those stay at whatever the DTO or factory sets.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using System.Linq;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestNumericRangeFixFilterModelDtoMapper
    {
        public static DownloadRequestNumericRangeFixFilterDto ToDto(IDownloadRequestNumericRangeFixFilterSnapshot model)
        {
            var dto = new DownloadRequestNumericRangeFixFilterDto
            {
                ObjectId =  model.ObjectId,
                Name = model.Name
            };

            // Each pair becomes a NumericTupleDto that keeps its own ObjectId. Values must already
            // be a list on the DTO, since it is appended to.
            dto.Values.AddRange(model.Values.Select(x => new NumericTupleDto { ObjectId = x.ObjectId, Item1 = x.Item1, Item2 = x.Item2 }));

            return dto;
        }

        public static IDownloadRequestNumericRangeFixFilter ToMutableModel(DownloadRequestNumericRangeFixFilterDto dto)
        {
            var model = DownloadRequestFactory.NumericRangeFixFilter(dto.ObjectId);

            model.Name = dto.Name;
            model.Add(dto.Values.Select(x => new Data.MutableTuple<string> { ObjectId = x.ObjectId, Item1 = x.Item1, Item2 = x.Item2 }).ToList());

            return model;
        }
    }
}
