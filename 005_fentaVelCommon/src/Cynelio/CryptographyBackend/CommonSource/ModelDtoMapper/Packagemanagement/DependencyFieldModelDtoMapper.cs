/*
 * Converts dependency fields between snapshot models, mutable models and DTOs. Each conversion
 * copies ObjectId, DependencyFieldName and ResultingFieldName and converts the nested
 * Transformation with the extension methods from ModelDtoMapper.Extensions. An immutable snapshot
 * is produced by building the mutable field first and then casting it to IConvertibleMutable. The
 * list overloads wrap the single-item methods, and ToList evaluates them eagerly.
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
   using fentaVel.Common.ModelDtoMapper.Extensions;

   public static class DependencyFieldModelDtoMapper
   {
      public static List<DependencyFieldDto> ToDto(IEnumerable<IDependencyFieldSnapshot> model)
      {
         if (model == null)
         {
            throw new ArgumentException("model");
         }

         // ToList evaluates every element before returning, so a null element throws here as an
         // ArgumentException raised by the single-item overload.
         return model.Select(ToDto).ToList();
      }

      public static DependencyFieldDto ToDto(IDependencyFieldSnapshot model)
      {
         if (model == null)
         {
            throw new ArgumentException("model");
         }

         // The Transformation is converted into its own DTO form and not assigned by reference, so
         // the DTO does not share the model's transformation object.
         return new DependencyFieldDto
         {
            ObjectId = model.ObjectId,
            DependencyFieldName = model.DependencyFieldName,
            ResultingFieldName = model.ResultingFieldName,
            Transformation = model.Transformation.ToDto(),
         };
      }

      public static List<IDependencyFieldSnapshot> ToModel(IEnumerable<DependencyFieldDto> dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         return dto.Select(ToModel).ToList();
      }

      public static IDependencyFieldSnapshot ToModel(DependencyFieldDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // ToModel goes through ToMutableModel so that field assignment lives in one place; the
         // cast fails with InvalidCastException if the factory object lacks the
         // IConvertibleMutable interface.
         var convertibleMutable = (IConvertibleMutable<IDependencyFieldSnapshot, IDependencyField>)ToMutableModel(dto);
         return convertibleMutable.ToImmutable();
      }

      public static List<IDependencyField> ToMutableModel(IEnumerable<DependencyFieldDto> dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         return dto.Select(ToMutableModel).ToList();
      }

      public static IDependencyField ToMutableModel(DependencyFieldDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // The ObjectId passed to the factory sets the identity, and the name fields and
         // transformation are assigned onto that object.
         var dependencyField = PackageManagementFactory.DependencyField(dto.ObjectId);
         dependencyField.DependencyFieldName = dto.DependencyFieldName;
         dependencyField.ResultingFieldName = dto.ResultingFieldName;
         // The nested transformation DTO is converted to a mutable transformation, so the
         // resulting field can be edited before it is made immutable.
         dependencyField.Transformation = dto.Transformation.ToMutableModel();

         return dependencyField;
      }
   }
}
