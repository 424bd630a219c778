/*
 * Maps Ax endpoints, singly or as lists, between read-only snapshots and DTOs. An endpoint holds a
 * database connection, an API connection and export settings. ToDto converts each of these through
 * its own ToDto extension. ToModel assembles the whole endpoint in editable form through the
 * children's mutable-model extensions and calls ToImmutable once, on the endpoint.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.Ax
{
    public static class AxEndpointModelDtoMapper
    {
        public static AxEndpointDto ToDto(IAxEndpointSnapshot model)
            => new AxEndpointDto
            {
                ObjectId = model.ObjectId,
                Description = model.Description,
                DbConnectionDto = model.AxDbConnection.ToDto(),
                ApiConnectionDto = model.AxApiConnection.ToDto(),
                ExportSettingsDto = model.ExportSettings.ToDto()
            };

        /// <summary>
        /// Keeps input order and returns a new list. A null sequence throws ArgumentNullException
        /// from Select, and an empty one gives an empty list.
        /// </summary>
        public static List<AxEndpointDto> ToDto(IEnumerable<IAxEndpointSnapshot> model)
            => model.Select(ToDto).ToList();

        public static IAxEndpointSnapshot ToModel(AxEndpointDto dto)
            => ToMutableModel(dto).ToImmutable();

        public static List<IAxEndpointSnapshot> ToModel(IEnumerable<AxEndpointDto> dto)
            => dto.Select(ToModel).ToList();

        /// <summary>
        /// Children are attached in editable form, unlike the test-case mapper, which attaches
        /// converted models.
        /// </summary>
        private static IAxEndpoint ToMutableModel(AxEndpointDto dto)
        {
            IAxEndpoint m = AxObjectFactory.AxEndpoint(dto.ObjectId);
            m.ObjectId = dto.ObjectId;
            m.Description = dto.Description;
            m.AxDbConnection = dto.DbConnectionDto.ToMutableModel();
            m.AxApiConnection = dto.ApiConnectionDto.ToMutalbeModel();
            m.ExportSettings = dto.ExportSettingsDto.ToMutableModel();
            return m;
        }
    }
}
