using System;

namespace fentaVel.Common.Models.Settings.DefaultValues
{
    /// <summary>
    /// Default values for the log archive settings
    /// </summary>
    public static class LogArchiveSettingsDefaultValues
    {
        #region Constants

        /// <summary>
        /// Default value if not set. Logfiles from 7 days ago will be deleted.
        /// </summary>
        public const int DeleteLogFilesAge = 7;

        /// <summary>
        /// Default value if not set. Log archive from 7 days ago will be deleted.
        /// </summary>
        public const int DeleteLogArchiveAge = 7;

        /// <summary>
        /// Default value for ArchiveRun in every day at 02:00, represens a DateTime night at 2 am
        /// </summary>
        public static DateTime ArchiveRun => new DateTime(1, 1, 1, 2, 0, 0);

        #endregion Constants
    }
}
