/*
 * Routes credential details conversion through CredentialsDetailsModelDtoMapper. A snapshot
 * becomes a BaseCredentialsDetailsDto, and such a DTO becomes a mutable ICredentialsDetails.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class CredentialsDetailsModelDtoMapperExtension
    {
        #region public 

        /// <summary>
        /// Callers receive the value typed as BaseCredentialsDetailsDto, whatever runtime type the
        /// mapper creates.
        /// </summary>
        public static BaseCredentialsDetailsDto ToDto(this ICredentialsDetailsSnapshot model)
        {
            return CredentialsDetailsModelDtoMapper.ToDto(model);
        }

        public static ICredentialsDetails ToMutableModel(this BaseCredentialsDetailsDto dto)
        {
            return CredentialsDetailsModelDtoMapper.ToMutableModel(dto);
        }


        #endregion
    }
}
