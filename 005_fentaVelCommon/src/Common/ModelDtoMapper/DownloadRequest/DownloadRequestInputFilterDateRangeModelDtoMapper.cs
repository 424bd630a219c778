/*
 * Converts a date-range input filter from its read-only snapshot to a DTO, and from a DTO to a new
 * mutable model. Each stored pair of DateTime bounds keeps its own ObjectId in both directions.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
using System.Linq;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestInputFilterDateRangeModelDtoMapper
    {
        public static DownloadRequestInputFilterDateRangeDto ToDto(IDownloadRequestInputFilterDateRangeSnapshot model)
        {
            var dto = new DownloadRequestInputFilterDateRangeDto
            {
                ObjectId =  model.ObjectId,
                Name = model.Name,
                IsRequired = model.IsRequired,
                Scope = model.Scope.ToDto(),
                FilterClause = model.FilterClause.ToDto()
            };

            // Values is appended to with AddRange rather than assigned, so the DTO must already
            // hold a list here. Each pair becomes a DateTimeTupleDto carrying both bounds and its
            // id.
            dto.Values.AddRange(model.Values.Select(x => new DateTimeTupleDto { ObjectId = x.ObjectId, Item1 = x.Item1, Item2 = x.Item2 }));

            return dto;
        }

        public static IDownloadRequestInputFilterDateRange ToMutableModel(DownloadRequestInputFilterDateRangeDto dto)
        {
            var model = DownloadRequestFactory.InputFilterDateRange(dto.ObjectId);

            model.Name = dto.Name;
            model.IsRequired = dto.IsRequired;
            model.Scope = dto.Scope.ToModel();
            model.FilterClause = dto.FilterClause.ToModel();
            // The projection is turned into a list before Add, so the model receives concrete
            // MutableTuple<DateTime> items rather than a deferred query over the DTO.
            model.Add(dto.Values.Select(x => new Data.MutableTuple<System.DateTime>{ ObjectId = x.ObjectId, Item1 = x.Item1, Item2 = x.Item2 }).ToList());

            return model;
        }
    }
}
