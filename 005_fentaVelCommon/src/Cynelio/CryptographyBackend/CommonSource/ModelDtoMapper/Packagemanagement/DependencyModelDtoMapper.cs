/*
 * Maps lists of dependencies between snapshots, mutable models and DTOs. The single-item methods
 * are private, and there is no public ToModel, so callers work with lists and get mutable
 * dependencies back from DTOs. Each conversion copies Name, UseBetween and AutoDetectVariableField
 * and converts the nested DependencyFields and DependencyAssociations collections with extension
 * methods.
 */
namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   using fentaVel.Common.Dtos.Packagemanagement;
   using fentaVel.Common.Models.Packagemanagement;
   using fentaVel.Common.Models.Packagemanagement.Interfaces;
   using fentaVel.Common.ModelDtoMapper.Extensions;

   public static class DependencyModelDtoMapper
   {
      public static List<DependencyDto> ToDto(IEnumerable<IDependencySnapshot> model)
      {
         if (model == null)
         {
            throw new ArgumentException("model");
         }

         return model.Select(ToDto).ToList();
      }

      private static DependencyDto ToDto(IDependencySnapshot model)
      {
         if (model == null)
         {
            throw new ArgumentException("model");
         }

         // Both nested collections go through extension methods, so each DTO gets lists of DTOs
         // and not references to the model's own collections.
         return new DependencyDto
         {
            ObjectId = model.ObjectId,
            Name = model.Name,
            UseBetween = model.UseBetween,
            AutoDetectVariableField = model.AutoDetectVariableField,
            DependencyFields = model.DependencyFields.ToDto(),
            DependencyAssociations = model.DependencyAssociations.ToDto(),
         };
      }

      public static List<IDependency> ToMutableModel(IEnumerable<DependencyDto> dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         return dto.Select(ToMutableModel).ToList();
      }

      private static IDependency ToMutableModel(DependencyDto dto)
      {
         if (dto == null)
         {
            throw new ArgumentException("dto");
         }

         // Scalar properties are set on the factory-created dependency before the nested
         // collections are added.
         var dependency = PackageManagementFactory.Dependency(dto.ObjectId);
         dependency.Name = dto.Name;
         dependency.UseBetween = dto.UseBetween;
         dependency.AutoDetectVariableField = dto.AutoDetectVariableField;

         // Fields are added before associations, and each Add receives a whole converted list and
         // not single items.
         dependency.Add(dto.DependencyFields.ToMutableModel());
         dependency.Add(dto.DependencyAssociations.ToMutableModel());

         return dependency;
      }
   }
}
