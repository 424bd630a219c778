/*
 * Mutable SNC credential details: mechanism, protection level, partner name, library path, and its
 * own username, password and name. Defaults for mechanism and protection level are in
 * CredentialsDetailsSncDefaultValues.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface ICredentialsDetailsSnc : ICredentialsDetails,
        IConvertibleMutable<ICredentialsDetailsSncSnapshot, ICredentialsDetailsSnc>,
        IEquatable<ICredentialsDetailsSnc>
    {
        ECredentialsDetailsSncMechanism Mechanism { get; set; }
        ECredentialsDetailsSncQualityOfProtection QualityOfProtection { get; set; }

        string PartnerName { get; set; }
        string LibraryPath { get; set; }
        string SncUsername { get; set; }
        string SncPassword { get; set; }
        string SncMyName { get; set; }
    }
}
