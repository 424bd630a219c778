/*
 * Sends predefined filter settings to the mapper for their concrete kind, Discrete or All, in both
 * directions. The kind is read from SettingsType, and the object is cast to the matching interface
 * or DTO class before it is passed on. An object whose runtime type does not match its declared
 * kind fails at that cast with InvalidCastException. When building a mutable model, the owning
 * filter is handed on so that the new settings can refer back to it.
 */
using System;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestPredefinedFilterSettingsModelDtoMapper
    {
        public static BaseDownloadRequestPredefinedFilterSettingsDto ToDto(IDownloadRequestPredefinedFilterSettingsSnapshot model)
        {
            switch (model.SettingsType)
            {
                case EPredefinedFilterSettings.Discrete:
                    return DownloadRequestPredefinedFilterDiscreteSettingsModelDtoMapper.ToDto((IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot)model);
                case EPredefinedFilterSettings.All:
                    return DownloadRequestPredefinedFilterAllSettingsModelDtoMapper.ToDto((IDownloadRequestPredefinedFilterAllSettingsSnapshot) model);
            }

            // Reached only for a SettingsType other than Discrete or All, for example a member
            // added to the enum without a case here.
            throw new ArgumentOutOfRangeException();
        }

        public static IDownloadRequestPredefinedFilterSettings ToMutableModel(
            BaseDownloadRequestPredefinedFilterSettingsDto dto,
            IDownloadRequestPredefinedFilter parentModel)
        {
            switch (dto.SettingsType)
            {
                case EPredefinedFilterSettingsDto.Discrete:
                    return DownloadRequestPredefinedFilterDiscreteSettingsModelDtoMapper.ToMutableModel((DownloadRequestPredefinedFilterDiscreteSettingsDto)dto, parentModel);
                case EPredefinedFilterSettingsDto.All:
                    return DownloadRequestPredefinedFilterAllSettingsModelDtoMapper.ToMutableModel((DownloadRequestPredefinedFilterAllSettingsDto)dto, parentModel);
            }

            // The DTO enum is checked separately, so a new EPredefinedFilterSettingsDto member
            // without a case also ends here.
            throw new ArgumentOutOfRangeException();
        }
    }
}
