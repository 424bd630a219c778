/*
 * Abstract root for the authentication settings of an MS SQL server connection; the KnownType
 * attributes let the serializer write and read either derived type wherever this base type is
 * declared.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.MsSqlManagement.Base
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorDataNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    [KnownType(typeof(MsSqlServerWindowsAuthentificationDto))]
    [KnownType(typeof(MsSqlServerSqlServerAuthentificationDto))]
    public abstract class BaseMsSqlServerAuthentificationDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Each derived class fixes this value in its getter.
        /// </summary>
        [DataMember]
        public abstract EMsSqlServerAuthentificationDto AuthentificationType { get; set; }
    }
}
