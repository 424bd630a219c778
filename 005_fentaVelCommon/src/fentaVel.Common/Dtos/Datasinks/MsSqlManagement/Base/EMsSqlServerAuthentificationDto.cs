/*
 * Data-contract choice between Windows and MsSql authentication, numbered 0 and 1 by declaration
 * order, so an unset field means Windows.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.MsSqlManagement.Base
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Models.Datasinks.MsSqlManagement.EMsSqlServerAuthentification"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EMsSqlServerAuthentificationDto
    {
        [EnumMember]
        Windows,

        [EnumMember]
        MsSql
    }
}
