/*
 * Dispatches download request filters to the mapper for their concrete kind, in both directions.
 * The list overloads are the public entry points: each item is switched on its filter type enum,
 * cast to the matching snapshot interface or DTO class, and passed to the mapper for that kind.
 * Each switch covers the same twelve filter kinds. The alias on EFilterType fixes which enum the
 * snapshot switch compares against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.ModelDtoMapper.Extensions;
using EFilterType = fentaVel.Common.Models.PackageDataStructures.EFilterType;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
  public static class DownloadRequestFilterModelDtoMapper
  {
    #region ToDto

    public static List<BaseDownloadRequestFilterDto> ToDto(IEnumerable<IDownloadRequestFilterSnapshot> model)
    {
      return model.Select(ToDto).ToList();
    }

    private static BaseDownloadRequestFilterDto ToDto(IDownloadRequestFilterSnapshot model)
    {
      // The switch trusts FilterType: if a snapshot reports a kind whose interface it does not
      // implement, the cast throws InvalidCastException and stops the whole list conversion.
      switch (model.FilterType)
      {
        case EFilterType.DateTimeFix:
          return DownloadRequestDateTimeFixFilterModelDtoMapper.ToDto((IDownloadRequestDateTimeFixFilterSnapshot) model);
        case EFilterType.DateTimeRangeFix:
          return DownloadRequestDateTimeRangeFixFilterModelDtoMapper.ToDto((IDownloadRequestDateTimeRangeFixFilterSnapshot)model);
        case EFilterType.Input:
          // Input filters are handed over as a single input-filter snapshot type, and the input
          // filter mapper handles them from there.
          return DownloadRequestInputFilterModelDtoMapper.ToDto((IDownloadRequestInputFilterSnapshot) model);
        case EFilterType.NumericFix:
          return DownloadRequestNumericFixFilterModelDtoMapper.ToDto((IDownloadRequestNumericFixFilterSnapshot)model);
        case EFilterType.NumericRangeFix:
          return DownloadRequestNumericRangeFixFilterModelDtoMapper.ToDto((IDownloadRequestNumericRangeFixFilterSnapshot)model);
        case EFilterType.Schedule:
          return DownloadRequestScheduleFilterModelDtoMapper.ToDto((IDownloadRequestScheduleFilterSnapshot) model);
        case EFilterType.Predefined:
          return DownloadRequestPredefinedFilterModelDtoMapper.ToDto((IDownloadRequestPredefinedFilterSnapshot)model);
        case EFilterType.Script:
          return DownloadRequestScriptFilterModelDtoMapper.ToDto((IDownloadRequestScriptFilterSnapshot)model);
        case EFilterType.StringFix:
          return DownloadRequestStringFixFilterModelDtoMapper.ToDto((IDownloadRequestStringFixFilterSnapshot)model);
        case EFilterType.StringRangeFix:
          return DownloadRequestStringRangeFixFilterModelDtoMapper.ToDto((IDownloadRequestStringRangeFixFilterSnapshot)model);
        case EFilterType.StringNotEmpty:
          return DownloadRequestStringNotEmptyFilterModelDtoMapper.ToDto((IDownloadRequestStringNotEmptyFilterSnapshot)model);
        case EFilterType.StringEmpty:
          return DownloadRequestStringEmptyFilterModelDtoMapper.ToDto((IDownloadRequestStringEmptyFilterSnapshot)model);
      }
      // A FilterType with no case throws ArgumentOutOfRangeException. This also aborts the ToList
      // in the public overload, so callers get no partial list.
      throw new ArgumentOutOfRangeException();
    }

    #endregion

    #region ToMutableModel

    public static List<IDownloadRequestFilter> ToMutableModel(IEnumerable<BaseDownloadRequestFilterDto> dto)
    {
      return dto.Select(ToMutableModel).ToList();
    }

    private static IDownloadRequestFilter ToMutableModel(BaseDownloadRequestFilterDto dto)
    {
      // This uses EFilterTypeDto rather than EFilterType, so a new filter kind must be added to
      // both enums and to both switches.
      switch (dto.FilterType)
      {
        case EFilterTypeDto.DateTimeFix:
          return DownloadRequestDateTimeFixFilterModelDtoMapper.ToMutableModel((DownloadRequestDateTimeFixFilterDto) dto);
        case EFilterTypeDto.DateTimeRangeFix:
          return DownloadRequestDateTimeRangeFixFilterModelDtoMapper.ToMutableModel((DownloadRequestDateTimeRangeFixFilterDto)dto);
        case EFilterTypeDto.Input:
          // The cast here is to BaseDownloadRequestInputFilterDto, not to a concrete class, so any
          // DTO that derives from it is accepted.
          return DownloadRequestInputFilterModelDtoMapper.ToMutableModel((BaseDownloadRequestInputFilterDto) dto);
        case EFilterTypeDto.NumericFix:
          return DownloadRequestNumericFixFilterModelDtoMapper.ToMutableModel((DownloadRequestNumericFixFilterDto)dto);
        case EFilterTypeDto.NumericRangeFix:
          return DownloadRequestNumericRangeFixFilterModelDtoMapper.ToMutableModel((DownloadRequestNumericRangeFixFilterDto)dto);
        case EFilterTypeDto.Schedule:
          return DownloadRequestScheduleFilterModelDtoMapper.ToMutableModel((DownloadRequestScheduleFilterDto) dto);
        case EFilterTypeDto.Predefined:
          return DownloadRequestPredefinedFilterModelDtoMapper.ToMutableModel((DownloadRequestPredefinedFilterDto)dto);
        case EFilterTypeDto.Script:
          return DownloadRequestScriptFilterModelDtoMapper.ToMutableModel((DownloadRequestScriptFilterDto)dto);
        case EFilterTypeDto.StringFix:
          return DownloadRequestStringFixFilterModelDtoMapper.ToMutableModel((DownloadRequestStringFixFilterDto)dto);
        case EFilterTypeDto.StringRangeFix:
          return DownloadRequestStringRangeFixFilterModelDtoMapper.ToMutableModel((DownloadRequestStringRangeFixFilterDto)dto);
        case EFilterTypeDto.StringNotEmpty:
          return DownloadRequestStringNotEmptyFilterModelDtoMapper.ToMutableModel((DownloadRequestStringNotEmptyFilterDto)dto);
        case EFilterTypeDto.StringEmpty:
          return DownloadRequestStringEmptyFilterModelDtoMapper.ToMutableModel((DownloadRequestStringEmptyFilterDto)dto);
      }
      // A DTO whose FilterType has no case throws ArgumentOutOfRangeException, in the same way as
      // the snapshot direction.
      throw new ArgumentOutOfRangeException();
    }

    #endregion
  }
}
