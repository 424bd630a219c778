/*
 * Converts an identity dependency transformation in both directions. Only ObjectId is carried,
 * because neither the snapshot nor the DTO is given any other value here.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
  public static class DownloadRequestDependencyIdentityTransformationModelDtoMapper
  {
    #region ToDto

    public static DownloadRequestDependencyIdentityTransformationDto ToDto(IDownloadRequestDependencyIdentityTransformationSnapshot model)
    {
      return new DownloadRequestDependencyIdentityTransformationDto
      {
        ObjectId = model.ObjectId
      };
    }

    #endregion

    #region ToMutableModel

    public static IDownloadRequestDependencyIdentityTransformation ToMutableModel(DownloadRequestDependencyIdentityTransformationDto dto)
    {
      // No properties are set after creation, so the factory's result is returned as it is.
      return DownloadRequestFactory.DependencyIdentityTransformation(dto.ObjectId);
    }

    #endregion
  }
}
