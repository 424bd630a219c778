/*
 * Lets sequences of download-request dependencies be mapped in either direction through extension
 * syntax: snapshots become a List of DTOs and DTOs become a List of mutable models. Only
 * collection overloads exist here, and both delegate straight to
 * DownloadRequestDependencyModelDtoMapper.
 */
using System.Collections.Generic;

using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestDependencyModelDtoMapperExtension
    {
        #region Model to Dto

        public static List<DownloadRequestDependencyDto> ToDto(this IEnumerable<IDownloadRequestDependencySnapshot> model)
        {
            return DownloadRequestDependencyModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static List<IDownloadRequestDependency> ToMutableModel(this IEnumerable<DownloadRequestDependencyDto> dto)
        {
            return DownloadRequestDependencyModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
