/*
 * Converts download directory entries, each holding an object id, a description and a directory,
 * between snapshots and DTOs. This works for single items and for sequences. The list overloads
 * send each element through the single-item methods. Every model conversion passes through
 * ToMutableModel, which rejects a null DTO and builds the model through the factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Datasinks.FileSystem;
using fentaVel.Common.Models.Datasinks.FileSystem;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;
using fentaVel.Common.Models.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem
{
	public static class DownloadDirectoryModelDtoMapper
	{
		public static List<DownloadDirectoryDto> ToDto(IEnumerable<IDownloadDirectorySnapshot> model)
		{
			// This overload does not check the sequence itself, so LINQ's Select throws
			// ArgumentNullException on a null sequence; a null element fails in the single-item
			// ToDto.
			return model.Select(ToDto).ToList();
		}

		public static DownloadDirectoryDto ToDto(IDownloadDirectorySnapshot model)
		{
			// A null snapshot is rejected with ArgumentException before any property is read.
			if (model == null) throw new ArgumentException(nameof(model));

			return new DownloadDirectoryDto
			{
				ObjectId = model.ObjectId,
				Description = model.Description,
				Directory = model.Directory
			};
		}

		public static List<IDownloadDirectorySnapshot> ToModel(IEnumerable<DownloadDirectoryDto> dto)
		{
			if (dto == null) throw new ArgumentException(nameof(dto));

			// Each DTO becomes a mutable model, and the AsImmutableList extension from
			// Models.Extensions produces the snapshot list that is returned.
			return dto.Select(ToMutableModel).AsImmutableList();
		}

		public static IDownloadDirectorySnapshot ToModel(DownloadDirectoryDto dto)
		{
			return ToMutableModel(dto).ToImmutable();
		}

		public static IDownloadDirectory ToMutableModel(DownloadDirectoryDto dto)
		{
			if (dto == null) throw new ArgumentException(nameof(dto));

			var result = DownloadDirectoryFactory.DownloadDirectory(dto.ObjectId);
			result.Description = dto.Description;
			result.Directory = dto.Directory;
			return result;
		}
	}
}
