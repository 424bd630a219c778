/*
 * Read-only license that mirrors ILicense, with its info as an ILicenseInfoSnapshot.
 * ToMutableObject returns ILicense, directly or through an out parameter. Comparison is by value.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.License.Interfaces
{
    public interface ILicenseSnapshot : IEquatable<ILicenseSnapshot>, ILicenseObjectSnapshot, IContraVarianceConvertibleImmutable<ILicense>, IConvertibleImmutable<ILicenseSnapshot, ILicense>
    {
        bool IsInitLicense { get; }
        ELicenseState LicenseState { get; }
        String Serial { get; }
        ILicenseInfoSnapshot LicenseInfo { get; }
    }
}
