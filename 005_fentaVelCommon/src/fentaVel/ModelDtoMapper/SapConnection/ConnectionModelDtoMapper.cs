/*
 * Converts SAP connection data between snapshot models and transfer objects, in both directions,
 * for single items and for sequences. Outbound, ToDto copies each property of a snapshot into a
 * new ConnectionDto and converts the nested enums and credentials through extension methods.
 * Inbound, ToModel builds a mutable connection with ToMutableModel and then freezes it with
 * ToImmutable, so callers receive a snapshot. Every public entry point throws ArgumentException
 * when given null.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapConnection.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.ModelDtoMapper.SapConnection
{
    public static class ConnectionModelDtoMapper
    {
        /// <summary>
        /// Maps each element through the single-item overload in sequence order into a new list. An
        /// empty sequence gives an empty list, and a null element throws from that overload.
        /// </summary>
        public static List<ConnectionDto> ToDto(IEnumerable<IConnectionSnapshot> model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return model.Select(ToDto).ToList();
        }
        public static ConnectionDto ToDto(IConnectionSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            // A null credential list becomes an empty list, so the DTO never carries null there. A
            // null selected credential stays null.
            return new ConnectionDto
            {
                ObjectId = model.ObjectId,
                ConnectionType = model.ConnectionType.ToDto(),
                Description = model.Description,
                IsLoadBalancing = model.IsLoadBalancing,
                ServerName = model.ServerName,
                SystemNumber = model.SystemNumber,
                LogonGroup = model.LogonGroup,
                Sid = model.Sid,
                SapRouter = model.SapRouter,
                InstallationNumber = model.InstallationNumber,
                Credentials = model.Credentials?.ToDto() ?? new List<CredentialsDto>(),
                SelectedCredential = model.SelectedCredential?.ToDto(),
                RfcFunctionType = model.RfcFunctionType.ToDto(),
                RfcFunctionName = model.RfcFunctionName,
                VariableStringLength = model.VariableStringLength,
                SecurityLevel = model.SecurityLevel,
                UseConnectionWidePassword = model.UseConnectionWidePassword,
                ConnectionWidePassword = model.ConnectionWidePassword,
            };
        }

        /// <summary>
        /// Private, so the mutable connection never leaves this class. ToModel freezes the result
        /// right after building it.
        /// </summary>
        private static IConnection ToMutableModel(ConnectionDto dto)
        {
            if (dto == null) throw new ArgumentException();
            // The object id goes into the factory call rather than being assigned later, so the
            // new connection keeps the DTO's id.
            var ret = ConnectionFactory.Connection(dto.ObjectId);
            ret.ConnectionType = dto.ConnectionType.ToModel();
            ret.Description = dto.Description;
            ret.IsLoadBalancing = dto.IsLoadBalancing;
            ret.ServerName = dto.ServerName;
            ret.SystemNumber = dto.SystemNumber;
            ret.LogonGroup = dto.LogonGroup;
            ret.Sid = dto.Sid;
            ret.SapRouter = dto.SapRouter;
            ret.InstallationNumber = dto.InstallationNumber;
            // Mirrors ToDto: missing credentials become an empty model list and a missing
            // selection stays null. A DTO with null credentials therefore comes back from a round
            // trip with an empty list.
            ret.Credentials = dto.Credentials?.ToModel() ?? new List<ICredentialsSnapshot>();
            ret.SelectedCredential = dto.SelectedCredential?.ToModel();
            ret.RfcFunctionType = dto.RfcFunctionType.ToModel();
            ret.RfcFunctionName = dto.RfcFunctionName;
            ret.VariableStringLength = dto.VariableStringLength;
            ret.SecurityLevel = dto.SecurityLevel;
            ret.UseConnectionWidePassword = dto.UseConnectionWidePassword;
            ret.ConnectionWidePassword = dto.ConnectionWidePassword;
            return ret;
        }

        public static List<IConnectionSnapshot> ToModel(IEnumerable<ConnectionDto> dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            return dto.Select(ToModel).ToList();
        }
        public static IConnectionSnapshot ToModel(ConnectionDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // All setters run before ToImmutable, so the snapshot reflects every copied field.
            return ToMutableModel(dto).ToImmutable();
        }
    }
}
