/*
 * Lets an IGlobalSettingsSnapshot from the Settings models convert to a GlobalSettingsDto from the
 * PrivacyProtection DTOs and back. Both calls delegate to GlobalSettingsModelDtoMapper.
 */
using fentaVel.Common.ModelDtoMapper.PrivacyProtection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class GlobalSettingsModelDtoMapperExtension
  {
    public static Dtos.PrivacyProtection.GlobalSettingsDto ToDto(this Models.Settings.Interfaces.IGlobalSettingsSnapshot model) => GlobalSettingsModelDtoMapper.ToDto(model);
    public static Models.Settings.Interfaces.IGlobalSettingsSnapshot ToModel(this Dtos.PrivacyProtection.GlobalSettingsDto dto) => GlobalSettingsModelDtoMapper.ToModel(dto);
  }
}
