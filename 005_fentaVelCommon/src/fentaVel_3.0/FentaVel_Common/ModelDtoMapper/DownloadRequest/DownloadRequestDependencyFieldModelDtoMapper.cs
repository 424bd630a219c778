/*
 * Converts dependency fields between read-only snapshots and DTOs, and from DTOs into mutable
 * models created by DownloadRequestFactory. Each field carries its ObjectId, two field names and a
 * transformation, and the transformation is converted by an extension method from the Extensions
 * namespace.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
  public static class DownloadRequestDependencyFieldModelDtoMapper
  {
    #region ToDto

    public static List<DownloadRequestDependencyFieldDto> ToDto(IEnumerable<IDownloadRequestDependencyFieldSnapshot> model)
    {
      // ToList runs the mapping at once, so the list does not change if the source changes later;
      // an empty sequence gives an empty list and a null one makes LINQ throw
      // ArgumentNullException.
      return model.Select(ToDto).ToList();
    }

    public static DownloadRequestDependencyFieldDto ToDto(IDownloadRequestDependencyFieldSnapshot model)
    {
      return new DownloadRequestDependencyFieldDto
      {
        ObjectId = model.ObjectId,
        DependencyFieldName = model.DependencyFieldName,
        ResultingFieldName = model.ResultingFieldName,
        Transformation = model.Transformation.ToDto()
      };
    }

    #endregion

    #region ToMutableModel

    public static List<IDownloadRequestDependencyField> ToMutableModel(IEnumerable<DownloadRequestDependencyFieldDto> dto)
    {
      return dto.Select(ToMutableModel).ToList();
    }

    public static IDownloadRequestDependencyField ToMutableModel(DownloadRequestDependencyFieldDto dto)
    {
      // The factory builds the model with the DTO's ObjectId, so the model keeps the same identity
      // across the round trip; the other values are set on it afterwards.
      var model = DownloadRequestFactory.DependencyField(dto.ObjectId);
      model.DependencyFieldName = dto.DependencyFieldName;
      model.ResultingFieldName = dto.ResultingFieldName;
      model.Transformation = dto.Transformation.ToMutableModel();
      return model;
    }

    #endregion
  }
}
