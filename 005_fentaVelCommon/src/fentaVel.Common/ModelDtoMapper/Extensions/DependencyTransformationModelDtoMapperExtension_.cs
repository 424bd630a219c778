/*
 * Routes dependency transformation conversions to DependencyTransformationModelDtoMapper. A
 * snapshot becomes a BaseDependencyTransformationDto, and a DTO becomes either a read-only
 * snapshot or a mutable IDependencyTransformation.
 */
using fentaVel.Common.Dtos.Packagemanagement.Base;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DependencyTransformationModelDtoMapperExtension
    {
        #region public 

        /// <summary>
        /// The result is typed as the base DTO from the Packagemanagement.Base namespace, whatever
        /// runtime type the mapper creates.
        /// </summary>
        public static BaseDependencyTransformationDto ToDto(this IDependencyTransformationSnapshot model)
        {
            return DependencyTransformationModelDtoMapper.ToDto(model);
        }
        

        public static IDependencyTransformationSnapshot ToModel(this BaseDependencyTransformationDto dto)
        {
            return DependencyTransformationModelDtoMapper.ToModel(dto); 
        }

        public static IDependencyTransformation ToMutableModel(this BaseDependencyTransformationDto dto)
        {
            return DependencyTransformationModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
