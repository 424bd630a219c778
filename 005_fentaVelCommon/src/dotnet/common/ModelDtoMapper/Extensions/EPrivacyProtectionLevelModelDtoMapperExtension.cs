/*
 * Converts EPrivacyProtectionLevel to EPrivacyProtectionLevelDto and back through extension
 * syntax. Both methods pass the value straight to EPrivacyProtectionLevelModelDtoMapper and return
 * its answer without adding checks.
 */
using fentaVel.Common.Dtos.PrivacyProtection;
using fentaVel.Common.ModelDtoMapper.PrivacyProtection;
using fentaVel.Common.Models.PrivacyProtection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EPrivacyProtectionLevelModelDtoMapperExtension
    {
        #region Model to Dto

        public static EPrivacyProtectionLevelDto ToDto(this EPrivacyProtectionLevel model)
        {
            return EPrivacyProtectionLevelModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EPrivacyProtectionLevel ToModel(this EPrivacyProtectionLevelDto dto)
        {
            return EPrivacyProtectionLevelModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
