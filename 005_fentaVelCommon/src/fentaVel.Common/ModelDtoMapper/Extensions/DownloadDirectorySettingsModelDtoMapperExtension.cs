/*
 * Forwards download directory settings between IDownloadDirectorySettingsSnapshot,
 * DownloadDirectorySettingsDto and mutable IDownloadDirectorySettings through
 * DownloadDirectorySettingsModelDtoMapper. ToModel gives the read-only form and ToMutableModel the
 * editable one.
 */
using fentaVel.Common.Dtos.Datasinks.FileSystem;
using fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadDirectorySettingsModelDtoMapperExtension
    {
        #region public 

        public static DownloadDirectorySettingsDto ToDto(this IDownloadDirectorySettingsSnapshot model)
        {
            return DownloadDirectorySettingsModelDtoMapper.ToDto(model);
        }

        public static IDownloadDirectorySettingsSnapshot ToModel(this DownloadDirectorySettingsDto dto)
        {
            return DownloadDirectorySettingsModelDtoMapper.ToModel(dto); 
        }

        /// <summary>
        /// Both DTO-side methods take the same receiver type, so the method name alone decides
        /// whether the result can be changed.
        /// </summary>
        public static IDownloadDirectorySettings ToMutableModel(this DownloadDirectorySettingsDto dto)
        {
            return DownloadDirectorySettingsModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
