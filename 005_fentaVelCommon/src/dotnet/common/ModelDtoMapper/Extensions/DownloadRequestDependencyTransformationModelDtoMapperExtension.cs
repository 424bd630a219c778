/*
 * Extension wrappers that map a single dependency transformation in both directions between its
 * snapshot interface and BaseDownloadRequestDependencyTransformationDto, the base DTO type from
 * the Base namespace. Both methods pass their argument to
 * DownloadRequestDependencyTransformationModelDtoMapper and return what it produces, and no
 * collection overloads are offered.
 */
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class DownloadRequestDependencyTransformationModelDtoMapperExtension
    {
        #region Model to Dto

        public static BaseDownloadRequestDependencyTransformationDto ToDto(this IDownloadRequestDependencyTransformationSnapshot model)
        {
            return DownloadRequestDependencyTransformationModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static IDownloadRequestDependencyTransformation ToMutableModel(this BaseDownloadRequestDependencyTransformationDto dto)
        {
            return DownloadRequestDependencyTransformationModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
