using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    /// <summary>
    /// Mapper for dependency association
    /// </summary>
    public static class DependencyAssociationModelDtoMapper
    {
        #region DTO mapper

        /// <summary>
        /// Create a list of dependency association DTO's from the model
        /// </summary>
        /// <param name="model">Database model to map</param>
        /// <returns>Mapped DTO</returns>
        public static List<DependencyAssociationDto> ToDto(IEnumerable<IDependencyAssociationSnapshot> model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }
            return model.Select(ToDto).ToList();
        }

        /// <summary>
        /// Create a DTO object from the model
        /// </summary>
        /// <param name="model">Database model to map</param>
        /// <returns>Mapped DTO</returns>
        public static DependencyAssociationDto ToDto(IDependencyAssociationSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return new DependencyAssociationDto
            {
                ObjectId = model.ObjectId,
                Table = model.Table.ToDto(),
                DependencyFieldAssociations = model.DependencyFieldAssociations.ToDto()
        };
        }
        #endregion

        #region To Model
        /// <summary>
        /// Maps data transfer object list into model object list
        /// </summary>
        /// <param name="dto">DTO list to map</param>
        /// <returns>Mapped model list</returns>
        public static List<IDependencyAssociationSnapshot> ToModel(IEnumerable<DependencyAssociationDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }
            return dto.Select(ToModel).ToList();
        }

        /// <summary>
        /// Maps data transfer objects to immutable model objekt
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>A DependencyAssociation object</returns>
        public static IDependencyAssociationSnapshot ToModel(DependencyAssociationDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            return ((IDependencyAssociation)ToMutableModel(dto)).ToImmutable();
        }

        /// <summary>
        /// Maps data transfer objects to mutable model object list
        /// </summary>
        /// <param name="dto">The data transfer objects to map</param>
        /// <returns>A DependencyAssociation object list</returns>
        public static List<IDependencyAssociation> ToMutableModel(IEnumerable<DependencyAssociationDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }
            return dto.Select(ToMutableModel).ToList();
        }

        /// <summary>
        /// Maps data transfer objects to mutable model objekt
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>A DependencyAssociation object</returns>
        public static IDependencyAssociation ToMutableModel(DependencyAssociationDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException();
            }

            var obj = PackageManagementFactory.DependencyAssociation(dto.ObjectId);
            obj.Table = dto.Table.ToMutableModel();
            obj.Add(dto.DependencyFieldAssociations.ToMutableModel());
            return obj;
        }
        #endregion


    }
}
