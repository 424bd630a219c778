/*
 * Associates a database name on the server given by MsSqlServerId with a SapConnectionId, so one
 * record maps one database to one connection.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.MsSqlManagement
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class MsSqlDatabaseToSapConnectionMappingDto
    {
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }

        [DataMember]
        public Guid MsSqlServerId { get; set; }

        [DataMember]
        public Guid SapConnectionId { get; set; }

        [DataMember]
        public string Database { get; set; }
    }
}
