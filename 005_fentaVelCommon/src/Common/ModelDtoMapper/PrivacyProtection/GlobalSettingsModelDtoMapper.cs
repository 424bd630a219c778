using System;
using fentaVel.Common.Dtos.PrivacyProtection;
using fentaVel.Common.Models.Settings;
using fentaVel.Common.Models.Settings.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.PrivacyProtection
{
    /// <summary>
    /// Mapper for global settings
    /// </summary>
    public static class GlobalSettingsModelDtoMapper
    {
        #region DTO mapping

        /// <summary>
        /// Maps model obejct to a data transfer object
        /// </summary>
        /// <param name="model">The model to map</param>
        /// <returns>A GlobalSettingsDto object</returns>
        public static GlobalSettingsDto ToDto(IGlobalSettingsSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return new GlobalSettingsDto
            {
                ObjectId = model.ObjectId,
                SecurityLevel = model.SecurityLevel,
                UseGlobalPassword = model.UseGlobalPassword,
                GlobalSecurityPassword = model.GlobalSecurityPassword
            };
        }

        /// <summary>
        /// Maps data transfer object to a mutable model object
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>GlobalSettings object</returns>
        private static IGlobalSettings ToMutableModel(GlobalSettingsDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            var obj = SettingsFactory.GlobalSettings(dto.ObjectId);
            obj.SecurityLevel = dto.SecurityLevel;
            obj.UseGlobalPassword = dto.UseGlobalPassword;
            obj.GlobalSecurityPassword = dto.GlobalSecurityPassword;
            return obj;
        }
        #endregion

        #region mapping of model

        /// <summary>
        /// Maps data transfer object to a model objekt
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>GlobalSettings object</returns>
        /// <exception cref="ArgumentException"></exception>
        public static IGlobalSettingsSnapshot ToModel(GlobalSettingsDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            return ToMutableModel(dto).ToImmutable();
        }
        #endregion

    }
}
