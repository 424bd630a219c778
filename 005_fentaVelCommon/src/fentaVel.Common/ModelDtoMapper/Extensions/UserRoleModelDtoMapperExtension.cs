/*
 * Extension wrappers that convert EUserRole values to and from EUserRoleDto through
 * EUserRoleModelDtoMapper. Each direction has three overloads: a sequence that returns a List, an
 * array that returns an array, and a single value. An array argument binds to the array overload
 * because it is the more specific type, so it yields an array rather than a List.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.Usermanagement;
using fentaVel.Common.Dtos.Usermanagement;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class UserRoleModelDtoMapperExtension
	{
		public static List<EUserRoleDto> ToDto(this IEnumerable<EUserRole> model)
		{
			return Usermanagement.EUserRoleModelDtoMapper.ToDto(model);
		}

		public static EUserRoleDto[] ToDto(this EUserRole[] model)
		{
			return Usermanagement.EUserRoleModelDtoMapper.ToDto(model);
		}

		public static EUserRoleDto ToDto(this EUserRole model)
		{
			return Usermanagement.EUserRoleModelDtoMapper.ToDto(model);
		}

		public static List<EUserRole> ToModel(this IEnumerable<EUserRoleDto> dto)
		{
			return Usermanagement.EUserRoleModelDtoMapper.ToModel(dto);
		}

		public static EUserRole[] ToModel(this EUserRoleDto[] dto)
		{
			return Usermanagement.EUserRoleModelDtoMapper.ToModel(dto);
		}

		public static EUserRole ToModel(this EUserRoleDto dto)
		{
			return Usermanagement.EUserRoleModelDtoMapper.ToModel(dto);
		}
	}
}
