/*
 * Converts filter snapshots to BaseFilterDto and back through FilterModelDtoMapper, with single
 * and sequence overloads for each direction. The ToMutableModel overloads yield editable IFilter
 * objects instead of snapshots.
 */
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class FilterModelDtoMapperExtension
  {
    public static List<BaseFilterDto> ToDto(this IEnumerable<IFilterSnapshot> model) => FilterModelDtoMapper.ToDto(model);
    /// <summary>
    /// The result is typed as the base DTO, so a caller that needs a derived DTO must cast what the
    /// mapper returns.
    /// </summary>
    public static BaseFilterDto ToDto(this IFilterSnapshot model) => FilterModelDtoMapper.ToDto(model);
    public static List<IFilterSnapshot> ToModel(this IEnumerable<BaseFilterDto> dto) => FilterModelDtoMapper.ToModel(dto);
    public static IFilterSnapshot ToModel(this BaseFilterDto dto) => FilterModelDtoMapper.ToModel(dto);
    public static List<IFilter> ToMutableModel(this IEnumerable<BaseFilterDto> dto) => FilterModelDtoMapper.ToMutableModel(dto);
    public static IFilter ToMutableModel(this BaseFilterDto dto) => FilterModelDtoMapper.ToMutableModel(dto);
  }
}
