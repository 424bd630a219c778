/*
 * Declares the WCF contract for reading download history: the running and pending downloads, a
 * paged history search and the filter criteria available for searching, each keyed by a session
 * Guid.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using fentaVel.Common.Dtos.DownloadHistory;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface IDownloadHistoryServiceContract
    {
        /// <summary>
        /// Returns a list of lists, so callers receive the downloads grouped rather than as one
        /// flat list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<List<DownloadHistoryDownloadDto>> GetRunningAndPendingDownloads(Guid sessionId);

        /// <summary>
        /// Paging takes a long item id as the position and maxResults as the page size, not a page
        /// index.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<DownloadHistoryDownloadDto> RetrieveHistoryPaged(Guid sessionId, DownloadHistorySearchCriteriaDto searchCriteria, long lastDownloadItemId, int maxResults);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        DownloadHistoryFilterCriteriaDto GetFilterCriteria(Guid sessionId);
    }
}
