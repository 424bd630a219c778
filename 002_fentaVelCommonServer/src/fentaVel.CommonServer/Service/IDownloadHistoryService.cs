/*
 * Contract for reading download history. It returns running and pending downloads as a list of
 * lists, a page of past downloads matching search criteria, and the criteria available for
 * filtering.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.DownloadHistory;

namespace fentaVel.CommonServer.Service
{
    public interface IDownloadHistoryService
    {
        List<List<DownloadHistoryDownloadDto>> GetRunningAndPendingDownloads(Guid sessionId);

        List<DownloadHistoryDownloadDto> RetrieveHistoryPaged(
            Guid sessionId,
            DownloadHistorySearchCriteriaDto searchCriteria,
            long lastDownloadItemId,
            int maxResults);

        DownloadHistoryFilterCriteriaDto GetFilterCriteria(Guid sessionId);
    }
}
