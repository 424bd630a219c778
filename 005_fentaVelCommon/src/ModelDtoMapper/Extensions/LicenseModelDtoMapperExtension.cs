/*
 * Converts an ILicenseSnapshot to a LicenseDto, and a LicenseDto back to an ILicenseSnapshot,
 * through extension calls that forward each argument to LicenseModelDtoMapper.
 */
using fentaVel.Common.ModelDtoMapper.License;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class LicenseModelDtoMapperExtension
  {
    public static Dtos.License.LicenseDto ToDto(this Models.License.Interfaces.ILicenseSnapshot model) => LicenseModelDtoMapper.ToDto(model);
    public static Models.License.Interfaces.ILicenseSnapshot ToModel(this Dtos.License.LicenseDto dto) => LicenseModelDtoMapper.ToModel(dto);
  }
}
