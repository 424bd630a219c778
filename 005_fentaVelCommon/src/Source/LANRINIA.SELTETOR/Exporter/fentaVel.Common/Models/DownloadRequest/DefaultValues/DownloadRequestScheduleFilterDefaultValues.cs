/*
 * Supplies default schedule-filter settings, got from
 * DownloadRequestFactory.ScheduleFilterDynamicSettings on every read rather than cached.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.DefaultValues
{
  public static class DownloadRequestScheduleFilterDefaultValues
  {
    public static IDownloadRequestScheduleFilterSettings Settings
    {
      get { return DownloadRequestFactory.ScheduleFilterDynamicSettings(); }
    }
  }
}
