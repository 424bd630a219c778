/*
 * Converts EFilterScope to EFilterScopeDto and back through extension methods. Both delegate
 * directly to EFilterScopeModelDtoMapper and add no checks or defaults of their own.
 */
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EFilterScopeModelDtoMapperExtension
    {
        #region Model to Dto

        public static EFilterScopeDto ToDto(this EFilterScope model)
        {
            return EFilterScopeModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EFilterScope ToModel(this EFilterScopeDto dto)
        {
            return EFilterScopeModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
