/*
 * Extension pair for ELicenseState and ELicenseStateDto, so a license state can move between model
 * and DTO form in either direction. Each call returns the result of ELicenseStateModelDtoMapper
 * unchanged.
 */
using fentaVel.Common.Dtos.License;
using fentaVel.Common.ModelDtoMapper.License;
using fentaVel.Common.Models.License;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class ELicenseStateModelDtoMapperExtension
    {
        #region Model to Dto

        public static ELicenseStateDto ToDto(this ELicenseState model)
        {
            return ELicenseStateModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static ELicenseState ToModel(this ELicenseStateDto dto)
        {
            return ELicenseStateModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
