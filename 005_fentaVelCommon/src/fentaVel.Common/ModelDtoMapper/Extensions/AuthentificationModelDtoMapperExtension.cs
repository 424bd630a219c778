/*
 * Wraps AuthentificationModelDtoMapper in extension methods, so authentication data moves between
 * its snapshot model and AuthentificationDto with model.ToDto() and dto.ToModel(). No conversion
 * happens in this class itself.
 */
using fentaVel.Common.Dtos.SessionManagement;
using fentaVel.Common.ModelDtoMapper.Sessionmanagement;
using fentaVel.Common.Models.Sessionmanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AuthentificationModelDtoMapperExtension
    {
        #region public 
        
        public static AuthentificationDto ToDto(this IAuthentificationSnapshot model)
        {
            return AuthentificationModelDtoMapper.ToDto(model); 
        }

        public static IAuthentificationSnapshot ToModel(this AuthentificationDto dto)
        {
            return AuthentificationModelDtoMapper.ToModel(dto); 
        }

        #endregion 
    }
}
