/*
 * Converts EConnectionType to EConnectionTypeDto and back through extension methods. Both only
 * call the same-named method on EConnectionTypeModelDtoMapper and return its result, with no extra
 * checks.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EConnectionTypeModelDtoMapperExtension
    {
        #region Model to Dto

        public static EConnectionTypeDto ToDto(this EConnectionType model)
        {
            return EConnectionTypeModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EConnectionType ToModel(this EConnectionTypeDto dto)
        {
            return EConnectionTypeModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
