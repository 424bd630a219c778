/*
 * Maps lists of download-request packages from snapshots to DTOs and from DTOs to new mutable
 * models. A package holds its active flag, identifier, name and description, plus a category, a
 * filter list and a table list. Those three are handed to the mapping extensions, which link a
 * request to its filters and tables.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestPackageModelDtoMapper
    {
        public static List<DownloadRequestPackageDto> ToDto(IEnumerable<IDownloadRequestPackageSnapshot> model)
        {
            // Select binds to the private single-package overload. ToList runs it at once, so the
            // result does not depend on later changes to the input sequence.
            return model.Select(ToDto).ToList();
        }

        private static DownloadRequestPackageDto ToDto(IDownloadRequestPackageSnapshot model)
        {
            return new DownloadRequestPackageDto
            {
                ObjectId =  model.ObjectId,
                IsActive = model.IsActive,
                Identifier = model.Identifier,
                Name = model.Name,
                Description = model.Description,
                Category = model.Category.ToDto(),
                Filters = model.Filters.ToDto(),
                Tables = model.Tables.ToDto()
            };
        }

        public static List<IDownloadRequestPackage> ToMutableModel(IEnumerable<DownloadRequestPackageDto> dto)
        {
            return dto.Select(ToMutableModel).ToList();
        }

        private static IDownloadRequestPackage ToMutableModel(DownloadRequestPackageDto dto)
        {
            var model = DownloadRequestFactory.Package(dto.ObjectId);

            model.IsActive = dto.IsActive;
            model.Identifier = dto.Identifier;
            model.Name = dto.Name;
            model.Description = dto.Description;
            model.Category = dto.Category.ToModel();
            // Filters are added before tables. Each Add receives a list already converted to
            // mutable models.
            model.Add(dto.Filters.ToMutableModel());
            model.Add(dto.Tables.ToMutableModel());

            return model;
        }
    }
}
