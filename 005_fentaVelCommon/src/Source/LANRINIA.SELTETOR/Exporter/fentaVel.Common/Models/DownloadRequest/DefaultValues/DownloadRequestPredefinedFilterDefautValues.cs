/*
 * Supplies default predefined-filter settings, got from
 * DownloadRequestFactory.PredefinedFilterAllSettings on every read rather than cached.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.DefaultValues
{
  public static class DownloadRequestPredefinedFilterDefautValues
  {
    public static IDownloadRequestPredefinedFilterSettings Settings
    {
      get { return DownloadRequestFactory.PredefinedFilterAllSettings(); }
    }
  }
}
