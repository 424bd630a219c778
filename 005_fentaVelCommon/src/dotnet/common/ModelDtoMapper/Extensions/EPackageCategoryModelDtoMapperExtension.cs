/*
 * Provides extension methods converting EPackageCategory to EPackageCategoryDto and back. Both are
 * thin forwards to EPackageCategoryModelDtoMapper in the package management mapper namespace, so
 * the value mapping is defined there.
 */
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EPackageCategoryModelDtoMapperExtension
    {
        #region Model to Dto

        public static EPackageCategoryDto ToDto(this EPackageCategory model)
        {
            return EPackageCategoryModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EPackageCategory ToModel(this EPackageCategoryDto dto)
        {
            return EPackageCategoryModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
