/*
 * Exposes MsSqlDatabaseToSapConnectionMappingModelDtoMapper as extension methods, so
 * database-to-SAP-connection mappings convert between snapshots and DTOs, one at a time or as
 * lists. A single DTO can also become a mutable model.
 */
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Datasinks.MsSqlManagement;
using System.Collections.Generic;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class MsSqlDatabaseToSapConnectionMappingModelDtoMapperExtension
  {
    /// <summary>
    /// A List argument binds to this sequence overload, not to the single-item ToDto below. The
    /// returned List comes from the mapper.
    /// </summary>
    public static List<MsSqlDatabaseToSapConnectionMappingDto> ToDto(this IEnumerable<IMsSqlDatabaseToSapConnectionMappingSnapshot> model) => MsSqlDatabaseToSapConnectionMappingModelDtoMapper.ToDto(model);
    public static List<IMsSqlDatabaseToSapConnectionMappingSnapshot> ToModel(this IEnumerable<MsSqlDatabaseToSapConnectionMappingDto> dto) => MsSqlDatabaseToSapConnectionMappingModelDtoMapper.ToModel(dto);
    public static MsSqlDatabaseToSapConnectionMappingDto ToDto(this IMsSqlDatabaseToSapConnectionMappingSnapshot model) => MsSqlDatabaseToSapConnectionMappingModelDtoMapper.ToDto(model);
    public static IMsSqlDatabaseToSapConnectionMappingSnapshot ToModel(this MsSqlDatabaseToSapConnectionMappingDto dto) => MsSqlDatabaseToSapConnectionMappingModelDtoMapper.ToModel(dto);
    /// <summary>
    /// Only a single DTO has a mutable form here, so collections needing editable mappings must be
    /// converted item by item.
    /// </summary>
    public static IMsSqlDatabaseToSapConnectionMapping ToMutableModel(this MsSqlDatabaseToSapConnectionMappingDto dto) => MsSqlDatabaseToSapConnectionMappingModelDtoMapper.ToMutableModel(dto);
  }
}
