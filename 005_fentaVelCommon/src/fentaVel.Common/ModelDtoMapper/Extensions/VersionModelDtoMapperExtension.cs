/*
 * Extension wrappers that forward version information to VersionModelDtoMapper, converting a
 * snapshot to a transfer object and back to a snapshot.
 */
using fentaVel.Common.Dtos.Version;
using fentaVel.Common.Models.Version.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class VersionModelDtoMapperExtension
	{
		public static VersionDto ToDto(this IVersionSnapshot model)
		{
			return Version.VersionModelDtoMapper.ToDto(model);
		}

		public static IVersionSnapshot ToModel(this VersionDto dto)
		{
			return Version.VersionModelDtoMapper.ToModel(dto);
		}
	}
}
