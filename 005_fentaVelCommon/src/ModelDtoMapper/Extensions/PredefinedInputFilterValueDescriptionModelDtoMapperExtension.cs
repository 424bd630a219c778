/*
 * Converts predefined input filter value descriptions from the Download area. Snapshots become
 * DTOs, singly or as lists, while DTOs turn into editable IPredefinedInputFilterValueDescription
 * objects rather than snapshots. Each overload forwards to
 * PredefinedInputFilterValueDescriptionModelDtoMapper.
 */
using fentaVel.Common.Dtos.Download;
using fentaVel.Common.Models.Download.Interfaces;
using fentaVel.Common.ModelDtoMapper.Download;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class PredefinedInputFilterValueDescriptionModelDtoMapperExtension
  {
    /// <summary>
    /// Sequence overloads return a List built by the mapper, and a List argument binds here.
    /// </summary>
    public static List<PredefinedInputFilterValueDescriptionDto> ToDto(this IEnumerable<IPredefinedInputFilterValueDescriptionSnapshot> model) => PredefinedInputFilterValueDescriptionModelDtoMapper.ToDto(model);
    public static PredefinedInputFilterValueDescriptionDto ToDto(this IPredefinedInputFilterValueDescriptionSnapshot model) => PredefinedInputFilterValueDescriptionModelDtoMapper.ToDto(model);
    /// <summary>
    /// No snapshot-returning ToModel exists in this class, so DTOs always come back as mutable
    /// models through these two methods.
    /// </summary>
    public static List<IPredefinedInputFilterValueDescription> ToMutableModel(this IEnumerable<PredefinedInputFilterValueDescriptionDto> dto) => PredefinedInputFilterValueDescriptionModelDtoMapper.ToMutableModel(dto);
    public static IPredefinedInputFilterValueDescription ToMutableModel(this PredefinedInputFilterValueDescriptionDto dto) => PredefinedInputFilterValueDescriptionModelDtoMapper.ToMutableModel(dto);
  }
}
