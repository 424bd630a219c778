/*
 * Maps the field associations of a download request dependency between snapshot models and DTOs.
 * Each association pairs a DependencyFieldReference with a FieldName. Both directions are plain
 * field copies. The list overloads run each element through the single-item overload and collect
 * the results with ToList, keeping the input order. ToMutableModel creates each item through
 * DownloadRequestFactory under the DTO's ObjectId.
 */
namespace fentaVel.Common.ModelDtoMapper.DownloadRequest {
    #region Using

    using System.Collections.Generic;
    using System.Linq;
    using Dtos.DownloadRequest;
    using Models.DownloadRequest;
    using Models.DownloadRequest.Interfaces;

    #endregion


    public static class DownloadRequestDependencyFieldAssociationModelDtoMapper {
        public static List<DownloadRequestDependencyFieldAssociationDto> ToDto(IEnumerable<IDownloadRequestDependencyFieldAssociationSnapshot> model) {
            return model.Select(ToDto).ToList();
        }


        public static DownloadRequestDependencyFieldAssociationDto ToDto(IDownloadRequestDependencyFieldAssociationSnapshot model) {
            return new DownloadRequestDependencyFieldAssociationDto {
                ObjectId = model.ObjectId,
                DependencyFieldReference = model.DependencyFieldReference,
                FieldName = model.FieldName
            };
        }


        public static List<IDownloadRequestDependencyFieldAssociation> ToMutableModel(IEnumerable<DownloadRequestDependencyFieldAssociationDto> dto) {
            // A null sequence makes Select throw ArgumentNullException, and an empty one gives an
            // empty list.
            return dto.Select(ToMutableModel).ToList();
        }


        public static IDownloadRequestDependencyFieldAssociation ToMutableModel(DownloadRequestDependencyFieldAssociationDto dto) {
            var result = DownloadRequestFactory.DependencyFieldAssociation(dto.ObjectId);
            result.DependencyFieldReference = dto.DependencyFieldReference;
            result.FieldName = dto.FieldName;

            return result;
        }
    }
}
