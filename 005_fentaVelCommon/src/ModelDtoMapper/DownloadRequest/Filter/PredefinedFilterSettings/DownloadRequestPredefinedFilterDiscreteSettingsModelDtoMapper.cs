/*
 * Maps the Discrete variant of predefined filter settings, an id plus a list of string values,
 * from snapshot to DTO and from DTO to a mutable model linked to its owning filter.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestPredefinedFilterDiscreteSettingsModelDtoMapper
    {
        public static DownloadRequestPredefinedFilterDiscreteSettingsDto ToDto(
            IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot model)
        {
            // Values is copied into a new list, so the DTO holds a collection separate from the
            // snapshot's.
            var dto = new DownloadRequestPredefinedFilterDiscreteSettingsDto
            {
                ObjectId = model.ObjectId,
                Values = new List<string>(model.Values)
            };

            return dto;
        }

        public static IDownloadRequestPredefinedFilterDiscreteSettings ToMutableModel(
            DownloadRequestPredefinedFilterDiscreteSettingsDto dto,
            IDownloadRequestPredefinedFilter parentModel)
        {
            var model = DownloadRequestFactory.PredefinedFilterDiscreteSettings(dto.ObjectId);

            model.Parent = parentModel;

            // Parent is set first, and then the values are added in a single Add call.
            model.Add(dto.Values);

            return model;
        }
    }
}
