/*
 * Converts the records that link an MS SQL database name on a server to an SAP connection, using
 * the server id, the connection id and the database name. It handles single items and lists. The
 * list overloads reject a null sequence and map each element through the single-item methods.
 * ToModel builds an editable model through the factory and returns its ToImmutable snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.MsSqlManagement
{
	public static class MsSqlDatabaseToSapConnectionMappingModelDtoMapper
	{
		public static List<MsSqlDatabaseToSapConnectionMappingDto> ToDto(IEnumerable<IMsSqlDatabaseToSapConnectionMappingSnapshot> model)
		{
			// A null list is rejected with ArgumentException rather than being treated as empty.
			if (model == null) throw new ArgumentException(nameof(model));

			return model.Select(ToDto).ToList();
		}

		public static List<IMsSqlDatabaseToSapConnectionMappingSnapshot> ToModel(IEnumerable<MsSqlDatabaseToSapConnectionMappingDto> dto)
		{
			if (dto == null) throw new ArgumentException(nameof(dto));

			// Produces a plain List of snapshots, one per DTO, in input order.
			return dto.Select(ToModel).ToList();
		}

		public static MsSqlDatabaseToSapConnectionMappingDto ToDto(IMsSqlDatabaseToSapConnectionMappingSnapshot model)
		{
			return new MsSqlDatabaseToSapConnectionMappingDto
			{
				ObjectId = model.ObjectId,
				MsSqlServerId = model.MsSqlServerId,
				SapConnectionId = model.SapConnectionId,
				Database = model.Database
			};
		}

		public static IMsSqlDatabaseToSapConnectionMappingSnapshot ToModel(MsSqlDatabaseToSapConnectionMappingDto dto)
		{
			return ToMutableModel(dto).ToImmutable();
		}

		public static IMsSqlDatabaseToSapConnectionMapping ToMutableModel(MsSqlDatabaseToSapConnectionMappingDto dto)
		{
			// The factory takes the object id, and the two ids and the database name are then
			// copied unchanged.
			var result = MsSqlManagementFactory.DatabaseToSapConnectionMapping(dto.ObjectId);
			result.MsSqlServerId = dto.MsSqlServerId;
			result.SapConnectionId = dto.SapConnectionId;
			result.Database = dto.Database;

			return result;
		}
	}
}
