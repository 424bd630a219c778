/*
 * Converts lists of download request fields, each holding only an ObjectId and a FieldName,
 * between snapshots and DTOs and from DTOs into mutable models. Only the list overloads are
 * public.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
  public static class DownloadRequestFieldModelDtoMapper
  {
    #region ToDto

    public static List<DownloadRequestFieldDto> ToDto(IEnumerable<IDownloadRequestFieldSnapshot> model)
    {
      return model.Select(ToDto).ToList();
    }

    private static DownloadRequestFieldDto ToDto(IDownloadRequestFieldSnapshot model)
    {
      return new DownloadRequestFieldDto
      {
        ObjectId = model.ObjectId,
        FieldName = model.FieldName
      };
    }

    #endregion

    #region ToMutableModel

    public static List<IDownloadRequestField> ToMutableModel(IEnumerable<DownloadRequestFieldDto> dto)
    {
      return dto.Select(ToMutableModel).ToList();
    }

    /// <summary>
    /// The factory builds the field with the DTO's ObjectId, and then FieldName is set on it.
    /// </summary>
    private static IDownloadRequestField ToMutableModel(DownloadRequestFieldDto dto)
    {
      var model = DownloadRequestFactory.Field(dto.ObjectId);
      model.FieldName = dto.FieldName;
      return model;
    }

    #endregion
  }
}
