/*
 * Makes AxTestCaseModelDtoMapper callable as extension methods, mapping an Ax test case snapshot
 * to AxTestCaseDto and back to a snapshot; the class holds no logic of its own.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AxTestCaseModelDtoMapperExtension
    {
        #region public 
        
        public static AxTestCaseDto ToDto(this IAxTestCaseSnapshot model)
        {
            return AxTestCaseModelDtoMapper.ToDto(model); 
        }

        public static IAxTestCaseSnapshot ToModel(this AxTestCaseDto dto)
        {
            return AxTestCaseModelDtoMapper.ToModel(dto); 
        }

        #endregion 
    }
}
