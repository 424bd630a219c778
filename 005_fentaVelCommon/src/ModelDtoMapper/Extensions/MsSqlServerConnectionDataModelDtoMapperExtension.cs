/*
 * Converts MS SQL Server connection-data snapshots to MsSqlServerConnectionDataDto and back, with
 * single-item and sequence overloads in both directions, each forwarding to
 * MsSqlServerConnectionDataModelDtoMapper. No mutable conversion exists in this class, so DTOs
 * come back only as read-only snapshots.
 */
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Datasinks.MsSqlManagement;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class MsSqlServerConnectionDataModelDtoMapperExtension
  {
    /// <summary>
    /// Lists and other sequences bind here, and the mapper supplies the returned List.
    /// </summary>
    public static List<MsSqlServerConnectionDataDto> ToDto(this IEnumerable<IMsSqlServerConnectionDataSnapshot> model) => MsSqlServerConnectionDataModelDtoMapper.ToDto(model);
    public static MsSqlServerConnectionDataDto ToDto(this IMsSqlServerConnectionDataSnapshot model) => MsSqlServerConnectionDataModelDtoMapper.ToDto(model);
    public static List<IMsSqlServerConnectionDataSnapshot> ToModel(this IEnumerable<MsSqlServerConnectionDataDto> dto) => MsSqlServerConnectionDataModelDtoMapper.ToModel(dto);
    public static IMsSqlServerConnectionDataSnapshot ToModel(this MsSqlServerConnectionDataDto dto) => MsSqlServerConnectionDataModelDtoMapper.ToModel(dto);
  }
}
