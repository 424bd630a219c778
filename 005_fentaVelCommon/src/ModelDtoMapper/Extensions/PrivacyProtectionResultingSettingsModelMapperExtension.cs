/*
 * Lets privacy protection resulting settings convert between
 * IPrivacyProtectionResultingSettingsSnapshot and PrivacyProtectionResultingSettingsDto in both
 * directions. Both methods delegate entirely to PrivacyProtectionResultingSettingsModelDtoMapper.
 */
using fentaVel.Common.Dtos.PrivacyProtection;
using fentaVel.Common.Models.PrivacyProtection.Interfaces;
using fentaVel.Common.ModelDtoMapper.PrivacyProtection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class PrivacyProtectionResultingSettingsModelDtoMapperExtension
  {
    public static PrivacyProtectionResultingSettingsDto ToDto(this IPrivacyProtectionResultingSettingsSnapshot model) => PrivacyProtectionResultingSettingsModelDtoMapper.ToDto(model);
    public static IPrivacyProtectionResultingSettingsSnapshot ToModel(this PrivacyProtectionResultingSettingsDto dto) => PrivacyProtectionResultingSettingsModelDtoMapper.ToModel(dto);
  }
}
