/*
 * Extension methods for download request dependency associations that forward to
 * DownloadRequestDependencyAssociationModelDtoMapper. Snapshots convert to DTOs and DTOs convert
 * to mutable models, each singly or as a sequence. The DTO side has no form that returns a
 * snapshot.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestDependencyAssociationModelDtoMapperExtension
    {
        #region public 

        /// <summary>
        /// When the receiver's static type is a collection, this overload wins, because the
        /// single-item overload's receiver type does not match.
        /// </summary>
        public static List<DownloadRequestDependencyAssociationDto> ToDto(this IEnumerable<IDownloadRequestDependencyAssociationSnapshot> model)
        {
           return DownloadRequestDependencyAssociationModelDtoMapper.ToDto(model); 
        }

        public static DownloadRequestDependencyAssociationDto ToDto(this IDownloadRequestDependencyAssociationSnapshot model)
        {
            return DownloadRequestDependencyAssociationModelDtoMapper.ToDto(model);
        }

        public static List<IDownloadRequestDependencyAssociation> ToMutableModel(this IEnumerable<DownloadRequestDependencyAssociationDto> dto)
        {
            return DownloadRequestDependencyAssociationModelDtoMapper.ToMutableModel(dto);
        }

        /// <summary>
        /// The result is an editable IDownloadRequestDependencyAssociation.
        /// </summary>
        public static IDownloadRequestDependencyAssociation ToMutableModel(this DownloadRequestDependencyAssociationDto dto)
        {
            return DownloadRequestDependencyAssociationModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
