/*
 * Read-only license control record mirroring ILicenseControl. It converts back only through the
 * returning ToMutableObject, and it compares by value. ActivationDate may be null here.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.License.Interfaces
{
    public interface ILicenseControlSnapshot : IEquatable<ILicenseControlSnapshot>, ILicenseObjectSnapshot, IConvertibleImmutable<ILicenseControlSnapshot, ILicenseControl>
    {
        ELicenseState LicenseState { get; }
        DateTime? ActivationDate { get; }
        String ChallengeToken { get; }
        String Serial { get; }
        String HardwareKey { get; }
    }
}
