/*
 * Routes credential details to the mapper for their concrete kind by reading the Type
 * discriminator. This works in both the outbound DTO direction and the inbound mutable-model
 * direction.
 */
using fentaVel.Common.Dtos.SapConnection;
using prilaTor.Extensions;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapConnection.Interfaces;
using System;

namespace fentaVel.Common.ModelDtoMapper.SapConnection
{
    public static class CredentialsDetailsModelDtoMapper
    {
        public static BaseCredentialsDetailsDto ToDto(ICredentialsDetailsSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            // The instance is cast with as. If its Type says Snc but it does not implement the SNC
            // snapshot interface, the cast gives null and the SNC mapper throws ArgumentException.
            if (model.Type == ECredentialsDetailsType.Snc)
                return CredentialsDetailsSncModelDtoMapper.ToDto(model as ICredentialsDetailsSncSnapshot);
            if (model.Type == ECredentialsDetailsType.UsernamePassword)
                return CredentialsDetailsUsernamePasswordModelDtoMapper.ToDto(model as ICredentialsDetailsUsernamePasswordSnapshot);
            // Any Type other than the two handled kinds ends here and throws
            // ArgumentOutOfRangeException, named by the type's AsString text.
            throw new ArgumentOutOfRangeException(model.Type.AsString());
        }
        public static ICredentialsDetails ToMutableModel(BaseCredentialsDetailsDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // Same dispatch on the DTO's own enum. A mismatch between Type and the runtime class
            // likewise reaches the target mapper as null and throws there.
            if (dto.Type == ECredentialsDetailsTypeDto.Snc)
                return CredentialsDetailsSncModelDtoMapper.ToMutableModel(dto as CredentialsDetailsSncDto);
            if (dto.Type == ECredentialsDetailsTypeDto.UsernamePassword)
                return CredentialsDetailsUsernamePasswordModelDtoMapper.ToMutableModel(dto as CredentialsDetailsUsernamePasswordDto);
            throw new ArgumentOutOfRangeException(dto.Type.AsString());
        }
    }
}
