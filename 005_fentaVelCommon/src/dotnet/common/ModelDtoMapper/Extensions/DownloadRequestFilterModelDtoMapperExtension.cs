/*
 * Maps sequences of download-request filters through extension syntax: snapshots become a List of
 * BaseDownloadRequestFilterDto, and base DTOs become a List of mutable filters. Because the
 * element type is the base DTO, one list can hold instances of any derived filter DTO. Both
 * methods delegate to DownloadRequestFilterModelDtoMapper.
 */
using System.Collections.Generic;

using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestFilterModelDtoMapperExtension
    {
        #region Model to Dto

        public static List<BaseDownloadRequestFilterDto> ToDto(this IEnumerable<IDownloadRequestFilterSnapshot> model)
        {
            return DownloadRequestFilterModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static List<IDownloadRequestFilter> ToMutableModel(this IEnumerable<BaseDownloadRequestFilterDto> dto)
        {
            return DownloadRequestFilterModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
