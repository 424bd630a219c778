/*
 * Converts privacy protection tiers between the model enum and the data contract enum in both
 * directions. Each switch pairs members by name, so the mapping holds even if the two enums order
 * their members differently. Any other value throws.
 */
using System;
using fentaVel.Common.Dtos.PrivacyProtection;
using fentaVel.Common.Models.PrivacyProtection;

namespace fentaVel.Common.ModelDtoMapper.PrivacyProtection
{
    public static class EPrivacyProtectionTierModelDtoMapper
    {
        #region ToDto
        /// <summary>
        /// Create a DTO object from the model
        /// </summary>
        /// <param name="model">Database model to map</param>
        /// <returns>Mapped DTO</returns>
        public static EPrivacyProtectionTierDto ToDto(EPrivacyProtectionTier model)
        {
            // Each new tier needs a case in both methods; otherwise mapping it throws.
            switch (model)
            {
                case EPrivacyProtectionTier.None:
                    return EPrivacyProtectionTierDto.None;
                case EPrivacyProtectionTier.Global:
                    return EPrivacyProtectionTierDto.Global;
                case EPrivacyProtectionTier.Connection:
                    return EPrivacyProtectionTierDto.Connection;
                case EPrivacyProtectionTier.User:
                    return EPrivacyProtectionTierDto.User;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region To Model
        /// <summary>
        /// Create a model object from the DTO
        /// </summary>
        /// <param name="dto">DTO to map</param>
        /// <returns>Mapped model</returns>
        public static EPrivacyProtectionTier ToModel(EPrivacyProtectionTierDto dto)
        {
            // The data contract declares None, Global, Connection and User as 0 to 3, so a
            // received value of 5 matches no case here.
            switch (dto)
            {
                case EPrivacyProtectionTierDto.None:
                    return EPrivacyProtectionTier.None;
                case EPrivacyProtectionTierDto.Global:
                    return EPrivacyProtectionTier.Global;
                case EPrivacyProtectionTierDto.Connection:
                    return EPrivacyProtectionTier.Connection;
                case EPrivacyProtectionTierDto.User:
                    return EPrivacyProtectionTier.User;
                default:
                    // Nothing is returned for unknown input; callers get an
                    // ArgumentOutOfRangeException instead.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
