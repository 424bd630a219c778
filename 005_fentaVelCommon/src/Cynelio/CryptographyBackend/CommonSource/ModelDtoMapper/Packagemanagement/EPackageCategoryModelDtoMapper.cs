/*
 * Translates package category between the model and DTO enums by name, covering Userdefined and
 * Temporary in both directions.
 */
namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
   using System;

   using fentaVel.Common.Dtos.Package;
   using fentaVel.Common.Models.PackageDataStructures;

   public static class EPackageCategoryModelDtoMapper
   {
      /// <summary>
      /// Any value other than Userdefined or Temporary throws ArgumentOutOfRangeException.
      /// </summary>
      public static EPackageCategoryDto ToDto(EPackageCategory model)
      {
         switch (model)
         {
            case EPackageCategory.Userdefined:
               return EPackageCategoryDto.Userdefined;

            case EPackageCategory.Temporary:
               return EPackageCategoryDto.Temporary;

            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      /// <summary>
      /// Mirrors ToDto, so a category converted to DTO and back comes out unchanged.
      /// </summary>
      public static EPackageCategory ToModel(EPackageCategoryDto dto)
      {
         switch (dto)
         {
            case EPackageCategoryDto.Userdefined:
               return EPackageCategory.Userdefined;

            case EPackageCategoryDto.Temporary:
               return EPackageCategory.Temporary;

            default:
               throw new ArgumentOutOfRangeException();
         }
      }
   }
}
