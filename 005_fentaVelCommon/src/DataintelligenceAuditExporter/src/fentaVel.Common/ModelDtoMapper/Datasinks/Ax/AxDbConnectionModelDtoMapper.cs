/*
 * Maps an Ax database connection between its read-only snapshot and its DTO, copying every
 * connection setting as a plain value in both directions. The password is copied unchanged into
 * the DTO, so anything that serializes the DTO carries it exactly as the model holds it. ToModel
 * goes through the public ToMutableModel and then freezes the result with ToImmutable. A null
 * argument fails with NullReferenceException.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.Ax
{
    public static class AxDbConnectionModelDtoMapper
    {
        public static AxDbConnectionDto ToDto(IAxDbConnectionSnapshot model)
            => new AxDbConnectionDto
            {
                ObjectId = model.ObjectId,
                Database = model.Database,
                IsOracle = model.IsOracle,
                Repository = model.Repository,
                Server = model.Server,
                Port = model.Port,
                Username = model.Username,
                Password = model.Password,
                OverwriteExistingTables = model.OverwriteExistingTables
            };

        public static IAxDbConnectionSnapshot ToModel(AxDbConnectionDto dto)
            => ToMutableModel(dto).ToImmutable();

        /// <summary>
        /// A field added to the DTO must be assigned here and in ToDto, or it is silently lost on a
        /// round trip.
        /// </summary>
        public static IAxDbConnection ToMutableModel(AxDbConnectionDto dto)
        {
            IAxDbConnection m = AxObjectFactory.AxDbConnection(dto.ObjectId);
            m.ObjectId = dto.ObjectId;
            m.Database = dto.Database;
            m.IsOracle = dto.IsOracle;
            m.Repository = dto.Repository;
            m.Server = dto.Server;
            m.Port = dto.Port;
            m.Username = dto.Username;
            m.Password = dto.Password;
            m.OverwriteExistingTables = dto.OverwriteExistingTables;
            return m;
        }
    }
}
