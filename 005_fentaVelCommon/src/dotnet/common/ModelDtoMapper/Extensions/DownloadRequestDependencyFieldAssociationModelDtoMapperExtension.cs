/*
 * Gives the download-request dependency field association mapper an extension-method form, so
 * snapshots, single or in a sequence, can call ToDto(), and DTOs, single or in a sequence, can
 * call ToMutableModel(). Every method hands its argument unchanged to the same-named static method
 * on DownloadRequestDependencyFieldAssociationModelDtoMapper and returns that result, so all
 * conversion rules live there.
 */
using System.Collections.Generic;

using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestDependencyFieldAssociationModelDtoMapperExtension
    {
        #region Model to Dto

        /// <summary>
        /// The compiler picks this overload over the single-item one when the receiver's static
        /// type is an IEnumerable of snapshots, and the result is a List.
        /// </summary>
        public static List<DownloadRequestDependencyFieldAssociationDto> ToDto(this IEnumerable<IDownloadRequestDependencyFieldAssociationSnapshot> model)
        {
            return DownloadRequestDependencyFieldAssociationModelDtoMapper.ToDto(model);
        }

        #region Single

        public static DownloadRequestDependencyFieldAssociationDto ToDto(this IDownloadRequestDependencyFieldAssociationSnapshot model)
        {
            return DownloadRequestDependencyFieldAssociationModelDtoMapper.ToDto(model);
        }

        #endregion

        #endregion

        #region Dto to Model

        public static List<IDownloadRequestDependencyFieldAssociation> ToMutableModel(this IEnumerable<DownloadRequestDependencyFieldAssociationDto> dto)
        {
            return DownloadRequestDependencyFieldAssociationModelDtoMapper.ToMutableModel(dto);
        }

        #region Single

        public static IDownloadRequestDependencyFieldAssociation ToMutableModel(this DownloadRequestDependencyFieldAssociationDto dto)
        {
            return DownloadRequestDependencyFieldAssociationModelDtoMapper.ToMutableModel(dto);
        }

        #endregion

        #endregion
    }
}
