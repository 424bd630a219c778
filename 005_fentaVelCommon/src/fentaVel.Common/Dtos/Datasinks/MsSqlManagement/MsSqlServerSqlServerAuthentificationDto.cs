/*
 * Authentication variant that carries a username and password and always reports MsSql as its
 * type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement.Base;

namespace fentaVel.Common.Dtos.Datasinks.MsSqlManagement
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorDataNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class MsSqlServerSqlServerAuthentificationDto : BaseMsSqlServerAuthentificationDto
    {
        [DataMember]
        public override EMsSqlServerAuthentificationDto AuthentificationType
        {
            // The getter is fixed and the empty setter discards incoming values; the setter exists
            // so the serializer can treat the property as a settable data member.
            get => EMsSqlServerAuthentificationDto.MsSql;
            set { }
        }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
