/*
 * Sends each filter conversion to a type-specific mapper, one per filter kind, in both directions.
 * Going to a DTO, the snapshot's FilterType picks the mapper and the snapshot is cast to the
 * matching snapshot interface. Going back, the DTO's FilterType picks the mapper and the DTO is
 * cast to its concrete DTO class. Snapshots are built from DTOs by first creating the mutable
 * filter and then converting it, so both model directions share the per-type mutable path. List
 * overloads map element by element in input order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Models;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using PackageDataStructures = fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class FilterModelDtoMapper
    {
        public static List<BaseFilterDto> ToDto(IEnumerable<IFilterSnapshot> model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            return model.Select(ToDto).ToList();
        }

        public static BaseFilterDto ToDto(IFilterSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            // FilterType must agree with the runtime type of the snapshot. A snapshot that reports
            // Input but does not implement IInputFilterSnapshot makes the cast throw
            // InvalidCastException; it does not fall through to another mapper. Twelve kinds are
            // handled here.
            switch (model.FilterType)
            {
                case PackageDataStructures.EFilterType.DateTimeFix:
                    return DateTimeFixFilterModelDtoMapper.ToDto((IDateTimeFixFilterSnapshot) model);
                case PackageDataStructures.EFilterType.DateTimeRangeFix:
                    return DateTimeRangeFixFilterModelDtoMapper.ToDto((IDateTimeRangeFixFilterSnapshot) model);
                case PackageDataStructures.EFilterType.Input:
                    return InputFilterModelDtoMapper.ToDto((IInputFilterSnapshot) model);
                case PackageDataStructures.EFilterType.NumericFix:
                    return NumericFixFilterModelDtoMapper.ToDto((INumericFixFilterSnapshot) model);
                case PackageDataStructures.EFilterType.NumericRangeFix:
                    return NumericRangeFixFilterModelDtoMapper.ToDto((INumericRangeFixFilterSnapshot) model);
                case PackageDataStructures.EFilterType.Schedule:
                    return ScheduleFilterModelDtoMapper.ToDto((IScheduleFilterSnapshot) model);
                case PackageDataStructures.EFilterType.Predefined:
                    return PredefinedInputFilterModelDtoMapper.ToDto((IPredefinedInputFilterSnapshot) model);
                case PackageDataStructures.EFilterType.Script:
                    return ScriptFilterModelDtoMapper.ToDto((IScriptFilterSnapshot) model);
                case PackageDataStructures.EFilterType.StringFix:
                    return StringFixFilterModelDtoMapper.ToDto((IStringFixFilterSnapshot) model);
                case PackageDataStructures.EFilterType.StringRangeFix:
                    return StringRangeFixFilterModelDtoMapper.ToDto((IStringRangeFixFilterSnapshot) model);
                case PackageDataStructures.EFilterType.StringNotEmpty:
                    return StringNotEmptyFilterModelDtoMapper.ToDto((IStringNotEmptyFilterSnapshot) model);
                case PackageDataStructures.EFilterType.StringEmpty:
                    return StringEmptyFilterModelDtoMapper.ToDto((IStringEmptyFilterSnapshot) model);
                // Any FilterType value without a case throws ArgumentOutOfRangeException, so a new
                // filter kind needs a case both here and in ToMutableModel.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static List<IFilterSnapshot> ToModel(IEnumerable<BaseFilterDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // Each element goes through the single-item ToModel, so it is built as a mutable
            // filter and then converted. A null element throws ArgumentException, and because
            // ToList runs at once, no list is returned.
            return dto.Select(ToModel).ToList();
        }

        public static IFilterSnapshot ToModel(BaseFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The concrete filter type is only known inside the switch of ToMutableModel. The
            // conversion therefore works on the general IFilter interface through the AsImmutable
            // extension, not through a cast to one specific convertible interface.
            return ToMutableModel(dto).AsImmutable<IFilter, IFilterSnapshot>();
        }

        public static List<IFilter> ToMutableModel(IEnumerable<BaseFilterDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // Returns the mutable filters themselves, which callers can still change; an empty
            // sequence gives an empty list.
            return dto.Select(ToMutableModel).ToList();
        }

        public static IFilter ToMutableModel(BaseFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // This switch uses the DTO enum EFilterTypeDto, separate from the model enum switched
            // on in ToDto, so a kind listed in only one of the two switches fails on the way back.
            // Example: a DTO whose FilterType is Script is cast to ScriptFilterDto and handed to
            // ScriptFilterModelDtoMapper. If the object is some other DTO class, the cast throws
            // InvalidCastException.
            switch (dto.FilterType)
            {
                case EFilterTypeDto.DateTimeFix:
                    return DateTimeFixFilterModelDtoMapper.ToMutableModel((DateTimeFixFilterDto) dto);
                case EFilterTypeDto.DateTimeRangeFix:
                    return DateTimeRangeFixFilterModelDtoMapper.ToMutableModel((DateTimeRangeFixFilterDto) dto);
                case EFilterTypeDto.Input:
                    return InputFilterModelDtoMapper.ToMutableModel((InputFilterDto) dto);
                case EFilterTypeDto.NumericFix:
                    return NumericFixFilterModelDtoMapper.ToMutableModel((NumericFixFilterDto) dto);
                case EFilterTypeDto.NumericRangeFix:
                    return NumericRangeFixFilterModelDtoMapper.ToMutableModel((NumericRangeFixFilterDto) dto);
                case EFilterTypeDto.Schedule:
                    return ScheduleFilterModelDtoMapper.ToMutableModel((ScheduleFilterDto) dto);
                case EFilterTypeDto.Predefined:
                    return PredefinedInputFilterModelDtoMapper.ToMutableModel((PredefinedInputFilterDto) dto);
                case EFilterTypeDto.Script:
                    return ScriptFilterModelDtoMapper.ToMutableModel((ScriptFilterDto) dto);
                case EFilterTypeDto.StringFix:
                    return StringFixFilterModelDtoMapper.ToMutableModel((StringFixFilterDto) dto);
                case EFilterTypeDto.StringRangeFix:
                    return StringRangeFixFilterModelDtoMapper.ToMutableModel((StringRangeFixFilterDto) dto);
                case EFilterTypeDto.StringNotEmpty:
                    return StringNotEmptyFilterModelDtoMapper.ToMutableModel((StringNotEmptyFilterDto) dto);
                case EFilterTypeDto.StringEmpty:
                    return StringEmptyFilterModelDtoMapper.ToMutableModel((StringEmptyFilterDto) dto);
                // An EFilterTypeDto value with no case throws ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
