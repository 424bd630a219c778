/*
 * Maps a fixed-value string filter from snapshot to DTO and from DTO to mutable model, carrying
 * its filter clause and its list of string values.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestStringFixFilterModelDtoMapper
    {
        public static DownloadRequestStringFixFilterDto ToDto(IDownloadRequestStringFixFilterSnapshot model)
        {
            // Values is copied into a new List, so the DTO does not share the snapshot's
            // collection.
            var dto = new DownloadRequestStringFixFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                FilterClause = model.FilterClause.ToDto(),
                Values = new List<string>(model.Values)
            };

            return dto;
        }

        public static IDownloadRequestStringFixFilter ToMutableModel(DownloadRequestStringFixFilterDto dto)
        {
            var model = DownloadRequestFactory.StringFixFilter(dto.ObjectId);

            model.Name = dto.Name;
            model.FilterClause = dto.FilterClause.ToModel();

            // The values are passed to the model's Add in one call, after the name and clause are
            // set.
            model.Add(dto.Values);

            return model;
        }
    }
}
