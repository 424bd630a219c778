/*
 * Maps an Ax API connection between its read-only snapshot and its DTO, copying object id, server
 * and port. ToModel builds an editable connection through AxObjectFactory in ToMutalbeModel, fills
 * it, and freezes it with ToImmutable. There is no null check, so a null argument fails with
 * NullReferenceException at the first member access.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.Ax
{
    public static class AxApiConnectionModelDtoMapper
    {
        public static AxApiConnectionDto ToDto(IAxApiConnectionSnapshot model)
            => new AxApiConnectionDto
            {
                ObjectId = model.ObjectId,
                Server = model.Server,
                Port = model.Port
            };

        public static IAxApiConnectionSnapshot ToModel(AxApiConnectionDto dto)
            => ToMutalbeModel(dto).ToImmutable();

        /// <summary>
        /// Public so callers can get the editable form before it is frozen.
        /// </summary>
        public static IAxApiConnection ToMutalbeModel(AxApiConnectionDto dto)
        {
            IAxApiConnection m = AxObjectFactory.AxApiConnection(dto.ObjectId);
            m.Server = dto.Server;
            m.Port = dto.Port;
            m.ObjectId = dto.ObjectId;
            return m;
        }
    }
}
