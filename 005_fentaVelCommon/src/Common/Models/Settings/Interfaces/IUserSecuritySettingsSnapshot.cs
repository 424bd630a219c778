/*
 * Read-only per-user security settings. Like IGlobalSettingsSnapshot, it adds IsContentEqualWith
 * as a comparison separate from Equals.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Settings.Interfaces
{
    public interface IUserSecuritySettingsSnapshot : IEquatable<IUserSecuritySettingsSnapshot>, ISettingsObjectSnapshot, IContraVarianceConvertibleImmutable<IUserSecuritySettings>, IConvertibleImmutable<IUserSecuritySettingsSnapshot, IUserSecuritySettings>
    {
        string Username { get; }

        int SecurityLevel { get; }

        bool UseStandardSecurityPassword { get; }

        string StandardSecurityPassword { get; }

        bool IsContentEqualWith(IUserSecuritySettingsSnapshot obj);
    }
}
