/*
 * Maps a named date filter, made of a clause and a list of fixed DateTime values, between snapshot
 * model and DTO. ToDto copies the values into a new List so the DTO holds its own copy.
 * ToMutableModel creates the filter through DownloadRequestFactory under the DTO's ObjectId,
 * converts the clause and appends the values with Add.
 */
namespace fentaVel.Common.ModelDtoMapper.DownloadRequest {
    #region Using

    using System.Collections.Generic;
    using Dtos.DownloadRequest;
    using Extensions;
    using Models.DownloadRequest;
    using Models.DownloadRequest.Interfaces.Filter;

    #endregion


    public static class DownloadRequestDateTimeFixFilterModelDtoMapper {
        public static DownloadRequestDateTimeFixFilterDto ToDto(IDownloadRequestDateTimeFixFilterSnapshot model) {
            return new DownloadRequestDateTimeFixFilterDto {
                ObjectId = model.ObjectId,
                Name = model.Name,
                FilterClause = model.FilterClause.ToDto(),
                Values = new List<System.DateTime>(model.Values)
            };
        }


        public static IDownloadRequestDateTimeFixFilter ToMutableModel(DownloadRequestDateTimeFixFilterDto dto) {
            var result = DownloadRequestFactory.DateTimeFixFilter(dto.ObjectId);
            result.Name = dto.Name;
            result.FilterClause = dto.FilterClause.ToModel();
            result.Add(dto.Values);

            return result;
        }
    }
}
