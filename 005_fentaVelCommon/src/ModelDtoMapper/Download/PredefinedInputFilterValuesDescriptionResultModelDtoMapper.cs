/*
 * Maps a result made of a template id, a data type and a list of filter value descriptions between
 * snapshot model and DTO. ToDto copies ObjectId and TemplateId and converts DataType and
 * FilterValues through extension methods. ToMutableModel creates the result through
 * DownloadFactory, sets the scalar fields and then passes the converted filter values to Add.
 * ToModel freezes that mutable result with ToImmutable.
 */
namespace fentaVel.Common.ModelDtoMapper.Download {
    #region Using

    using Dtos.Download;
    using Extensions;
    using Models.Download;
    using Models.Download.Interfaces;
    using Models.Interfaces;

    #endregion


    public static class PredefinedInputFilterValuesDescriptionResultModelDtoMapper {
        public static PredefinedInputFilterValuesDescriptionResultDto ToDto(IPredefinedInputFilterValuesDescriptionResultSnapshot model) {
            return new PredefinedInputFilterValuesDescriptionResultDto {
                ObjectId = model.ObjectId,
                TemplateId = model.TemplateId,
                DataType = model.DataType.ToDto(),
                FilterValues = model.FilterValues.ToDto()
            };
        }


        public static IPredefinedInputFilterValuesDescriptionResultSnapshot ToModel(PredefinedInputFilterValuesDescriptionResultDto dto) {
            return ToMutableModel(dto).ToImmutable();
        }


        public static IPredefinedInputFilterValuesDescriptionResult ToMutableModel(PredefinedInputFilterValuesDescriptionResultDto dto) {
            var result = DownloadFactory.PredefinedInputFilterValuesDescriptionResult(dto.ObjectId);
            result.TemplateId = dto.TemplateId;
            result.DataType = dto.DataType.ToModel();
            // The filter values are passed to Add on the new object rather than assigned, after
            // being turned into mutable models.
            result.Add(dto.FilterValues.ToMutableModel());

            return result;
        }
    }
}
