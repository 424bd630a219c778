/*
 * Mechanisms for SNC credentials: Kerberos5 (0), Ntlm (1) and Individual (2). Members serialize by
 * name, so renaming one breaks any peer that reads the old name.
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapConnection
{
    /// <summary>
    ///     <see cref="ECredentialsDetailsSncMechanism"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ECredentialsDetailsSncMechanismDto
    {
        [EnumMember]
        Kerberos5,
        [EnumMember]
        Ntlm,
        [EnumMember]
        Individual,
    }
}
