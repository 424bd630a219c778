/*
 * Converts dependency field associations between snapshot models and DTOs in both directions.
 * Model to DTO copies ObjectId, DependencyFieldReference and FieldName into a new DTO. DTO to
 * model first builds a mutable association through PackageManagementFactory, sets the same two
 * fields, and then casts it to IConvertibleMutable to get an immutable snapshot. The list
 * overloads send each element through the single-item overloads, so a null element in a sequence
 * throws just as a null argument does.
 */
namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   using fentaVel.Common.Dtos.Packagemanagement;
   using fentaVel.Common.Models.Interfaces;
   using fentaVel.Common.Models.Packagemanagement;
   using fentaVel.Common.Models.Packagemanagement.Interfaces;

   public static class DependencyFieldAssociationModelDtoMapper
   {
      /// <summary>
      /// A null sequence throws before Select runs, while an empty sequence gives an empty list.
      /// </summary>
      public static List<DependencyFieldAssociationDto> ToDto(IEnumerable<IDependencyFieldAssociationSnapshot> model)
      {
         if (model == null)
         {
            throw new ArgumentException("model");
         }

         // ToList runs the projection at once, so an exception from a null element is raised here
         // and not later, when the caller enumerates the result.
         return model.Select(ToDto).ToList();
      }

      public static DependencyFieldAssociationDto ToDto(IDependencyFieldAssociationSnapshot model)
      {
         if (model == null)
         {
            throw new ArgumentException("model");
         }

         return new DependencyFieldAssociationDto
         {
            ObjectId = model.ObjectId,
            DependencyFieldReference = model.DependencyFieldReference,
            FieldName = model.FieldName,
         };
      }

      public static List<IDependencyFieldAssociationSnapshot> ToModel(IEnumerable<DependencyFieldAssociationDto> dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         return dto.Select(ToModel).ToList();
      }

      public static IDependencyFieldAssociationSnapshot ToModel(DependencyFieldAssociationDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // The cast requires the factory's object to implement IConvertibleMutable for this
         // snapshot and mutable pair; otherwise an InvalidCastException is thrown.
         var convertibleMutable = (IConvertibleMutable<IDependencyFieldAssociationSnapshot, IDependencyFieldAssociation>)ToMutableModel(dto);
         return convertibleMutable.ToImmutable();
      }

      public static List<IDependencyFieldAssociation> ToMutableModel(IEnumerable<DependencyFieldAssociationDto> dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         return dto.Select(ToMutableModel).ToList();
      }

      /// <summary>
      /// Private, so outside callers reach mutable associations only through the list overload
      /// above.
      /// </summary>
      private static IDependencyFieldAssociation ToMutableModel(DependencyFieldAssociationDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // The factory receives the DTO's ObjectId, so the new object keeps the same identity, and
         // the remaining fields are set afterwards.
         var dependencyFieldAssociation = PackageManagementFactory.DependencyFieldAssociation(dto.ObjectId);
         dependencyFieldAssociation.DependencyFieldReference = dto.DependencyFieldReference;
         dependencyFieldAssociation.FieldName = dto.FieldName;

         return dependencyFieldAssociation;
      }
   }
}
