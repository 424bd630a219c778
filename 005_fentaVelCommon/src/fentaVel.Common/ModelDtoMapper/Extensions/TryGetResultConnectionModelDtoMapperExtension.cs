/*
 * Extension wrappers that forward a TryGetResult holding a connection snapshot to
 * TryGetResultConnectionModelDtoMapper. The whole result object becomes one transfer object and
 * converts back the same way.
 */
using fentaVel.Common.Models.SapConnection.Interfaces;
using fentaVel.Common.Models;
using fentaVel.Common.Dtos.SapConnection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class TryGetResultConnectionModelDtoMapperExtension
	{
		public static TryGetResultConnectionDto ToDto(this TryGetResult<IConnectionSnapshot> model)
		{
			return SapConnection.TryGetResultConnectionModelDtoMapper.ToDto(model);
		}

		public static TryGetResult<IConnectionSnapshot> ToModel(this TryGetResultConnectionDto dto)
		{
			return SapConnection.TryGetResultConnectionModelDtoMapper.ToModel(dto);
		}
	}
}
