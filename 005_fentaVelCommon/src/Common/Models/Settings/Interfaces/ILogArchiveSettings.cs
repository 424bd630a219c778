/*
 * Editable log archive settings: the DateTime of an archive run and two integer ages for deleting
 * log files and archives. The interface states no unit for the ages.
 */
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Settings.Interfaces
{
    public interface ILogArchiveSettings : ISettingsObject, IEquatable<ILogArchiveSettings>, IContraVarianceConvertibleMutable<ILogArchiveSettingsSnapshot>, IConvertibleMutable<ILogArchiveSettingsSnapshot, ILogArchiveSettings>
    {
        DateTime ArchiveRun { get; set; }

        int DeleteLogFilesAge { get; set; }

        int DeleteLogArchiveAge { get; set; }
    }
}
