using fentaVel.Common.Dtos.PrivacyProtection;
using fentaVel.Common.Models.PrivacyProtection;
using fentaVel.Common.Models.PrivacyProtection.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.PrivacyProtection
{
    public static class PrivacyProtectionResultingSettingsModelDtoMapper
    {
        #region DTO mapping

        /// <summary>
        /// Maps model obejct to a data transfer object
        /// </summary>
        /// <param name="model">The model to map</param>
        /// <returns>A PrivacyProtectionResultingSettingsDto object</returns>
        public static PrivacyProtectionResultingSettingsDto ToDto(IPrivacyProtectionResultingSettingsSnapshot model)
        {
            return new PrivacyProtectionResultingSettingsDto
            {
                PrivacyProtectionLevel = model.PrivacyProtectionLevel.ToDto(),
                PrivacyProtectionTier = model.PrivacyProtectionTier.ToDto(),
                NeedPassword = model.NeedPassword
            };
        }

        /// <summary>
        /// Maps data transfer object to a mutable model object
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>PrivacyProtectionResultingSettings object</returns>
        private static IPrivacyProtectionResultingSettings ToMutableModel(PrivacyProtectionResultingSettingsDto dto)
        {
            var obj = PrivacyProtectionFactory.PrivacyProtectionResultingSettings(dto.ObjectId);
            obj.PrivacyProtectionLevel = dto.PrivacyProtectionLevel.ToModel();
            obj.PrivacyProtectionTier = dto.PrivacyProtectionTier.ToModel();
            obj.NeedPassword = dto.NeedPassword;
            return obj;
        }
        #endregion

        #region mapping of model

        /// <summary>
        /// Maps data transfer object to a model objekt
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>PrivacyProtectionResultingSettings object</returns>
        public static IPrivacyProtectionResultingSettingsSnapshot ToModel(PrivacyProtectionResultingSettingsDto dto)
        {
            return ToMutableModel(dto).ToImmutable();
        }
        #endregion
    }
}
