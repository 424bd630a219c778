/*
 * Offers three conversions for package dependency associations: snapshot to DTO, DTO to read-only
 * snapshot, and DTO to mutable IDependencyAssociation. Each comes in a single-item form and a
 * sequence form, and each forwards to DependencyAssociationModelDtoMapper.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DependencyAssociationModelDtoMapperExtension
    {
        #region public 

        public static List<DependencyAssociationDto> ToDto(this IEnumerable<IDependencyAssociationSnapshot> model)
        {
            return DependencyAssociationModelDtoMapper.ToDto(model);
        }

        public static DependencyAssociationDto ToDto(this IDependencyAssociationSnapshot model)
        {
            return DependencyAssociationModelDtoMapper.ToDto(model);
        }

        /// <summary>
        /// Choose between ToModel and ToMutableModel by whether the result must stay editable. The
        /// first yields IDependencyAssociationSnapshot items, the second IDependencyAssociation
        /// items.
        /// </summary>
        public static List<IDependencyAssociationSnapshot> ToModel(this IEnumerable<DependencyAssociationDto> dto)
        {
            return DependencyAssociationModelDtoMapper.ToModel(dto);
        }

        public static IDependencyAssociationSnapshot ToModel(this DependencyAssociationDto dto)
        {
            return DependencyAssociationModelDtoMapper.ToModel(dto);
        }

        public static List<IDependencyAssociation> ToMutableModel(this IEnumerable<DependencyAssociationDto> dto)
        {
            return DependencyAssociationModelDtoMapper.ToMutableModel(dto);
        }

        /// <summary>
        /// Calling this on a null DTO is legal for an extension method; the null is handed to the
        /// mapper unchanged.
        /// </summary>
        public static IDependencyAssociation ToMutableModel(this DependencyAssociationDto dto)
        {
            return DependencyAssociationModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
