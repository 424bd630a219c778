/*
 * Converts download request tables from read-only snapshots to DTOs, and from DTOs back to mutable
 * models, either one table or a whole sequence at a time. The sequence overloads pass each item
 * through the single-item overload and collect the results in a List, so an empty input gives an
 * empty list. The field, dependency and filter association collections are converted by their own
 * ToDto and ToMutableModel calls.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestTableModelDtoMapper
    {
        public static List<DownloadRequestTableDto> ToDto(IEnumerable<IDownloadRequestTableSnapshot> model)
        {
            // ToList runs the projection immediately, so the returned list does not read the
            // source again each time it is enumerated.
            return model.Select(ToDto).ToList();
        }

        public static DownloadRequestTableDto ToDto(IDownloadRequestTableSnapshot model)
        {
            var dto = new DownloadRequestTableDto
            {
                ObjectId = model.ObjectId,
                IsActive = model.IsActive,
                Name = model.Name,
                Alias = model.Alias,
                SelectMaxFields = model.SelectMaxFields,
                Fields = model.Fields.ToDto(),
                Dependencies = model.Dependencies.ToDto(),
                FilterAssociations = model.FilterAssociations.ToDto()
            };

            return dto;
        }

        public static List<IDownloadRequestTable> ToMutableModel(IEnumerable<DownloadRequestTableDto> dto)
        {
            return dto.Select(ToMutableModel).ToList();
        }

        public static IDownloadRequestTable ToMutableModel(DownloadRequestTableDto dto)
        {
            // The id goes to the factory instead of being set afterwards; the four scalar
            // properties are then copied one at a time, before the child collections are added.
            var model = DownloadRequestFactory.Table(dto.ObjectId);

            model.IsActive = dto.IsActive;
            model.Name = dto.Name;
            model.Alias = dto.Alias;
            model.SelectMaxFields = dto.SelectMaxFields;

            model.Add(dto.Fields.ToMutableModel());
            model.Add(dto.Dependencies.ToMutableModel());
            model.Add(dto.FilterAssociations.ToMutableModel());

            return model;
        }
    }
}
