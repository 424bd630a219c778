/*
 * Converts MS SQL Server connection data between snapshots and DTOs. This covers the object id,
 * name, server address and the nested authentication. The authentication converts through
 * extension methods from the ModelDtoMapper.Extensions namespace. The list overloads reject a null
 * sequence and map each element. ToModel fills a factory-made editable model and returns its
 * ToImmutable snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.MsSqlManagement
{
	public static class MsSqlServerConnectionDataModelDtoMapper
	{
		public static List<MsSqlServerConnectionDataDto> ToDto(IEnumerable<IMsSqlServerConnectionDataSnapshot> model)
		{
			// A null list throws ArgumentException instead of yielding an empty result.
			if (model == null) throw new ArgumentException(nameof(model));

			return model.Select(ToDto).ToList();
		}

		public static MsSqlServerConnectionDataDto ToDto(IMsSqlServerConnectionDataSnapshot model)
		{
			// A null Authentification would fail when its ToDto extension is called, unless that
			// extension itself accepts null.
			return new MsSqlServerConnectionDataDto
			{
				ObjectId = model.ObjectId,
				Name = model.Name,
				ServerAddress = model.ServerAddress,
				Authentification = model.Authentification.ToDto()
			};
		}

		public static List<IMsSqlServerConnectionDataSnapshot> ToModel(IEnumerable<MsSqlServerConnectionDataDto> dto)
		{
			if (dto == null) throw new ArgumentException(nameof(dto));

			return dto.Select(ToModel).ToList();
		}

		public static IMsSqlServerConnectionDataSnapshot ToModel(MsSqlServerConnectionDataDto dto)
		{
			return ToMutableModel(dto).ToImmutable();
		}

		/// <summary>
		/// Private, so only ToModel exposes the result, and only as a snapshot.
		/// </summary>
		private static IMsSqlServerConnectionData ToMutableModel(MsSqlServerConnectionDataDto dto)
		{
			var result = MsSqlManagementFactory.ServerConnectionData(dto.ObjectId);
			result.Name = dto.Name;
			result.ServerAddress = dto.ServerAddress;
			// The nested DTO becomes an editable authentication model, which is stored on the
			// connection before the whole object is turned into a snapshot.
			result.Authentification = dto.Authentification.ToMutableModel();

			return result;
		}
	}
}
