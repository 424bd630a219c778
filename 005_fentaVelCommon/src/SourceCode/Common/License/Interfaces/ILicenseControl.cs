/*
 * Mutable license control record with a state, a nullable activation date and three strings.
 * Unlike ILicense, it converts to ILicenseControlSnapshot only by the returning ToImmutable, and
 * it compares by value.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.License.Interfaces
{
    public interface ILicenseControl : IEquatable<ILicenseControl>, ILicenseObject, IConvertibleMutable<ILicenseControlSnapshot, ILicenseControl>
    {
        ELicenseState LicenseState { get; set; }
        DateTime? ActivationDate { get; set; }
        String ChallengeToken { get; set; }
        String Serial { get; set; }
        String HardwareKey { get; set; }
    }
}
