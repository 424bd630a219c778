/*
 * Converts a substring dependency transformation in both directions. It carries ObjectId, Start
 * and Length; the values are copied exactly as they are, with no range check in either direction.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
  public static class DownloadRequestDependencySubstringTransformationModelDtoMapper
  {
    #region ToDto

    public static DownloadRequestDependencySubstringTransformationDto ToDto(IDownloadRequestDependencySubstringTransformationSnapshot model)
    {
      return new DownloadRequestDependencySubstringTransformationDto
      {
        ObjectId = model.ObjectId,
        Start = model.Start,
        Length = model.Length
      };
    }

    #endregion

    #region ToMutableModel

    public static IDownloadRequestDependencySubstringTransformation ToMutableModel(DownloadRequestDependencySubstringTransformationDto dto)
    {
      var model = DownloadRequestFactory.DependencySubstringTransformation(dto.ObjectId);
      // Start and Length go onto the new model unchanged, so a DTO with Start 2 and Length 3 gives
      // a model with Start 2 and Length 3.
      model.Start = dto.Start;
      model.Length = dto.Length;
      return model;
    }

    #endregion
  }
}
