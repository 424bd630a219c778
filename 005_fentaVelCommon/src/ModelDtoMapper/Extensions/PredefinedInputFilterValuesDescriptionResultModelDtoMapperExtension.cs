/*
 * Converts the predefined input filter values description result between its snapshot and DTO
 * forms. A DTO can become either a read-only snapshot or an editable
 * IPredefinedInputFilterValuesDescriptionResult, each call forwarding to
 * PredefinedInputFilterValuesDescriptionResultModelDtoMapper.
 */
using fentaVel.Common.Dtos.Download;
using fentaVel.Common.Models.Download.Interfaces;
using fentaVel.Common.ModelDtoMapper.Download;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class PredefinedInputFilterValuesDescriptionResultModelDtoMapperExtension
  {
    public static PredefinedInputFilterValuesDescriptionResultDto ToDto(this IPredefinedInputFilterValuesDescriptionResultSnapshot model) => PredefinedInputFilterValuesDescriptionResultModelDtoMapper.ToDto(model);
    public static IPredefinedInputFilterValuesDescriptionResultSnapshot ToModel(this PredefinedInputFilterValuesDescriptionResultDto dto) => PredefinedInputFilterValuesDescriptionResultModelDtoMapper.ToModel(dto);
    /// <summary>
    /// Use this instead of ToModel when the result has to be changed after mapping.
    /// </summary>
    public static IPredefinedInputFilterValuesDescriptionResult ToMutableModel(this PredefinedInputFilterValuesDescriptionResultDto dto) => PredefinedInputFilterValuesDescriptionResultModelDtoMapper.ToMutableModel(dto);
  }
}
