/*
 * Extension wrappers for package dependency fields that forward to DependencyFieldModelDtoMapper.
 * ToDto accepts one snapshot or a sequence, ToModel turns one DTO into a snapshot, and
 * ToMutableModel turns a sequence of DTOs into a List of IDependencyField.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DependencyFieldModelDtoMapperExtension
    {
        #region public 
        
        /// <summary>
        /// Covariance of IEnumerable&lt;T&gt; lets a List of a concrete snapshot class bind here
        /// without a cast.
        /// </summary>
        public static List<DependencyFieldDto> ToDto(this IEnumerable<IDependencyFieldSnapshot> model)
        {
            return DependencyFieldModelDtoMapper.ToDto(model);
        }

        public static DependencyFieldDto ToDto(this IDependencyFieldSnapshot model)
        {
            return DependencyFieldModelDtoMapper.ToDto(model);
        }

        public static IDependencyFieldSnapshot ToModel(this DependencyFieldDto dto)
        {
            return DependencyFieldModelDtoMapper.ToModel(dto);
        }

        public static List<IDependencyField> ToMutableModel(this IEnumerable<DependencyFieldDto> dto)
        {
            return DependencyFieldModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
