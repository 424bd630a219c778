/*
 * Maps package dependency field associations through DependencyFieldAssociationModelDtoMapper.
 * Snapshots go to DTOs singly or as a List, a single DTO comes back as a snapshot, and a sequence
 * of DTOs comes back as a List of mutable models.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DependencyFieldAssociationModelDtoMapperExtension
    {
        #region public  

        public static List<DependencyFieldAssociationDto> ToDto(this IEnumerable<IDependencyFieldAssociationSnapshot> model)
        {
            return DependencyFieldAssociationModelDtoMapper.ToDto(model); 
        }

        public static DependencyFieldAssociationDto ToDto(this IDependencyFieldAssociationSnapshot model)
        {
            return DependencyFieldAssociationModelDtoMapper.ToDto(model);
        }

        public static IDependencyFieldAssociationSnapshot ToModel(this DependencyFieldAssociationDto dto)
        {
            return DependencyFieldAssociationModelDtoMapper.ToModel(dto); 
        }

        /// <summary>
        /// The sequence form returns mutable items, while the single-DTO form above returns a
        /// read-only snapshot, so pick by whether the results will be edited.
        /// </summary>
        public static List<IDependencyFieldAssociation> ToMutableModel(this IEnumerable<DependencyFieldAssociationDto> dto)
        {
            return DependencyFieldAssociationModelDtoMapper.ToMutableModel(dto); 
        }

        #endregion
    }
}
