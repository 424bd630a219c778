/*
 * Helpers for download-request filters. GetFilterTemplatesToDownload collects the predefined
 * filters whose settings type is All across packages and groups their object ids by input data
 * template id. Once values for those templates have been fetched, UpdatePredefinedFilters takes
 * each result with its filter ids. It then replaces the All settings of the matching filters on
 * the mutable request with discrete settings that hold the fetched values.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.Download.Interfaces;
using System.Linq;

namespace fentaVel.Common.Models.Helper
{
    public static class FilterHelper
    {
        /// <summary>
        /// Linear scan of the package's filters; returns the first filter with the given object id,
        /// or null when none matches.
        /// </summary>
        public static IDownloadRequestFilterSnapshot GetFilter(IDownloadRequestPackageSnapshot package, Guid objectId)
        {
            for (var idx = 0; idx < package.Filters.Count; idx++)
            {
                var filter = package.Filters[idx];
                if (filter.ObjectId.Equals(objectId))
                    return filter;
            }

            return null;
        }

        public static Dictionary<string, List<Guid>> GetFilterTemplatesToDownload(IEnumerable<IDownloadRequestPackageSnapshot> packages)
        {
            var predefinedFilterTemplates = new Dictionary<string, List<Guid>>();

            var predefinedFiltersWithAllValues = SearchPredefinedFiltersToDownload(packages);
            foreach (var filterWithAllValues in predefinedFiltersWithAllValues)
            {
                var filterObjId = filterWithAllValues.InputDataTemplateId;
                var predefinedFilterObjId = filterWithAllValues.ObjectId;

                // Example: filters A and B with template "t1" and filter C with "t2" give {"t1":
                // [A, B], "t2": [C]}. The ids keep package and filter order, and duplicates are
                // not removed.
                if (predefinedFilterTemplates.ContainsKey(filterObjId))
                    predefinedFilterTemplates[filterObjId].Add(predefinedFilterObjId);
                else
                    predefinedFilterTemplates.Add(filterObjId, new List<Guid>() { predefinedFilterObjId });
            }

            return predefinedFilterTemplates;
        }

        private static IEnumerable<IDownloadRequestPredefinedFilterSnapshot> SearchPredefinedFiltersToDownload(IEnumerable<IDownloadRequestPackageSnapshot> packages)
        {
            var predefinedFiltersWithAllValues = new List<IDownloadRequestPredefinedFilterSnapshot>();
            foreach (var package in packages)
                predefinedFiltersWithAllValues.AddRange(SearchPredefinedFiltersToDownload(package));

            return predefinedFiltersWithAllValues;
        }

        private static IEnumerable<IDownloadRequestPredefinedFilterSnapshot> SearchPredefinedFiltersToDownload(IDownloadRequestPackageSnapshot package)
        {
            var predefinedFiltersWithAllValues = new List<IDownloadRequestPredefinedFilterSnapshot>();

            for (var filterIndex = 0; filterIndex < package.Filters.Count; filterIndex++)
            {
                var filter = package.Filters[filterIndex];
                // The cast relies on every filter of type Predefined implementing the predefined
                // filter snapshot interface; otherwise it throws InvalidCastException.
                if (filter.FilterType == PackageDataStructures.EFilterType.Predefined)
                {
                    var predefinedFilter = (IDownloadRequestPredefinedFilterSnapshot)filter;
                    // Only filters with All settings are collected; filters with any other
                    // settings type are skipped.
                    if (predefinedFilter.Settings.SettingsType == EPredefinedFilterSettings.All)
                        predefinedFiltersWithAllValues.Add(predefinedFilter);
                }
            }

            return predefinedFiltersWithAllValues;
        }

        public static void UpdatePredefinedFilters(IDownloadRequest downloadRequest, IEnumerable<Tuple<IPredefinedInputFilterValuesResultSnapshot, List<Guid>>> predefinedInputFilterValues)
        {
            foreach (var filterValues in predefinedInputFilterValues)
            {
                var filterResult = filterValues.Item1;
                var filterObjectIds = filterValues.Item2;
                var predefinedFilters = FindPredefinedFiltersForValuesUpdate(downloadRequest.Packages, filterObjectIds);
                foreach (var filter in predefinedFilters)
                {
                    // The new discrete settings keep the old settings' ObjectId, so the settings
                    // object's identity is kept while its values are replaced.
                    var updatedPredefinedFilterSettings = DownloadRequestFactory.PredefinedFilterDiscreteSettings(filter.Settings.ObjectId);
                    // FilterValues must actually be an IList<string> at run time, or this cast
                    // throws InvalidCastException.
                    updatedPredefinedFilterSettings.Add((IList<string>)filterResult.FilterValues);
                    filter.Settings = updatedPredefinedFilterSettings;
                }
            }
        }

        /// <summary>
        /// This is a lazy iterator, so each filter is tested only when the caller reaches it. A
        /// Settings replacement made by the caller is therefore already visible to later checks,
        /// including checks for later tuples.
        /// </summary>
        private static IEnumerable<IDownloadRequestPredefinedFilter> FindPredefinedFiltersForValuesUpdate(IEnumerable<IDownloadRequestPackage> packages, ICollection<Guid> filterObjectIds)
        {
            foreach (var package in packages)
            {
                foreach (var filter in package.Filters)
                {
                    if (filter.FilterType == PackageDataStructures.EFilterType.Predefined)
                    {
                        var predefinedFilter = (IDownloadRequestPredefinedFilter)filter;
                        if (predefinedFilter.Settings.SettingsType == EPredefinedFilterSettings.All)
                        {
                            // Filters are matched by their own ObjectId, which are the same ids
                            // that GetFilterTemplatesToDownload gathered per template.
                            if (filterObjectIds.Contains(predefinedFilter.ObjectId))
                                yield return predefinedFilter;
                        }
                    }
                }
            }
        }
    }
}
