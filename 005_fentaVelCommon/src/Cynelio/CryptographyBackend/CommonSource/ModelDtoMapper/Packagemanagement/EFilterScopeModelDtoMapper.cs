/*
 * Translates filter scope between the model and DTO enums by name, covering Global and System in
 * both directions.
 */
namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
   using System;

   using fentaVel.Common.Dtos.Package;
   using fentaVel.Common.Models.PackageDataStructures;

   public static class EFilterScopeModelDtoMapper
   {
      /// <summary>
      /// Any value other than Global or System throws ArgumentOutOfRangeException.
      /// </summary>
      public static EFilterScopeDto ToDto(EFilterScope model)
      {
         switch (model)
         {
            case EFilterScope.Global:
               return EFilterScopeDto.Global;

            case EFilterScope.System:
               return EFilterScopeDto.System;

            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      public static EFilterScope ToModel(EFilterScopeDto dto)
      {
         // The cases come in a different order than in ToDto, but since each maps by name the
         // order has no effect.
         switch (dto)
         {
            case EFilterScopeDto.System:
               return EFilterScope.System;

            case EFilterScopeDto.Global:
               return EFilterScope.Global;

            default:
               throw new ArgumentOutOfRangeException();
         }
      }
   }
}
