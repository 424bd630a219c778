/*
 * Exposes AxApiConnectionModelDtoMapper as extension methods. A connection snapshot maps to
 * AxApiConnectionDto, and a DTO maps back either to a read-only snapshot through ToModel or to an
 * editable IAxApiConnection through ToMutalbeModel.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AxApiConnectionModelDtoMapperExtension
    {
        #region public 

        public static AxApiConnectionDto ToDto(this IAxApiConnectionSnapshot model)
        {
            return AxApiConnectionModelDtoMapper.ToDto(model);
        }

        public static IAxApiConnectionSnapshot ToModel(this AxApiConnectionDto dto)
        {
            return AxApiConnectionModelDtoMapper.ToModel(dto);
        }

        public static IAxApiConnection ToMutalbeModel(this AxApiConnectionDto dto)
        {
            return AxApiConnectionModelDtoMapper.ToMutalbeModel(dto);
        }

        #endregion
    }
}
