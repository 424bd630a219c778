/*
 * Gives download directories of the file-system data sink extension methods for ToDto and ToModel,
 * each in a single and a sequence form, plus a single-item ToMutableModel. All of them delegate to
 * DownloadDirectoryModelDtoMapper.
 */
using fentaVel.Common.Dtos.Datasinks.FileSystem;
using System.Collections.Generic;
using fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadDirectoryModelDtoMapperExtension
    {
        #region public 

        public static List<DownloadDirectoryDto> ToDto(this IEnumerable<IDownloadDirectorySnapshot> model)
        {
            return DownloadDirectoryModelDtoMapper.ToDto(model);
        }

        public static DownloadDirectoryDto ToDto(this IDownloadDirectorySnapshot model)
        {
            return DownloadDirectoryModelDtoMapper.ToDto(model);
        }

        /// <summary>
        /// This returns read-only snapshots; for editable entries, each DTO has to go through
        /// ToMutableModel one at a time.
        /// </summary>
        public static List<IDownloadDirectorySnapshot> ToModel(this IEnumerable<DownloadDirectoryDto> dto)
        {
            return DownloadDirectoryModelDtoMapper.ToModel(dto);
        }

        public static IDownloadDirectorySnapshot ToModel(this DownloadDirectoryDto dto)
        {
            return DownloadDirectoryModelDtoMapper.ToModel(dto);
        }

        /// <summary>
        /// The return type is IDownloadDirectory, so the caller can still change the model after
        /// mapping.
        /// </summary>
        public static IDownloadDirectory ToMutableModel(this DownloadDirectoryDto dto)
        {
            return DownloadDirectoryModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
