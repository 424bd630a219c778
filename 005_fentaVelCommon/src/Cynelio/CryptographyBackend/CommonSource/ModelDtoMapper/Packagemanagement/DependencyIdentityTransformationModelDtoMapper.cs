/*
 * Maps identity transformations between snapshot, mutable model and DTO. The only data carried is
 * the ObjectId; the snapshot is made by creating the mutable object through the factory and
 * casting it to IConvertibleMutable.
 */
namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
   using System;

   using fentaVel.Common.Dtos.Packagemanagement;
   using fentaVel.Common.Models.Interfaces;
   using fentaVel.Common.Models.Packagemanagement;
   using fentaVel.Common.Models.Packagemanagement.Interfaces;
   using fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation;

   public static class DependencyIdentityTransformationModelDtoMapper
   {
      public static DependencyIdentityTransformationDto ToDto(IDependencyIdentityTransformationSnapshot model)
      {
         if (model == null)
         {
            throw new ArgumentException("model");
         }

         // The DTO gets only ObjectId, since nothing else is read from the snapshot.
         return new DependencyIdentityTransformationDto
         {
            ObjectId = model.ObjectId,
         };
      }

      public static IDependencyIdentityTransformationSnapshot ToModel(DependencyIdentityTransformationDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // The cast throws InvalidCastException if the factory result does not implement
         // IConvertibleMutable for this pair.
         var convertibleMutable = (IConvertibleMutable<IDependencyIdentityTransformationSnapshot, IDependencyIdentityTransformation>)ToMutableModel(dto);
         return convertibleMutable.ToImmutable();
      }

      public static IDependencyIdentityTransformation ToMutableModel(DependencyIdentityTransformationDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // The factory object is returned as is, with no properties set beyond the ObjectId passed
         // in.
         return PackageManagementFactory.DependencyIdentityTransformation(dto.ObjectId);
      }
   }
}
