/*
 * The mutable deferred variant of the no-recurrence settings, equatable with its own kind and
 * convertible to and from IRecurrenceNoneDeferredSettingsSnapshot, with no members of its own.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceNoneDeferredSettings : IEquatable<IRecurrenceNoneDeferredSettings>, IRecurrenceNoneSettings,
        IContraVarianceConvertibleMutable<IRecurrenceNoneDeferredSettingsSnapshot>, IConvertibleMutable<IRecurrenceNoneDeferredSettingsSnapshot, IRecurrenceNoneDeferredSettings>
    {
    }
}
