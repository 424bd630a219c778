/*
 * Quality-of-protection levels for SNC credentials, numbered Authentification 0, Integrity 1,
 * Privacy 2 and Maximum 3. The member name, with its exact spelling, is what goes into the
 * serialized XML.
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapConnection
{
    /// <summary>
    ///     <see cref="ECredentialsDetailsSncQualityOfProtection"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ECredentialsDetailsSncQualityOfProtectionDto
    {
        [EnumMember]
        Authentification,
        [EnumMember]
        Integrity,
        [EnumMember]
        Privacy,
        [EnumMember]
        Maximum
    }
}
