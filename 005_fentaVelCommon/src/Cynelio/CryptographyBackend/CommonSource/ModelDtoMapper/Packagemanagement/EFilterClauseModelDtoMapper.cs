/*
 * Translates filter clause operators between the model enum and the DTO enum one member at a time.
 * Both directions handle the same ten operators: Equal, NotEqual, Like, NotLike, Greater,
 * GreaterEqual, Less, LessEqual, Between and In. Because each case names its member, the mapping
 * does not depend on the two enums sharing numeric values.
 */
namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
   using System;

   using fentaVel.Common.Dtos.Package;
   using fentaVel.Common.Models.PackageDataStructures;

   public static class EFilterClauseModelDtoMapper
   {
      /// <summary>
      /// A value outside the ten listed members reaches the default branch and throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      public static EFilterClauseDto ToDto(EFilterClause model)
      {
         switch (model)
         {
            case EFilterClause.Equal:
               return EFilterClauseDto.Equal;

            case EFilterClause.NotEqual:
               return EFilterClauseDto.NotEqual;

            case EFilterClause.Like:
               return EFilterClauseDto.Like;

            case EFilterClause.NotLike:
               return EFilterClauseDto.NotLike;

            case EFilterClause.Greater:
               return EFilterClauseDto.Greater;

            case EFilterClause.GreaterEqual:
               return EFilterClauseDto.GreaterEqual;

            case EFilterClause.Less:
               return EFilterClauseDto.Less;

            case EFilterClause.LessEqual:
               return EFilterClauseDto.LessEqual;

            case EFilterClause.Between:
               return EFilterClauseDto.Between;

            case EFilterClause.In:
               return EFilterClauseDto.In;

            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      /// <summary>
      /// The cases mirror ToDto, so for example Between converts to EFilterClauseDto.Between and
      /// back to EFilterClause.Between.
      /// </summary>
      public static EFilterClause ToModel(EFilterClauseDto dto)
      {
         switch (dto)
         {
            case EFilterClauseDto.Equal:
               return EFilterClause.Equal;

            case EFilterClauseDto.NotEqual:
               return EFilterClause.NotEqual;

            case EFilterClauseDto.Like:
               return EFilterClause.Like;

            case EFilterClauseDto.NotLike:
               return EFilterClause.NotLike;

            case EFilterClauseDto.Greater:
               return EFilterClause.Greater;

            case EFilterClauseDto.GreaterEqual:
               return EFilterClause.GreaterEqual;

            case EFilterClauseDto.Less:
               return EFilterClause.Less;

            case EFilterClauseDto.LessEqual:
               return EFilterClause.LessEqual;

            case EFilterClauseDto.Between:
               return EFilterClause.Between;

            case EFilterClauseDto.In:
               return EFilterClause.In;

            // A new operator added to only one enum falls through to this exception until a
            // matching case is written here and in ToDto.
            default:
               throw new ArgumentOutOfRangeException();
         }
      }
   }
}
