/*
 * Settings validation with an empty body: every settings object passes, whatever its flag.
 */
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Validators
{
    public static class DownloadDirectorySettingsValidator
    {
        /// <summary> Validate IDownloadDirectorySettings  </summary>
        public static void Validate(IDownloadDirectorySettings obj){}
    }
}
