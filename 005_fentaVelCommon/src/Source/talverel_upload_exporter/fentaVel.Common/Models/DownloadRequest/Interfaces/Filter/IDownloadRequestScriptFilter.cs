/*
 * A mutable script filter for download requests that combines the shared script-filter data
 * structure with the request filter contract, equality and snapshot conversion.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestScriptFilter : IEquatable<IDownloadRequestScriptFilter>, IScriptFilterDataStructure, IDownloadRequestFilter, IContraVarianceConvertibleMutable<IDownloadRequestScriptFilterSnapshot>, IConvertibleMutable<IDownloadRequestScriptFilterSnapshot, IDownloadRequestScriptFilter>
    {
        /// <summary>
        /// Its settings report an ERecurrenceValuesType, the same enum that the schedule-filter
        /// settings use.
        /// </summary>
        IDownloadRequestScriptFilterSettings Settings { get; set; }
    }
}
