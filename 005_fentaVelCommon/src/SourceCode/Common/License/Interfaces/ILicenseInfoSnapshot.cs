/*
 * Read-only license details mirroring ILicenseInfo. The dictionary and lists appear as
 * ReadOnlyDictionary and ReadOnlyCollection, so holders of a snapshot cannot add or remove entries
 * through it. ToMutableObject returns ILicenseInfo, directly or through an out parameter, and
 * comparison is by value.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Usermanagement;

namespace fentaVel.Common.Models.License.Interfaces
{
    public interface ILicenseInfoSnapshot : IEquatable<ILicenseInfoSnapshot>, ILicenseObjectSnapshot, IContraVarianceConvertibleImmutable<ILicenseInfo>, IConvertibleImmutable<ILicenseInfoSnapshot, ILicenseInfo>
    {
        bool IsInitLicenseInfo { get; }
        String Serial { get; }
        String HardwareKey { get; }
        DateTime CreationDate { get; }
        DateTime ActivationDate { get; }
        DateTime ExpirationDate { get; }
        Boolean HasPrivacyProtection { get; }
        int MajorVersion { get; }
        int MinorVersion { get; }
        /// <summary>
        /// Nullable like its mutable counterpart, so callers must handle a missing users map.
        /// </summary>
        ReadOnlyDictionary<EUserRole, int>? Users { get; }
        int SystemCount { get; }
        /// <summary>
        /// Each of these read-only collections may be null, matching the nullable lists of
        /// ILicenseInfo.
        /// </summary>
        ReadOnlyCollection<string>? RegisteredSystems { get; }
        int Slots { get; }
        int SlotsPerSystem { get; }
        ReadOnlyCollection<String>? Sources { get; }
        ReadOnlyCollection<ETargetFormat>? TargetFormats { get; }
    }
}
