/*
 * Maps a fixed numeric filter from snapshot to DTO and from DTO to a new mutable model. Unlike the
 * input filters, it carries only the id, name, filter clause and values, with no required flag or
 * scope.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestNumericFixFilterModelDtoMapper
    {
        public static DownloadRequestNumericFixFilterDto ToDto(IDownloadRequestNumericFixFilterSnapshot model)
        {
            // The values are numbers held as strings, and they are copied into a new List for the
            // DTO.
            return new DownloadRequestNumericFixFilterDto
            {
                ObjectId =  model.ObjectId,
                Name = model.Name,
                FilterClause = model.FilterClause.ToDto(),
                Values = new List<string>(model.Values)
            };
        }

        public static IDownloadRequestNumericFixFilter ToMutableModel(DownloadRequestNumericFixFilterDto dto)
        {
            // The factory receives the DTO's ObjectId. The name, clause and values are set on the
            // result afterwards.
            var model = DownloadRequestFactory.NumericFixFilter(dto.ObjectId);

            model.Name = dto.Name;
            model.FilterClause = dto.FilterClause.ToModel();
            model.Add(dto.Values);

            return model;
        }
    }
}
