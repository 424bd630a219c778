/*
 * Maps a string range filter whose values are pairs of strings, converting each pair between the
 * model tuple type and StringTupleDto. Each pair keeps its own ObjectId alongside Item1 and Item2,
 * so individual pairs keep their identity through the conversion.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestStringRangeFixFilterModelDtoMapper
    {
        public static DownloadRequestStringRangeFixFilterDto ToDto(IDownloadRequestStringRangeFixFilterSnapshot model)
        {
            var dto = new DownloadRequestStringRangeFixFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
            };

            // The pairs are appended to the DTO's Values, which the initializer does not set, so
            // the DTO must create that list itself; each snapshot pair becomes one StringTupleDto,
            // in the same order.
            dto.Values.AddRange(model.Values.Select(x => new StringTupleDto
            {
                ObjectId = x.ObjectId,
                Item1 = x.Item1,
                Item2 = x.Item2
            }));

            return dto;
        }

        public static IDownloadRequestStringRangeFixFilter ToMutableModel(DownloadRequestStringRangeFixFilterDto dto)
        {
            var model = DownloadRequestFactory.StringRangeFixFilter(dto.ObjectId);

            model.Name = dto.Name;

            // Each pair is rebuilt as a MutableTuple<string>, and the pairs are collected with
            // ToList before being added in one call.
            model.Add(dto.Values.Select(x => new MutableTuple<string>
            {
                ObjectId = x.ObjectId,
                Item1 = x.Item1,
                Item2 = x.Item2
            }).ToList());

            return model;
        }
    }
}
