/*
 * Extension wrappers for download-request filter associations, offering ToDto() on snapshots and
 * ToMutableModel() on DTOs, each in a single-item form and a sequence form. Every method is a
 * one-line hand-off to DownloadRequestFilterAssociationModelDtoMapper, which does the actual
 * conversion.
 */
using System.Collections.Generic;

using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestFilterAssociationModelDtoMapperExtension
    {
        #region Model to Dto

        public static List<DownloadRequestFilterAssociationDto> ToDto(this IEnumerable<IDownloadRequestFilterAssociationSnapshot> model)
        {
            return DownloadRequestFilterAssociationModelDtoMapper.ToDto(model);
        }

        #region Single

        public static DownloadRequestFilterAssociationDto ToDto(this IDownloadRequestFilterAssociationSnapshot model)
        {
            return DownloadRequestFilterAssociationModelDtoMapper.ToDto(model);
        }

        #endregion

        #endregion

        #region Dto to Model

        /// <summary>
        /// Accepts any IEnumerable of DTOs, so arrays, lists and LINQ queries all bind here, and
        /// the result is a concrete List of mutable associations.
        /// </summary>
        public static List<IDownloadRequestFilterAssociation> ToMutableModel(this IEnumerable<DownloadRequestFilterAssociationDto> dto)
        {
            return DownloadRequestFilterAssociationModelDtoMapper.ToMutableModel(dto);
        }

        #region Single

        public static IDownloadRequestFilterAssociation ToMutableModel(this DownloadRequestFilterAssociationDto dto)
        {
            return DownloadRequestFilterAssociationModelDtoMapper.ToMutableModel(dto);
        }

        #endregion

        #endregion
    }
}
