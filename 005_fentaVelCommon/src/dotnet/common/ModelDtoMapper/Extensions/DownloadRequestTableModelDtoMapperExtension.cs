/*
 * Extension wrappers for download-request tables, with ToDto() on snapshots and ToMutableModel()
 * on DTOs, each available for one item or for a sequence. Each of the four methods forwards to
 * DownloadRequestTableModelDtoMapper and returns its result.
 */
using System.Collections.Generic;

using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestTableModelDtoMapperExtension
    {
        #region Model to Dto

        public static List<DownloadRequestTableDto> ToDto(this IEnumerable<IDownloadRequestTableSnapshot> model)
        {
            return DownloadRequestTableModelDtoMapper.ToDto(model);
        }

        #region Single

        /// <summary>
        /// A single snapshot binds to this overload rather than to the sequence overload, so it
        /// yields one DownloadRequestTableDto instead of a List.
        /// </summary>
        public static DownloadRequestTableDto ToDto(this IDownloadRequestTableSnapshot model)
        {
            return DownloadRequestTableModelDtoMapper.ToDto(model);
        }

        #endregion

        #endregion

        #region Dto to Model

        public static List<IDownloadRequestTable> ToMutableModel(this IEnumerable<DownloadRequestTableDto> dto)
        {
            return DownloadRequestTableModelDtoMapper.ToMutableModel(dto);
        }

        #region Single

        public static IDownloadRequestTable ToMutableModel(this DownloadRequestTableDto dto)
        {
            return DownloadRequestTableModelDtoMapper.ToMutableModel(dto);
        }

        #endregion

        #endregion
    }
}
