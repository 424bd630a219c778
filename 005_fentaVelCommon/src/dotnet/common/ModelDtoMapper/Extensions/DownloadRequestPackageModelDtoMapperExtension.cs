/*
 * Collection-only extension methods for download-request packages: snapshots convert to a List of
 * DownloadRequestPackageDto and DTOs convert to a List of mutable package models. Each method
 * forwards its sequence to DownloadRequestPackageModelDtoMapper and returns the result unchanged.
 */
using System.Collections.Generic;

using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestPackageModelDtoMapperExtension
    {
        #region Model to Dto

        public static List<DownloadRequestPackageDto> ToDto(this IEnumerable<IDownloadRequestPackageSnapshot> model)
        {
            return DownloadRequestPackageModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static List<IDownloadRequestPackage> ToMutableModel(this IEnumerable<DownloadRequestPackageDto> dto)
        {
            return DownloadRequestPackageModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
