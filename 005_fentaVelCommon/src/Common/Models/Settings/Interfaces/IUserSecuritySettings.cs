/*
 * Editable per-user security settings holding a username, an integer security level, a flag for
 * using a standard password, and that password string.
 */
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Settings.Interfaces
{
    public interface IUserSecuritySettings : IEquatable<IUserSecuritySettings>, ISettingsObject, IContraVarianceConvertibleMutable<IUserSecuritySettingsSnapshot>, IConvertibleMutable<IUserSecuritySettingsSnapshot, IUserSecuritySettings>
    {
        string Username { get; set; }

        int SecurityLevel { get; set; }

        bool UseStandardSecurityPassword { get; set; }

        string StandardSecurityPassword { get; set; }
    }
}
