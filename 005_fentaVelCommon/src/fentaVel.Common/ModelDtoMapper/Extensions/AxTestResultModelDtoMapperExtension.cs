/*
 * Forwards Ax test result conversions to AxTestResultModelDtoMapper through extension methods,
 * turning a snapshot into AxTestResultDto and a DTO back into a read-only IAxTestResultSnapshot.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AxTestResultModelDtoMapperExtension
    {
        #region public 
        
        public static AxTestResultDto ToDto(this IAxTestResultSnapshot model)
        {
            return AxTestResultModelDtoMapper.ToDto(model);
        }

        public static IAxTestResultSnapshot ToModel(this AxTestResultDto dto)
        {
            return AxTestResultModelDtoMapper.ToModel(dto);
        }

        #endregion 
    }
}
