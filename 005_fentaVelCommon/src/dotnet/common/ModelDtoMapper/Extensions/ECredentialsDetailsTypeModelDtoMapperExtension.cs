/*
 * Provides ToDto for ECredentialsDetailsType and ToModel for ECredentialsDetailsTypeDto as
 * extension methods, so call sites can convert between the model and DTO forms fluently. Both
 * delegate to ECredentialsDetailsTypeModelDtoMapper.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class ECredentialsDetailsTypeModelDtoMapperExtension
    {
        #region Model to Dto

        public static ECredentialsDetailsTypeDto ToDto(this ECredentialsDetailsType model)
        {
            return ECredentialsDetailsTypeModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static ECredentialsDetailsType ToModel(this ECredentialsDetailsTypeDto dto)
        {
            return ECredentialsDetailsTypeModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
