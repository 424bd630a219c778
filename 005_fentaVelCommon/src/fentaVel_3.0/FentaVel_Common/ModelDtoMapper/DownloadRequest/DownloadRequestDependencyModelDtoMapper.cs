/*
 * Converts whole dependencies, each with its flags, name, dependency fields and dependency
 * associations, between snapshots and DTOs and from DTOs into mutable models. Only the list
 * overloads are public. The nested collections are converted by extension methods from the
 * Extensions namespace, so one call converts the whole tree beneath each dependency.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
  public static class DownloadRequestDependencyModelDtoMapper
  {
    #region ToDto

    public static List<DownloadRequestDependencyDto> ToDto(IEnumerable<IDownloadRequestDependencySnapshot> model)
    {
      return model.Select(ToDto).ToList();
    }

    /// <summary>
    /// Private, so outside callers map dependencies only as lists.
    /// </summary>
    private static DownloadRequestDependencyDto ToDto(IDownloadRequestDependencySnapshot model)
    {
      return new DownloadRequestDependencyDto
      {
        ObjectId = model.ObjectId,
        IsActive = model.IsActive,
        Name = model.Name,
        UseBetween = model.UseBetween,
        AutoDetectVariableField = model.AutoDetectVariableField,
        DependencyFields = model.DependencyFields.ToDto(),
        DependencyAssociations = model.DependencyAssociations.ToDto()
      };
    }

    #endregion

    #region ToMutableModel

    public static List<IDownloadRequestDependency> ToMutableModel(IEnumerable<DownloadRequestDependencyDto> dto)
    {
      return dto.Select(ToMutableModel).ToList();
    }

    private static IDownloadRequestDependency ToMutableModel(DownloadRequestDependencyDto dto)
    {
      var model = DownloadRequestFactory.Dependency(dto.ObjectId);
      model.IsActive = dto.IsActive;
      model.Name = dto.Name;
      model.UseBetween = dto.UseBetween;
      model.AutoDetectVariableField = dto.AutoDetectVariableField;
      // The model gets its child collections through Add overloads that take whole lists; fields
      // are added first, then associations.
      model.Add(dto.DependencyFields.ToMutableModel());
      model.Add(dto.DependencyAssociations.ToMutableModel());
      return model;
    }

    #endregion
  }
}
