using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PrivacyProtection.Interfaces
{
    /// <summary>
    /// Immutable version of <see cref="IPrivacyProtectionResultingSettings"/>.
    /// </summary>
    public interface IPrivacyProtectionResultingSettingsSnapshot : IEquatable<IPrivacyProtectionResultingSettingsSnapshot>, IPrivacyProtectionObjectSnapshot,
        IContraVarianceConvertibleImmutable<IPrivacyProtectionResultingSettings>,
        IConvertibleImmutable<IPrivacyProtectionResultingSettingsSnapshot, IPrivacyProtectionResultingSettings>
    {
        #region properties

        /// <summary>
        /// Gets the Level of the Privacy Protection.
        /// </summary>
        EPrivacyProtectionLevel PrivacyProtectionLevel { get; }

        /// <summary>
        /// Gets the Tier of the Privacy Protection.
        /// </summary>
        EPrivacyProtectionTier PrivacyProtectionTier { get; }

        /// <summary>
        /// Gets the bool if a password is needed.
        /// </summary>
        bool NeedPassword { get; }

        #endregion
    }
}
