/*
 * Turns predefined input filter template snapshots into PredefinedInputFilterTemplateDto objects,
 * singly or as lists, and turns DTOs back into snapshots the same way. A single DTO can also
 * become an editable IPredefinedInputFilterTemplate. Each method only forwards to
 * PredefinedInputFilterTemplateModelDtoMapper and returns its result.
 */
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class PredefinedInputFilterTemplateModelDtoMapperExtension
  {
    public static List<PredefinedInputFilterTemplateDto> ToDto(this IEnumerable<IPredefinedInputFilterTemplateSnapshot> model) => PredefinedInputFilterTemplateModelDtoMapper.ToDto(model);
    public static PredefinedInputFilterTemplateDto ToDto(this IPredefinedInputFilterTemplateSnapshot model) => PredefinedInputFilterTemplateModelDtoMapper.ToDto(model);
    public static List<IPredefinedInputFilterTemplateSnapshot> ToModel(this IEnumerable<PredefinedInputFilterTemplateDto> dto) => PredefinedInputFilterTemplateModelDtoMapper.ToModel(dto);
    public static IPredefinedInputFilterTemplateSnapshot ToModel(this PredefinedInputFilterTemplateDto dto) => PredefinedInputFilterTemplateModelDtoMapper.ToModel(dto);
    /// <summary>
    /// Only the single-DTO form has a mutable conversion here; a list of DTOs must be mapped one by
    /// one to get editable templates.
    /// </summary>
    public static IPredefinedInputFilterTemplate ToMutableModel(this PredefinedInputFilterTemplateDto dto) => PredefinedInputFilterTemplateModelDtoMapper.ToMutableModel(dto);
  }
}
