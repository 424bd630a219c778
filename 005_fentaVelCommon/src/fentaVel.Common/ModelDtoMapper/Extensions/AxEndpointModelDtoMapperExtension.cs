/*
 * Adds extension methods for Ax endpoints that forward to AxEndpointModelDtoMapper. Each direction
 * has a single-item form and a collection form, and the collection forms return a List.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AxEndpointModelDtoMapperExtension
    {
        #region public 

        public static AxEndpointDto ToDto(this IAxEndpointSnapshot model)
        {
            return AxEndpointModelDtoMapper.ToDto(model);
        }

        /// <summary>
        /// Because IEnumerable&lt;T&gt; is covariant, a List of any class implementing
        /// IAxEndpointSnapshot also binds to this overload.
        /// </summary>
        public static List<AxEndpointDto> ToDto(this IEnumerable<IAxEndpointSnapshot> model)
        {
            return AxEndpointModelDtoMapper.ToDto(model);
        }

        public static IAxEndpointSnapshot ToModel(this AxEndpointDto dto)
        {
            return AxEndpointModelDtoMapper.ToModel(dto);
        }

        public static List<IAxEndpointSnapshot> ToModel(this IEnumerable<AxEndpointDto> dto)
        {
            return AxEndpointModelDtoMapper.ToModel(dto);
        }


        #endregion
    }
}
