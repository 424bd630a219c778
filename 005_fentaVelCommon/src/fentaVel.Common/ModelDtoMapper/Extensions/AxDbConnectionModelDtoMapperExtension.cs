/*
 * Makes AxDbConnectionModelDtoMapper usable as extension methods for Ax database connections. A
 * snapshot becomes an AxDbConnectionDto, and a DTO comes back either as a read-only
 * IAxDbConnectionSnapshot or as an editable IAxDbConnection, depending on the method called.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AxDbConnectionModelDtoMapperExtension
    {
        #region public 

        public static AxDbConnectionDto ToDto(this IAxDbConnectionSnapshot model)
        {
            return AxDbConnectionModelDtoMapper.ToDto(model);
        }

        public static IAxDbConnectionSnapshot ToModel(this AxDbConnectionDto dto)
        {
            return AxDbConnectionModelDtoMapper.ToModel(dto); 
        }

        public static IAxDbConnection ToMutableModel(this AxDbConnectionDto dto)
        {
            return AxDbConnectionModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
