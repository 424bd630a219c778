/*
 * Describes one server connection by name and address and holds its authentication as the abstract
 * base type, which deserializes to the Windows or SQL Server variant named by KnownType.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement.Base;

namespace fentaVel.Common.Dtos.Datasinks.MsSqlManagement
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class MsSqlServerConnectionDataDto
    {
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ServerAddress { get; set; }

        [DataMember]
        public BaseMsSqlServerAuthentificationDto Authentification { get; set; }
    }
}
