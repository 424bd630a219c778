/*
 * Selects how credentials are given: UsernamePassword (0), which is also the default of an unset
 * field, or Snc (1). Both are exchanged by name.
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapConnection
{
    /// <summary>
    ///     <see cref="ECredentialsDetailsType"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ECredentialsDetailsTypeDto
    {
        [EnumMember]
        UsernamePassword,
        [EnumMember]
        Snc
    }
}
