/*
 * Read-only log archive settings with the same run time and deletion ages, convertible back to
 * ILogArchiveSettings through its generic bases.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Settings.Interfaces
{
    public interface ILogArchiveSettingsSnapshot : ISettingsObjectSnapshot, IEquatable<ILogArchiveSettingsSnapshot>, IContraVarianceConvertibleImmutable<ILogArchiveSettings>, IConvertibleImmutable<ILogArchiveSettingsSnapshot, ILogArchiveSettings>
    {
        DateTime ArchiveRun { get; }

        int DeleteLogFilesAge { get; }

        int DeleteLogArchiveAge { get; }
    }
}
