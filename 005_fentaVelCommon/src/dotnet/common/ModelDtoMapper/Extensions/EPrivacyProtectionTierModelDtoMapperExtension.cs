/*
 * Extension pair for the privacy-protection tier: model.ToDto() yields EPrivacyProtectionTierDto
 * and dto.ToModel() yields EPrivacyProtectionTier. Each does so by a single call to
 * EPrivacyProtectionTierModelDtoMapper, whose result is returned unchanged.
 */
using fentaVel.Common.Dtos.PrivacyProtection;
using fentaVel.Common.ModelDtoMapper.PrivacyProtection;
using fentaVel.Common.Models.PrivacyProtection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EPrivacyProtectionTierModelDtoMapperExtension
    {
        #region Model to Dto

        public static EPrivacyProtectionTierDto ToDto(this EPrivacyProtectionTier model)
        {
            return EPrivacyProtectionTierModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EPrivacyProtectionTier ToModel(this EPrivacyProtectionTierDto dto)
        {
            return EPrivacyProtectionTierModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
