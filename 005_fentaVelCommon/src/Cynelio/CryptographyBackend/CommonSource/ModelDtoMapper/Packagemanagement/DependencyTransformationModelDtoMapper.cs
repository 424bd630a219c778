/*
 * Dispatches transformation conversions to the concrete identity or substring mapper by the
 * object's transformation type. Model to DTO switches on the model enum, DTO to model switches on
 * the separate DTO enum, and each branch casts the argument to the matching concrete interface or
 * class. ToModel builds the mutable transformation first and then converts it with the AsImmutable
 * extension.
 */
namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
   using System;

   using fentaVel.Common.Dtos.Package;
   using fentaVel.Common.Dtos.Packagemanagement;
   using fentaVel.Common.Dtos.Packagemanagement.Base;
   using fentaVel.Common.Models.Extensions;
   using fentaVel.Common.Models.Packagemanagement.Interfaces;
   using fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation;
   using fentaVel.Common.Models.PackageDataStructures;

   public static class DependencyTransformationModelDtoMapper
   {
      public static BaseDependencyTransformationDto ToDto(IDependencyTransformationSnapshot model)
      {
         if (model == null)
         {
            throw new ArgumentException("model");
         }

         // The cast in each branch requires the object to implement the interface that matches its
         // TransformationType; a mismatch throws InvalidCastException and not the out-of-range
         // error below.
         switch (model.TransformationType)
         {
            case EDependencyTransformationType.Identity:
               return DependencyIdentityTransformationModelDtoMapper.ToDto((IDependencyIdentityTransformationSnapshot)model);

            case EDependencyTransformationType.Substring:
               return DependencySubstringTransformationModelDtoMapper.ToDto((IDependencySubstringTransformationSnapshot)model);

            // Any transformation type other than Identity or Substring throws
            // ArgumentOutOfRangeException with no parameter name.
            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      public static IDependencyTransformationSnapshot ToModel(BaseDependencyTransformationDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // Unlike the concrete mappers, this uses the AsImmutable extension on the mutable result
         // and does not cast to IConvertibleMutable itself.
         return ToMutableModel(dto).AsImmutable<IDependencyTransformation, IDependencyTransformationSnapshot>();
      }

      public static IDependencyTransformation ToMutableModel(BaseDependencyTransformationDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // Example: a DTO whose TransformationType is Substring is cast to
         // DependencySubstringTransformationDto and converted by the substring mapper.
         switch (dto.TransformationType)
         {
            case EDependencyTransformationTypeDto.Identity:
               return DependencyIdentityTransformationModelDtoMapper.ToMutableModel((DependencyIdentityTransformationDto)dto);

            case EDependencyTransformationTypeDto.Substring:
               return DependencySubstringTransformationModelDtoMapper.ToMutableModel((DependencySubstringTransformationDto)dto);

            default:
               throw new ArgumentOutOfRangeException();
         }
      }
   }
}
