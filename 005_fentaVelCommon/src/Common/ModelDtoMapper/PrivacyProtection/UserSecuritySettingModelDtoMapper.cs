using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.PrivacyProtection;
using fentaVel.Common.Models.Settings;
using fentaVel.Common.Models.Settings.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.PrivacyProtection
{
    public static class UserSecuritySettingModelDtoMapper
    {
        #region DTO mapping

        /// <summary>
        /// Maps model objec to a data transfer object (DTO), used for responses
        /// </summary>
        /// <param name="model">The model to map</param>
        /// <returns>A UserSecuritySettingDto object</returns>
        public static UserSecuritySettingDto ToDto(IUserSecuritySettingsSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return new UserSecuritySettingDto
            {
                ObjectId = model.ObjectId,
                Username = model.Username,
                SecurityLevel = model.SecurityLevel,
                UseStandardSecurityPassword = model.UseStandardSecurityPassword,
                StandardSecurityPassword = model.StandardSecurityPassword
            };
        }

        /// <summary>
        /// Maps model object collection to data transfer objects (DTO) list, used for responses
        /// </summary>
        /// <param name="model">The model to map</param>
        /// <returns>A UserSecuritySettingDto list object</returns>
        public static List<UserSecuritySettingDto> ToDto(IEnumerable<IUserSecuritySettingsSnapshot> model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return model.Select(ToDto).ToList();
        }

        /// <summary>
        /// Maps data transfer object to a mutable model object
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>UserSecuritySetting object</returns>
        private static IUserSecuritySettings ToMutableModel(UserSecuritySettingDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            var obj = SettingsFactory.UserSecuritySettings(dto.ObjectId);
            obj.Username = dto.Username;
            obj.SecurityLevel = dto.SecurityLevel;
            obj.UseStandardSecurityPassword = dto.UseStandardSecurityPassword;
            obj.StandardSecurityPassword = dto.StandardSecurityPassword;
            return obj;
        }
        #endregion

        #region mapping of model

        /// <summary>
        /// Maps data transfer object to a immutable model objekt
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>UserSecuritySetting object</returns>
        /// <exception cref="ArgumentException"></exception>
        public static IUserSecuritySettingsSnapshot ToModel(UserSecuritySettingDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }
            return ToMutableModel(dto).ToImmutable();
        }

        /// <summary>
        /// Maps data transfer objects to immutable model object collection
        /// </summary>
        /// <param name="dto">The data transfer objects to map</param>
        /// <returns>UserSecuritySetting collection</returns>
        public static List<IUserSecuritySettingsSnapshot> ToModel(IEnumerable<UserSecuritySettingDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            return dto.Select(ToModel).ToList();
        }
        #endregion

    }
}
