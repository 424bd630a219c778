/*
 * Extension wrappers for users that forward to UserModelDtoMapper, with sequence and single-item
 * overloads in both directions. Transfer objects are typed as BaseUserDto, so the derived type
 * that comes back is decided by that mapper, and the reverse direction returns snapshots.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.Usermanagement.Base;
using fentaVel.Common.Models.Usermanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class UserModelDtoMapperExtension
	{
		public static List<BaseUserDto> ToDto(this IEnumerable<IUserSnapshot> model)
		{
			return Usermanagement.UserModelDtoMapper.ToDto(model);
		}

		public static BaseUserDto ToDto(this IUserSnapshot model)
		{
			return Usermanagement.UserModelDtoMapper.ToDto(model);
		}

		public static List<IUserSnapshot> ToModel(this IEnumerable<BaseUserDto> dto)
		{
			return Usermanagement.UserModelDtoMapper.ToModel(dto);
		}

		public static IUserSnapshot ToModel(this BaseUserDto dto)
		{
			return Usermanagement.UserModelDtoMapper.ToModel(dto);
		}
	}
}
