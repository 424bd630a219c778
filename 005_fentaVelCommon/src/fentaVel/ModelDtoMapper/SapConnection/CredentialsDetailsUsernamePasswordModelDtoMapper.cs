/*
 * Copies username-and-password credential details field by field between the snapshot interface
 * and its DTO. The inbound path returns a mutable object built by the factory, and null input
 * throws ArgumentException in both directions.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapConnection.Interfaces;
using System;

namespace fentaVel.Common.ModelDtoMapper.SapConnection
{
    public static class CredentialsDetailsUsernamePasswordModelDtoMapper
    {
        public static CredentialsDetailsUsernamePasswordDto ToDto(ICredentialsDetailsUsernamePasswordSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new CredentialsDetailsUsernamePasswordDto()
            {
                ObjectId = model.ObjectId,
                Username = model.Username,
                Password = model.Password,
            };
        }
        public static ICredentialsDetailsUsernamePassword ToMutableModel(CredentialsDetailsUsernamePasswordDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // The factory is called without arguments, so the DTO's id has to be set explicitly
            // afterwards.
            var ret = ConnectionFactory.CredentialsDetailsUsernamePassword();
            ret.ObjectId = dto.ObjectId;
            ret.Username = dto.Username;
            ret.Password = dto.Password;
            return ret;
        }
    }
}
