/*
 * Adds extension methods that convert ETargetFormat values to ETargetFormatDto values and back,
 * one at a time or as sequences. Each method passes its argument to the matching
 * ETargetFormatModelDtoMapper method and returns that method's result unchanged.
 */
using fentaVel.Common.Dtos;
using fentaVel.Common.Models;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ETargetFormatModelDtoMapperExtension
  {
    public static ETargetFormatDto ToDto(this ETargetFormat model) => ETargetFormatModelDtoMapper.ToDto(model);
    /// <summary>
    /// A List&lt;ETargetFormat&gt; binds to this overload rather than the single-value one, because
    /// only this overload accepts IEnumerable.
    /// </summary>
    public static List<ETargetFormatDto> ToDto(this IEnumerable<ETargetFormat> model) => ETargetFormatModelDtoMapper.ToDto(model);
    public static ETargetFormat ToModel(this ETargetFormatDto dto) => ETargetFormatModelDtoMapper.ToModel(dto);
    public static List<ETargetFormat> ToModel(this IEnumerable<ETargetFormatDto> dto) => ETargetFormatModelDtoMapper.ToModel(dto);
  }
}
