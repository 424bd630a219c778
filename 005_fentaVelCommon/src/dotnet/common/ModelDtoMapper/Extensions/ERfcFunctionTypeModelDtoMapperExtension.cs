/*
 * Lets ERfcFunctionType and ERfcFunctionTypeDto convert into each other with extension methods.
 * Both directions delegate to ERfcFunctionTypeModelDtoMapper in the SAP connection mapper
 * namespace.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class ERfcFunctionTypeModelDtoMapperExtension
    {
        #region Model to Dto

        public static ERfcFunctionTypeDto ToDto(this ERfcFunctionType model)
        {
            return ERfcFunctionTypeModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static ERfcFunctionType ToModel(this ERfcFunctionTypeDto dto)
        {
            return ERfcFunctionTypeModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
