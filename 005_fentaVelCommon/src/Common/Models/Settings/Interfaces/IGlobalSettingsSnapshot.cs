/*
 * Read-only global settings. IsContentEqualWith is declared in addition to IEquatable's Equals, so
 * the two comparisons are separate members and may give different results.
 */
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Settings.Interfaces
{
    public interface IGlobalSettingsSnapshot : IEquatable<IGlobalSettingsSnapshot>, ISettingsObjectSnapshot, IContraVarianceConvertibleImmutable<IGlobalSettings>, IConvertibleImmutable<IGlobalSettingsSnapshot, IGlobalSettings>
    {
        int SecurityLevel { get; }

        bool UseGlobalPassword { get; }

        string GlobalSecurityPassword { get; }

        bool IsContentEqualWith(IGlobalSettingsSnapshot obj);
    }
}
