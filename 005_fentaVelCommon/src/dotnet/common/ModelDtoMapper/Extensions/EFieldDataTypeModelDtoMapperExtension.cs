/*
 * Extension pair converting EFieldDataType, from the package data structures models, to
 * EFieldDataTypeDto and back. Both methods just return what EFieldDataTypeModelDtoMapper produces
 * for the given value.
 */
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EFieldDataTypeModelDtoMapperExtension
    {
        #region Model to Dto

        public static EFieldDataTypeDto ToDto(this EFieldDataType model)
        {
            return EFieldDataTypeModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EFieldDataType ToModel(this EFieldDataTypeDto dto)
        {
            return EFieldDataTypeModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
