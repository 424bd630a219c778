/*
 * Converts a date-valued input filter in both directions. It copies ObjectId, Name and IsRequired
 * directly, converts Scope and FilterClause with extension methods, and transfers the list of
 * DateTime values.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
  public static class DownloadRequestInputFilterDateModelDtoMapper
  {
    #region ToDto

    public static DownloadRequestInputFilterDateDto ToDto(IDownloadRequestInputFilterDateSnapshot model)
    {
      return new DownloadRequestInputFilterDateDto
      {
        ObjectId = model.ObjectId,
        Name = model.Name,
        IsRequired = model.IsRequired,
        Scope = model.Scope.ToDto(),
        FilterClause = model.FilterClause.ToDto(),
        Values = new List<System.DateTime>(model.Values)
      };
    }

    #endregion

    #region ToMutableModel

    public static IDownloadRequestInputFilterDate ToMutableModel(DownloadRequestInputFilterDateDto dto)
    {
      var model = DownloadRequestFactory.InputFilterDate(dto.ObjectId);
      model.Name = dto.Name;
      model.IsRequired = dto.IsRequired;
      model.Scope = dto.Scope.ToModel();
      model.FilterClause = dto.FilterClause.ToModel();
      ((IValuesCollection<System.DateTime>) model).Add(dto.Values);
      return model;
    }

    #endregion
  }
}
