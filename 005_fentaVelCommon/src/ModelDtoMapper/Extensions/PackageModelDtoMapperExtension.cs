/*
 * Converts package snapshots to PackageDto objects and back, with single-item and sequence
 * overloads in both directions. All the work is done by PackageModelDtoMapper.
 */
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class PackageModelDtoMapperExtension
  {
    /// <summary>
    /// A List&lt;IPackageSnapshot&gt; binds here rather than to the single-item overload.
    /// </summary>
    public static List<PackageDto> ToDto(this IEnumerable<IPackageSnapshot> model) => PackageModelDtoMapper.ToDto(model);
    public static PackageDto ToDto(this IPackageSnapshot model) => PackageModelDtoMapper.ToDto(model);
    public static List<IPackageSnapshot> ToModel(this IEnumerable<PackageDto> dto) => PackageModelDtoMapper.ToModel(dto);
    public static IPackageSnapshot ToModel(this PackageDto dto) => PackageModelDtoMapper.ToModel(dto);
  }
}
