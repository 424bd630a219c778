/*
 * Converts privacy protection levels between the model enum and the data contract enum, with one
 * static method for each direction. Each switch pairs members by name, so the two enums can use
 * different numeric values without breaking the mapping. Any value without a matching case is
 * rejected with an exception rather than passed through.
 */
using System;
using fentaVel.Common.Dtos.PrivacyProtection;
using fentaVel.Common.Models.PrivacyProtection;

namespace fentaVel.Common.ModelDtoMapper.PrivacyProtection
{
    public static class EPrivacyProtectionLevelModelDtoMapper
    {
        #region ToDto
        /// <summary>
        /// Create a DTO object from the model
        /// </summary>
        /// <param name="model">Database model to map</param>
        /// <returns>Mapped DTO</returns>
        public static EPrivacyProtectionLevelDto ToDto(EPrivacyProtectionLevel model)
        {
            // A member added to the model enum needs its own case here and in ToModel; otherwise
            // it reaches the exception.
            switch (model)
            {
                case EPrivacyProtectionLevel.None:
                    return EPrivacyProtectionLevelDto.None;
                case EPrivacyProtectionLevel.Anonymisation:
                    return EPrivacyProtectionLevelDto.Anonymisation;
                case EPrivacyProtectionLevel.Pseudonymisation:
                    return EPrivacyProtectionLevelDto.Pseudonymisation;
                case EPrivacyProtectionLevel.Excluding:
                    return EPrivacyProtectionLevelDto.Excluding;
                default:
                    // Reached by any value that is not a named member, such as a number cast to
                    // the enum.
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
        public static EPrivacyProtectionLevel ToModel(EPrivacyProtectionLevelDto dto)
        {
            // The data contract numbers None, Anonymisation, Pseudonymisation and Excluding as 0
            // to 3.
            switch (dto)
            {
                case EPrivacyProtectionLevelDto.None:
                    return EPrivacyProtectionLevel.None;
                case EPrivacyProtectionLevelDto.Anonymisation:
                    return EPrivacyProtectionLevel.Anonymisation;
                case EPrivacyProtectionLevelDto.Pseudonymisation:
                    return EPrivacyProtectionLevel.Pseudonymisation;
                case EPrivacyProtectionLevelDto.Excluding:
                    return EPrivacyProtectionLevel.Excluding;
                default:
                    // A value such as (EPrivacyProtectionLevelDto)4, one past Excluding, matches
                    // no case and lands here.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
