/*
 * Turns the no-download-directory warning on by default.
 */
namespace fentaVel.Common.Models.Datasinks.FileSystem.DefaultValues
{
    public static class DownloadDirectorySettingsDefaultValues
    {
        public const bool ShowNoDownloadDirectoryWarning = true;
    }
}
