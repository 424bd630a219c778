/*
 * Maps the download directory settings, which are an object id plus the flag for the
 * missing-download-directory warning, between snapshot and DTO. ToModel builds the editable model
 * and then calls ToImmutable.
 */
using fentaVel.Common.Dtos.Datasinks.FileSystem;
using fentaVel.Common.Models.Datasinks.FileSystem;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem
{
	public static class DownloadDirectorySettingsModelDtoMapper
	{
		public static DownloadDirectorySettingsDto ToDto(IDownloadDirectorySettingsSnapshot model)
		{
			return new DownloadDirectorySettingsDto
			{
				ObjectId = model.ObjectId,
				ShowNoDownloadDirectoryWarning = model.ShowNoDownloadDirectoryWarning
			};
		}

		public static IDownloadDirectorySettingsSnapshot ToModel(DownloadDirectorySettingsDto dto)
		{
			return ToMutableModel(dto).ToImmutable();
		}

		public static IDownloadDirectorySettings ToMutableModel(DownloadDirectorySettingsDto dto)
		{
			// The factory receives the object id, so only the warning flag is copied afterwards.
			var result = DownloadDirectoryFactory.DownloadDirectorySettings(dto.ObjectId);
			result.ShowNoDownloadDirectoryWarning = dto.ShowNoDownloadDirectoryWarning;
			return result;
		}
	}
}
