/*
 * Copies SNC credential details field by field between the snapshot interface and
 * CredentialsDetailsSncDto, converting Mechanism and QualityOfProtection through enum extension
 * methods. The inbound direction returns a mutable object from the factory rather than a snapshot,
 * so freezing is left to the caller. Null input throws ArgumentException in both directions.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapConnection.Interfaces;
using System;

namespace fentaVel.Common.ModelDtoMapper.SapConnection
{
    public static class CredentialsDetailsSncModelDtoMapper
    {
        public static CredentialsDetailsSncDto ToDto(ICredentialsDetailsSncSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new CredentialsDetailsSncDto()
            {
                ObjectId = model.ObjectId,
                Mechanism = model.Mechanism.ToDto(),
                QualityOfProtection = model.QualityOfProtection.ToDto(),
                PartnerName = model.PartnerName,
                LibraryPath = model.LibraryPath,
                SncUsername = model.SncUsername,
                SncMyName = model.SncMyName,
                SncPassword = model.SncPassword,
            };
        }
        public static ICredentialsDetailsSnc ToMutableModel(CredentialsDetailsSncDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // Unlike the connection factory, this factory takes no id, so ObjectId is assigned as
            // a property on the next line.
            var ret = ConnectionFactory.CredentialsDetailsSnc();
            ret.ObjectId = dto.ObjectId;
            ret.Mechanism = dto.Mechanism.ToModel();
            ret.QualityOfProtection = dto.QualityOfProtection.ToModel();
            ret.PartnerName = dto.PartnerName;
            ret.LibraryPath = dto.LibraryPath;
            ret.SncUsername = dto.SncUsername;
            // Each property is copied independently, so setting SncPassword before SncMyName has
            // the same effect as the outbound order.
            ret.SncPassword = dto.SncPassword;
            ret.SncMyName = dto.SncMyName;
            return ret;
        }
    }
}
