/*
 * Maps a single-value numeric input filter from its snapshot to a DTO and from a DTO to a new
 * mutable model. It copies the name, required flag, scope, clause and list of values, with the
 * numbers held as strings.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestInputFilterNumericModelDtoMapper
    {
        public static DownloadRequestInputFilterNumericDto ToDto(IDownloadRequestInputFilterNumericSnapshot model)
        {
            // The new List copies the snapshot's values, so later changes to the model's
            // collection do not show in this DTO.
            return new DownloadRequestInputFilterNumericDto
            {
                ObjectId =  model.ObjectId,
                Name = model.Name,
                IsRequired = model.IsRequired,
                Scope = model.Scope.ToDto(),
                FilterClause = model.FilterClause.ToDto(),
                Values = new List<string>(model.Values)
            };
        }

        public static IDownloadRequestInputFilterNumeric ToMutableModel(DownloadRequestInputFilterNumericDto dto)
        {
            // The ObjectId goes in through the factory call, so the rebuilt model keeps the DTO's
            // identity. The remaining fields are set afterwards.
            var model = DownloadRequestFactory.InputFilterNumeric(dto.ObjectId);

            model.Name = dto.Name;
            model.IsRequired = dto.IsRequired;
            model.Scope = dto.Scope.ToModel();
            model.FilterClause = dto.FilterClause.ToModel();
            model.Add(dto.Values);

            return model;
        }
    }
}
