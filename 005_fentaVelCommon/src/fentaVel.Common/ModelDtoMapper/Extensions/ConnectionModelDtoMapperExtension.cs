/*
 * Gives SAP connection snapshots and ConnectionDto objects ToDto and ToModel extension methods,
 * with both single and collection overloads, all delegating to ConnectionModelDtoMapper.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class ConnectionModelDtoMapperExtension
    {
        #region public 

        /// <summary>
        /// When the receiver is a List or array of snapshots, this IEnumerable overload is chosen,
        /// because the single-item overload does not accept a collection type.
        /// </summary>
        public static List<ConnectionDto> ToDto(this IEnumerable<IConnectionSnapshot> model)
        {
            return ConnectionModelDtoMapper.ToDto(model);
        }

        public static ConnectionDto ToDto(this IConnectionSnapshot model)
        {
            return ConnectionModelDtoMapper.ToDto(model);
        }

        public static List<IConnectionSnapshot> ToModel(this IEnumerable<ConnectionDto> dto)
        {
            return ConnectionModelDtoMapper.ToModel(dto);
        }

        public static IConnectionSnapshot ToModel(this ConnectionDto dto)
        {
            return ConnectionModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
