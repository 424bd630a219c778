/*
 * Gives ECredentialsDetailsSncMechanism and its DTO counterpart extension methods for converting
 * in either direction. ToDto and ToModel each pass the value unchanged to
 * ECredentialsDetailsSncMechanismModelDtoMapper, which decides how each value maps.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class ECredentialsDetailsSncMechanismModelDtoMapperExtension
    {
        #region Model to Dto

        public static ECredentialsDetailsSncMechanismDto ToDto(this ECredentialsDetailsSncMechanism model)
        {
            return ECredentialsDetailsSncMechanismModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static ECredentialsDetailsSncMechanism ToModel(this ECredentialsDetailsSncMechanismDto dto)
        {
            return ECredentialsDetailsSncMechanismModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
