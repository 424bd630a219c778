/*
 * Extension wrappers for sequences of SAP Audit Exchange mappings that forward to
 * SapAuditExchangeMappingModelDtoMapper. Both directions accept any IEnumerable and return a List,
 * and the Audit Exchange settings mapper relies on both.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using fentaVel.Common.Dtos.ExportSettings.VariableData;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class SapAuditExchangeMappingModelDtoMapperExtension
	{
		public static List<SapAuditExchangeMappingDto> ToDto(this IEnumerable<ISapAuditExchangeMappingSnapshot> model)
		{
			return Datasinks.Ax.SapAuditExchangeMappingModelDtoMapper.ToDto(model);
		}

		public static List<ISapAuditExchangeMapping> ToMutableModel(this IEnumerable<SapAuditExchangeMappingDto> dto)
		{
			return Datasinks.Ax.SapAuditExchangeMappingModelDtoMapper.ToMutableModel(dto);
		}
	}
}
