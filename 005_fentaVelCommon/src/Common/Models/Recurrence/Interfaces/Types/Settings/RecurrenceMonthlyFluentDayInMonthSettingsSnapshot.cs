/*
 * Read-only snapshot of the weekday-based monthly settings. It exposes FluentRepeat and Day
 * without setters and is convertible back to IRecurrenceMonthlyFluentDayInMonthSettings, against
 * which its mutable counterpart is defined.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot : IEquatable<IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot>, IRecurrenceMonthlySettingsSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceMonthlyFluentDayInMonthSettings>, IConvertibleImmutable<IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot, IRecurrenceMonthlyFluentDayInMonthSettings>
    {
        EDayInMonthFluentRepeat FluentRepeat { get; }
        EDayOfWeek Day { get; }
    }
}
