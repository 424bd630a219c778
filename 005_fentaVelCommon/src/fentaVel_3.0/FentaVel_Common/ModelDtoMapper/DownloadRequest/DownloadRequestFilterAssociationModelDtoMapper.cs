/*
 * Converts filter associations, each holding an ObjectId, a FilterReference and a FieldMapping,
 * between snapshots and DTOs and from DTOs into mutable models. Both single-item and list
 * overloads are public.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
  public static class DownloadRequestFilterAssociationModelDtoMapper
  {
    #region ToDto

    public static List<DownloadRequestFilterAssociationDto> ToDto(IEnumerable<IDownloadRequestFilterAssociationSnapshot> model)
    {
      return model.Select(ToDto).ToList();
    }

    public static DownloadRequestFilterAssociationDto ToDto(IDownloadRequestFilterAssociationSnapshot model)
    {
      return new DownloadRequestFilterAssociationDto
      {
        ObjectId = model.ObjectId,
        FilterReference = model.FilterReference,
        FieldMapping = model.FieldMapping
      };
    }

    #endregion

    #region ToMutableModel

    public static List<IDownloadRequestFilterAssociation> ToMutableModel(IEnumerable<DownloadRequestFilterAssociationDto> dto)
    {
      return dto.Select(ToMutableModel).ToList();
    }

    public static IDownloadRequestFilterAssociation ToMutableModel(DownloadRequestFilterAssociationDto dto)
    {
      var model = DownloadRequestFactory.FilterAssociation(dto.ObjectId);
      model.FilterReference = dto.FilterReference;
      // FieldMapping is assigned directly and is not converted, so the model and the DTO refer to
      // the same value if it is a reference type.
      model.FieldMapping = dto.FieldMapping;
      return model;
    }

    #endregion
  }
}
