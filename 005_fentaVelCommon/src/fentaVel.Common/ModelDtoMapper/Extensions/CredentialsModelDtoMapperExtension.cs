/*
 * Extension methods over CredentialsModelDtoMapper for SAP credentials. Snapshots map to
 * CredentialsDto singly or as a List. DTOs map back to snapshots, again singly or as a List, or to
 * a single mutable ICredentials.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class CredentialsModelDtoMapperExtension
    {
        #region public 

        public static List<CredentialsDto> ToDto(this IEnumerable<ICredentialsSnapshot> model)
        {
            return CredentialsModelDtoMapper.ToDto(model);
        }

        public static CredentialsDto ToDto(this ICredentialsSnapshot model)
        {
            return CredentialsModelDtoMapper.ToDto(model);
        }

        public static List<ICredentialsSnapshot> ToModel(this IEnumerable<CredentialsDto> dto)
        {
            return CredentialsModelDtoMapper.ToModel(dto);
        }

        public static ICredentialsSnapshot ToModel(this CredentialsDto dto)
        {
            return CredentialsModelDtoMapper.ToModel(dto);
        }

        /// <summary>
        /// Use this instead of ToModel when the credentials will be edited after mapping; only a
        /// single-item mutable form exists here.
        /// </summary>
        public static ICredentials ToMutableModel(this CredentialsDto dto)
        {
            return CredentialsModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
