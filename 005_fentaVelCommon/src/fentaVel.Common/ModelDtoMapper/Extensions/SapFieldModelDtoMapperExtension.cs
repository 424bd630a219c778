/*
 * Extension wrappers that forward SAP fields to SapFieldModelDtoMapper, with ToDto overloads for a
 * sequence and a single field. The reverse direction has two forms: a public ToModel for one field
 * that returns a snapshot, and an internal ToMutableModel for sequences that returns mutable
 * fields.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class SapFieldModelDtoMapperExtension
	{
		public static List<SapFieldDto> ToDto(this IEnumerable<ISapFieldSnapshot> model)
		{
			return SapData.SapFieldModelDtoMapper.ToDto(model);
		}

		public static SapFieldDto ToDto(this ISapFieldSnapshot model)
		{
			return SapData.SapFieldModelDtoMapper.ToDto(model);
		}

		public static ISapFieldSnapshot ToModel(this SapFieldDto dto)
		{
			return SapData.SapFieldModelDtoMapper.ToModel(dto);
		}

		internal static List<ISapField> ToMutableModel(this IEnumerable<SapFieldDto> dto)
		{
			return SapData.SapFieldModelDtoMapper.ToMutableModel(dto);
		}
	}
}
