/*
 * Supplies default script-filter settings, got from
 * DownloadRequestFactory.ScriptFilterDynamicSettings on every read rather than cached.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.DefaultValues
{
  public static class DownloadRequestScriptFilterDefaultValues
  {
    public static IDownloadRequestScriptFilterSettings Settings
    {
      get { return DownloadRequestFactory.ScriptFilterDynamicSettings(); }
    }
  }
}
