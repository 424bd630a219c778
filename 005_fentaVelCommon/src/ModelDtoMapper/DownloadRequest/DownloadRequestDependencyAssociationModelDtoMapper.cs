/*
 * Maps the dependency associations of a download request between snapshot models and DTOs. Each
 * association has an active flag, a table and a list of field associations. Table and
 * DependencyFieldAssociations are mapped through extension methods, and the list overloads map
 * each element in order into a new list. ToMutableModel builds the item through
 * DownloadRequestFactory and appends the mapped field associations with Add.
 */
namespace fentaVel.Common.ModelDtoMapper.DownloadRequest {
    #region Using

    using System.Collections.Generic;
    using System.Linq;
    using Dtos.DownloadRequest;
    using Extensions;
    using Models.DownloadRequest;
    using Models.DownloadRequest.Interfaces;

    #endregion


    public static class DownloadRequestDependencyAssociationModelDtoMapper {
        public static List<DownloadRequestDependencyAssociationDto> ToDto(IEnumerable<IDownloadRequestDependencyAssociationSnapshot> model) {
            return model.Select(ToDto).ToList();
        }


        public static DownloadRequestDependencyAssociationDto ToDto(IDownloadRequestDependencyAssociationSnapshot model) {
            return new DownloadRequestDependencyAssociationDto {
                ObjectId = model.ObjectId,
                IsActive = model.IsActive,
                Table = model.Table.ToDto(),
                DependencyFieldAssociations = model.DependencyFieldAssociations.ToDto()
            };
        }


        public static List<IDownloadRequestDependencyAssociation> ToMutableModel(IEnumerable<DownloadRequestDependencyAssociationDto> dto) {
            return dto.Select(ToMutableModel).ToList();
        }


        public static IDownloadRequestDependencyAssociation ToMutableModel(DownloadRequestDependencyAssociationDto dto) {
            var result = DownloadRequestFactory.DependencyAssociation(dto.ObjectId);
            result.IsActive = dto.IsActive;
            // Table becomes a mutable model through ToMutableModel, to match the mutable parent it
            // is set on.
            result.Table = dto.Table.ToMutableModel();
            result.Add(dto.DependencyFieldAssociations.ToMutableModel());

            return result;
        }
    }
}
