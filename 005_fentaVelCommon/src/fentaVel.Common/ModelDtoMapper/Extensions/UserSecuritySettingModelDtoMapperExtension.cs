/*
 * Extension wrappers for user security settings that forward to UserSecuritySettingModelDtoMapper
 * in the PrivacyProtection namespace, with single-item and sequence overloads in both directions.
 * The model side is always a snapshot interface, and sequences come back as a List.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.PrivacyProtection;
using fentaVel.Common.Models.Settings.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class UserSecuritySettingModelDtoMapperExtension
	{
		public static UserSecuritySettingDto ToDto(this IUserSecuritySettingsSnapshot model)
		{
			return PrivacyProtection.UserSecuritySettingModelDtoMapper.ToDto(model);
		}

		public static List<UserSecuritySettingDto> ToDto(this IEnumerable<IUserSecuritySettingsSnapshot> model)
		{
			return PrivacyProtection.UserSecuritySettingModelDtoMapper.ToDto(model);
		}

		public static IUserSecuritySettingsSnapshot ToModel(this UserSecuritySettingDto dto)
		{
			return PrivacyProtection.UserSecuritySettingModelDtoMapper.ToModel(dto);
		}

		public static List<IUserSecuritySettingsSnapshot> ToModel(this IEnumerable<UserSecuritySettingDto> dto)
		{
			return PrivacyProtection.UserSecuritySettingModelDtoMapper.ToModel(dto);
		}
	}
}
