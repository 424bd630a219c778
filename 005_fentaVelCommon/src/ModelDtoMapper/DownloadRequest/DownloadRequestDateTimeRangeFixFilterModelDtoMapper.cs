/*
 * Maps a named filter of DateTime ranges between snapshot model and DTO. Each range is a pair of
 * Item1 and Item2 with its own ObjectId. ToDto appends each pair to the DTO's Values list as a
 * DateTimeTupleDto. ToMutableModel turns each DTO pair back into a MutableTuple of DateTime and
 * passes the whole list to Add on a filter from DownloadRequestFactory.
 */
namespace fentaVel.Common.ModelDtoMapper.DownloadRequest {
    #region Using

    using System.Linq;
    using Dtos.DownloadRequest;
    using Dtos.Package;
    using Extensions;
    using Models.DownloadRequest;
    using Models.DownloadRequest.Interfaces.Filter;

    #endregion


    public static class DownloadRequestDateTimeRangeFixFilterModelDtoMapper {
        public static DownloadRequestDateTimeRangeFixFilterDto ToDto(IDownloadRequestDateTimeRangeFixFilterSnapshot model) {

            var result = new DownloadRequestDateTimeRangeFixFilterDto {
                ObjectId = model.ObjectId,
                Name = model.Name,
            };

            // Values is not set in the initializer, so this line depends on the new DTO already
            // holding a list. Pairs keep their order and their ObjectIds.
            result.Values.AddRange(model.Values.Select(x => new DateTimeTupleDto { ObjectId = x.ObjectId, Item1 = x.Item1, Item2 = x.Item2}));

            return result;

        }


        public static IDownloadRequestDateTimeRangeFixFilter ToMutableModel(DownloadRequestDateTimeRangeFixFilterDto dto) {

            var result = DownloadRequestFactory.DateTimeRangeFixFilter(dto.ObjectId);
            result.Name = dto.Name;
            result.Add(dto.Values.Select(x => new Data.MutableTuple<System.DateTime> {ObjectId = x.ObjectId, Item1 = x.Item1, Item2 = x.Item2}).ToList());

            return result;
        }
    }
}
