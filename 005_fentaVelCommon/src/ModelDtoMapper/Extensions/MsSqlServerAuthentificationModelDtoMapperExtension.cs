/*
 * Maps MS SQL Server authentication snapshots to BaseMsSqlServerAuthentificationDto, and DTOs back
 * to mutable IMsSqlServerAuthentification objects, by forwarding to
 * MsSqlServerAuthentificationModelDtoMapper.
 */
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement.Base;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Datasinks.MsSqlManagement;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class MsSqlServerAuthentificationModelDtoMapperExtension
  {
    /// <summary>
    /// The declared return is the base DTO type, so any more specific runtime type is decided by
    /// the mapper.
    /// </summary>
    public static BaseMsSqlServerAuthentificationDto ToDto(this IMsSqlServerAuthentificationSnapshot model) => MsSqlServerAuthentificationModelDtoMapper.ToDto(model);
    public static IMsSqlServerAuthentification ToMutableModel(this BaseMsSqlServerAuthentificationDto dto) => MsSqlServerAuthentificationModelDtoMapper.ToMutableModel(dto);
  }
}
