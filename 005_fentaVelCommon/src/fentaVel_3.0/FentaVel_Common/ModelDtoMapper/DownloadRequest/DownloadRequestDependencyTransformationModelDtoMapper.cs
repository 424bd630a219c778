/*
 * Picks the right concrete mapper for a dependency transformation, in both directions. Each
 * direction switches on its own type enum, EDependencyTransformationType for snapshots and
 * EDependencyTransformationTypeDto for DTOs, and casts the value to the matching subtype. A new
 * kind of transformation needs a case in both switches and a mapper of its own.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation;
using System;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
  public static class DownloadRequestDependencyTransformationModelDtoMapper
  {
    #region ToDto

    public static BaseDownloadRequestDependencyTransformationDto ToDto(IDownloadRequestDependencyTransformationSnapshot model)
    {
      switch (model.TransformationType)
      {
        case EDependencyTransformationType.Identity:
          // The cast depends on TransformationType matching the real type: a value that reports
          // Identity but does not implement the identity snapshot interface throws
          // InvalidCastException.
          return DownloadRequestDependencyIdentityTransformationModelDtoMapper.ToDto((IDownloadRequestDependencyIdentityTransformationSnapshot) model);
        case EDependencyTransformationType.Substring:
          return DownloadRequestDependencySubstringTransformationModelDtoMapper.ToDto((IDownloadRequestDependencySubstringTransformationSnapshot) model);
      }
      // Any enum value that is not handled, including a value added later with no case, throws
      // ArgumentOutOfRangeException. No parameter name is given.
      throw new ArgumentOutOfRangeException();
    }

    #endregion

    #region ToMutableModel

    public static IDownloadRequestDependencyTransformation ToMutableModel(BaseDownloadRequestDependencyTransformationDto dto)
    {
      switch (dto.TransformationType)
      {
        case EDependencyTransformationTypeDto.Identity:
          return DownloadRequestDependencyIdentityTransformationModelDtoMapper.ToMutableModel((DownloadRequestDependencyIdentityTransformationDto) dto);
        case EDependencyTransformationTypeDto.Substring:
          return DownloadRequestDependencySubstringTransformationModelDtoMapper.ToMutableModel((DownloadRequestDependencySubstringTransformationDto) dto);
      }
      throw new ArgumentOutOfRangeException();
    }

    #endregion
  }
}
