/*
 * Extension wrappers that forward single SAP tables to SapTableModelDtoMapper, converting a
 * snapshot to a transfer object and back to a snapshot.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class SapTableModelDtoMapperExtension
	{
		public static SapTableDto ToDto(this ISapTableSnapshot model)
		{
			return SapData.SapTableModelDtoMapper.ToDto(model);
		}

		public static ISapTableSnapshot ToModel(this SapTableDto dto)
		{
			return SapData.SapTableModelDtoMapper.ToModel(dto);
		}
	}
}
