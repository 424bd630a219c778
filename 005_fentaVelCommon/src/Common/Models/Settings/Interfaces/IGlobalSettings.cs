/*
 * Editable global settings: an integer security level, a password string, and a UseGlobalPassword
 * flag declared beside that password.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Settings.Interfaces
{
    public interface IGlobalSettings : IEquatable<IGlobalSettings>, ISettingsObject, IContraVarianceConvertibleMutable<IGlobalSettingsSnapshot>, IConvertibleMutable<IGlobalSettingsSnapshot, IGlobalSettings>
    {
        int SecurityLevel { get; set; }

        bool UseGlobalPassword { get; set; }

        string GlobalSecurityPassword { get; set; }
    }
}
