/*
 * Turns the SapData table-download test failure reason into its DTO enum and back with .ToDto()
 * and .ToModel(). Both calls delegate to ESapTableDownloadTestFailureReasonModelDtoMapper and add
 * no logic of their own.
 */
using fentaVel.Common.ModelDtoMapper.SapData;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ESapTableDownloadTestFailureReasonModelDtoMapperExtension
  {
    public static Dtos.SapData.ESapTableDownloadTestFailureReasonDto ToDto(this Models.SapData.ESapTableDownloadTestFailureReason model) => ESapTableDownloadTestFailureReasonModelDtoMapper.ToDto(model);
    public static Models.SapData.ESapTableDownloadTestFailureReason ToModel(this Dtos.SapData.ESapTableDownloadTestFailureReasonDto dto) => ESapTableDownloadTestFailureReasonModelDtoMapper.ToModel(dto);
  }
}
