/*
 * The immutable counterpart of IRecurrenceDailyWorkdaysSettings, equatable with other snapshots of
 * its kind and convertible back to the mutable workdays settings, with no members of its own.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceDailyWorkdaysSettingsSnapshot : IEquatable<IRecurrenceDailyWorkdaysSettingsSnapshot>, IRecurrenceDailySettingsSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceDailyWorkdaysSettings>, IConvertibleImmutable<IRecurrenceDailyWorkdaysSettingsSnapshot, IRecurrenceDailyWorkdaysSettings>
    {
    }
}
