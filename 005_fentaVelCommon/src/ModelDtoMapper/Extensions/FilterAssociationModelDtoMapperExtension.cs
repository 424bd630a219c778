/*
 * Forwards to FilterAssociationModelDtoMapper so filter-association snapshots become
 * FilterAssociationDto objects, singly or as lists, and DTOs become models again.
 */
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class FilterAssociationModelDtoMapperExtension
  {
    public static List<Dtos.Packagemanagement.FilterAssociationDto> ToDto(this IEnumerable<Models.Packagemanagement.Interfaces.IFilterAssociationSnapshot> model) => FilterAssociationModelDtoMapper.ToDto(model);
    public static Dtos.Packagemanagement.FilterAssociationDto ToDto(this Models.Packagemanagement.Interfaces.IFilterAssociationSnapshot model) => FilterAssociationModelDtoMapper.ToDto(model);
    public static Models.Packagemanagement.Interfaces.IFilterAssociationSnapshot ToModel(this Dtos.Packagemanagement.FilterAssociationDto dto) => FilterAssociationModelDtoMapper.ToModel(dto);
    /// <summary>
    /// This is the only mutable conversion here, and it takes a sequence. A single DTO can come
    /// back only as a read-only snapshot, through ToModel.
    /// </summary>
    public static List<Models.Packagemanagement.Interfaces.IFilterAssociation> ToMutableModel(this IEnumerable<Dtos.Packagemanagement.FilterAssociationDto> dto) => FilterAssociationModelDtoMapper.ToMutableModel(dto);
  }
}
