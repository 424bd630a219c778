/*
 * Maps substring transformations between snapshot, mutable model and DTO by copying ObjectId,
 * Start and Length. The snapshot is produced by building the mutable object through the factory,
 * then casting to IConvertibleMutable and calling ToImmutable.
 */
namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
   using System;

   using fentaVel.Common.Dtos.Packagemanagement;
   using fentaVel.Common.Models.Interfaces;
   using fentaVel.Common.Models.Packagemanagement;
   using fentaVel.Common.Models.Packagemanagement.Interfaces;
   using fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation;

   public static class DependencySubstringTransformationModelDtoMapper
   {
      public static DependencySubstringTransformationDto ToDto(IDependencySubstringTransformationSnapshot model)
      {
         if (model == null)
         {
            throw new ArgumentException("model");
         }

         // Start and Length are copied unchanged; no range or sign check is applied here, so a DTO
         // keeps whatever values the snapshot holds.
         return new DependencySubstringTransformationDto
         {
            ObjectId = model.ObjectId,
            Start = model.Start,
            Length = model.Length,
         };
      }

      public static IDependencySubstringTransformationSnapshot ToModel(DependencySubstringTransformationDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // If the factory object does not implement IConvertibleMutable for this pair, the cast
         // throws InvalidCastException.
         var convertibleMutable = (IConvertibleMutable<IDependencySubstringTransformationSnapshot, IDependencySubstringTransformation>)ToMutableModel(dto);
         return convertibleMutable.ToImmutable();
      }

      public static IDependencySubstringTransformation ToMutableModel(DependencySubstringTransformationDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // ObjectId is fixed at creation by the factory, and Start and Length are assigned
         // afterwards, also without any validation.
         var dependencySubstringTransformation = PackageManagementFactory.DependencySubstringTransformation(dto.ObjectId);
         dependencySubstringTransformation.Start = dto.Start;
         dependencySubstringTransformation.Length = dto.Length;

         return dependencySubstringTransformation;
      }
   }
}
