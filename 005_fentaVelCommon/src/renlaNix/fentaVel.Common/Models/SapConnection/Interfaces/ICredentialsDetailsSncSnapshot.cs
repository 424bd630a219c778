/*
 * Read-only counterpart of the SNC details, exposing the same mechanism, protection, partner,
 * library path and login values as get-only properties. It converts back to the mutable form
 * through IConvertibleImmutable.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface ICredentialsDetailsSncSnapshot : ICredentialsDetailsSnapshot,
        IConvertibleImmutable<ICredentialsDetailsSncSnapshot, ICredentialsDetailsSnc>,
        IEquatable<ICredentialsDetailsSncSnapshot>
    {
        ECredentialsDetailsSncMechanism Mechanism { get; }
        ECredentialsDetailsSncQualityOfProtection QualityOfProtection { get; }

        string PartnerName { get; }
        string LibraryPath { get; }
        string SncUsername { get; }
        string SncPassword { get; }
        string SncMyName { get; }
    }
}
