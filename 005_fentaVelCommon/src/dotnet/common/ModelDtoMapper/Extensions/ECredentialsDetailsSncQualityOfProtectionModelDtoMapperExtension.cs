/*
 * Extension pair converting ECredentialsDetailsSncQualityOfProtection into
 * ECredentialsDetailsSncQualityOfProtectionDto and back. Neither method adds logic: each forwards
 * its argument to the matching method on ECredentialsDetailsSncQualityOfProtectionModelDtoMapper,
 * so how each value translates is decided there and not in this class.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class ECredentialsDetailsSncQualityOfProtectionModelDtoMapperExtension
    {
        #region Model to Dto

        public static ECredentialsDetailsSncQualityOfProtectionDto ToDto(this ECredentialsDetailsSncQualityOfProtection model)
        {
            return ECredentialsDetailsSncQualityOfProtectionModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static ECredentialsDetailsSncQualityOfProtection ToModel(this ECredentialsDetailsSncQualityOfProtectionDto dto)
        {
            return ECredentialsDetailsSncQualityOfProtectionModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
