/*
 * Translates field data types between the model enum and the DTO enum member by member, by name
 * and not by numeric value, so the two enums may number their members differently.
 */
namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
   using System;

   using fentaVel.Common.Dtos.Package;
   using fentaVel.Common.Models.PackageDataStructures;

   public static class EFieldDataTypeModelDtoMapper
   {
      /// <summary>
      /// Only All, Date, Numeric and String are mapped; any other value, such as an integer cast to
      /// the enum, throws ArgumentOutOfRangeException.
      /// </summary>
      public static EFieldDataTypeDto ToDto(EFieldDataType model)
      {
         switch (model)
         {
            case EFieldDataType.All:
               return EFieldDataTypeDto.All;

            case EFieldDataType.Date:
               return EFieldDataTypeDto.Date;

            case EFieldDataType.Numeric:
               return EFieldDataTypeDto.Numeric;

            case EFieldDataType.String:
               return EFieldDataTypeDto.String;

            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      /// <summary>
      /// Mirrors ToDto, so a value converted to DTO and back returns the same member.
      /// </summary>
      public static EFieldDataType ToModel(EFieldDataTypeDto dto)
      {
         switch (dto)
         {
            case EFieldDataTypeDto.All:
               return EFieldDataType.All;

            case EFieldDataTypeDto.Date:
               return EFieldDataType.Date;

            case EFieldDataTypeDto.Numeric:
               return EFieldDataType.Numeric;

            case EFieldDataTypeDto.String:
               return EFieldDataType.String;

            default:
               throw new ArgumentOutOfRangeException();
         }
      }
   }
}
