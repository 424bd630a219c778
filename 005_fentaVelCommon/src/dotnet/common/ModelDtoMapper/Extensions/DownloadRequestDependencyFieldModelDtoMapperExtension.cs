/*
 * Extension wrappers for download-request dependency fields: snapshots convert to DTOs with
 * ToDto() and DTOs convert back to mutable models with ToMutableModel(), with one overload for a
 * single item and one for a sequence. Each method only forwards to
 * DownloadRequestDependencyFieldModelDtoMapper and returns its result.
 */
using System.Collections.Generic;

using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestDependencyFieldModelDtoMapperExtension
    {
        #region Model to Dto

        public static List<DownloadRequestDependencyFieldDto> ToDto(this IEnumerable<IDownloadRequestDependencyFieldSnapshot> model)
        {
            return DownloadRequestDependencyFieldModelDtoMapper.ToDto(model);
        }

        #region Single

        public static DownloadRequestDependencyFieldDto ToDto(this IDownloadRequestDependencyFieldSnapshot model)
        {
            return DownloadRequestDependencyFieldModelDtoMapper.ToDto(model);
        }

        #endregion

        #endregion

        #region Dto to Model

        public static List<IDownloadRequestDependencyField> ToMutableModel(this IEnumerable<DownloadRequestDependencyFieldDto> dto)
        {
            return DownloadRequestDependencyFieldModelDtoMapper.ToMutableModel(dto);
        }

        #region Single

        /// <summary>
        /// Converting back yields IDownloadRequestDependencyField, the mutable interface, not the
        /// snapshot interface that ToDto accepts, so the result can be passed where a mutable field
        /// is expected.
        /// </summary>
        public static IDownloadRequestDependencyField ToMutableModel(this DownloadRequestDependencyFieldDto dto)
        {
            return DownloadRequestDependencyFieldModelDtoMapper.ToMutableModel(dto);
        }

        #endregion

        #endregion
    }
}
