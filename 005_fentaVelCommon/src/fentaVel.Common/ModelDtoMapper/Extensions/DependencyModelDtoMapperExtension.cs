/*
 * Converts sequences of package dependencies through DependencyModelDtoMapper, turning snapshots
 * into DependencyDto items and DTOs into mutable IDependency items; there are no single-item
 * forms.
 */
using fentaVel.Common.Dtos.Packagemanagement;
using System.Collections.Generic;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DependencyModelDtoMapperExtension
    {
        #region public 

        public static List<DependencyDto> ToDto(this IEnumerable<IDependencySnapshot> model)
        {
            return DependencyModelDtoMapper.ToDto(model);
        }

        /// <summary>
        /// The returned items are editable IDependency models, not snapshots.
        /// </summary>
        public static List<IDependency> ToMutableModel(this IEnumerable<DependencyDto> dto)
        {
            return DependencyModelDtoMapper.ToMutableModel(dto); 
        }

        #endregion
    }
}
