/*
 * Provides collection-only extension methods for download-request fields: a sequence of field
 * snapshots becomes a List of DTOs, and a sequence of DTOs becomes a List of mutable field models.
 * Both calls delegate to DownloadRequestFieldModelDtoMapper without adding logic.
 */
using System.Collections.Generic;

using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestFieldModelDtoMapperExtension
    {
        #region Model to Dto

        public static List<DownloadRequestFieldDto> ToDto(this IEnumerable<IDownloadRequestFieldSnapshot> model)
        {
            return DownloadRequestFieldModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static List<IDownloadRequestField> ToMutableModel(this IEnumerable<DownloadRequestFieldDto> dto)
        {
            return DownloadRequestFieldModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
