/*
 * Maps predefined filter value descriptions, each a Value with its Description, between snapshot
 * models and DTOs, either one at a time or as a sequence. The list overloads pass each element
 * through the single-item overload and gather the results with ToList. This keeps the input order,
 * and an empty input gives an empty list. ToMutableModel creates each item through DownloadFactory
 * under its ObjectId.
 */
namespace fentaVel.Common.ModelDtoMapper.Download {
    #region Using

    using System.Collections.Generic;
    using System.Linq;
    using Dtos.Download;
    using Models.Download;
    using Models.Download.Interfaces;

    #endregion


    public static class PredefinedInputFilterValueDescriptionModelDtoMapper {
        public static List<PredefinedInputFilterValueDescriptionDto> ToDto(IEnumerable<IPredefinedInputFilterValueDescriptionSnapshot> model) {
            // The method group ToDto resolves to the single-item overload below.
            return model.Select(ToDto).ToList();
        }


        public static PredefinedInputFilterValueDescriptionDto ToDto(IPredefinedInputFilterValueDescriptionSnapshot model) {
            return new PredefinedInputFilterValueDescriptionDto {
                ObjectId = model.ObjectId,
                Value = model.Value,
                Description = model.Description
            };
        }


        public static List<IPredefinedInputFilterValueDescription> ToMutableModel(IEnumerable<PredefinedInputFilterValueDescriptionDto> dto) {
            return dto.Select(ToMutableModel).ToList();
        }


        public static IPredefinedInputFilterValueDescription ToMutableModel(PredefinedInputFilterValueDescriptionDto dto) {
            var result = DownloadFactory.PredefinedInputFilterValueDescription(dto.ObjectId);
            result.Value = dto.Value;
            result.Description = dto.Description;

            return result;
        }
    }
}
