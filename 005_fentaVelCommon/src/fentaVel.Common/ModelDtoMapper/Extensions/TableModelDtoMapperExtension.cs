/*
 * Extension wrappers for package-management tables that forward to TableModelDtoMapper, each
 * direction with a sequence overload that returns a List and a single-item overload. The reverse
 * direction produces mutable ITable objects and is public.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Dtos.Packagemanagement;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class TableModelDtoMapperExtension
	{
		public static List<TableDto> ToDto(this IEnumerable<ITableSnapshot> model)
		{
			return Packagemanagement.TableModelDtoMapper.ToDto(model);
		}

		public static TableDto ToDto(this ITableSnapshot model)
		{
			return Packagemanagement.TableModelDtoMapper.ToDto(model);
		}

		public static List<ITable> ToMutableModel(this IEnumerable<TableDto> dto)
		{
			return Packagemanagement.TableModelDtoMapper.ToMutableModel(dto);
		}

		public static ITable ToMutableModel(this TableDto dto)
		{
			return Packagemanagement.TableModelDtoMapper.ToMutableModel(dto);
		}
	}
}
