/*
 * Forwards license-info conversions to LicenseInfoModelDtoMapper: a snapshot becomes a
 * LicenseInfoDto, and a DTO becomes a mutable ILicenseInfo.
 */
using fentaVel.Common.ModelDtoMapper.License;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class LicenseInfoModelDtoMapperExtension
  {
    public static Dtos.License.LicenseInfoDto ToDto(this Models.License.Interfaces.ILicenseInfoSnapshot model) => LicenseInfoModelDtoMapper.ToDto(model);
    /// <summary>
    /// Being internal, this method can only be called from code in the same assembly.
    /// </summary>
    internal static Models.License.Interfaces.ILicenseInfo ToMutableModel(this Dtos.License.LicenseInfoDto dto) => LicenseInfoModelDtoMapper.ToMutableModel(dto);
  }
}
