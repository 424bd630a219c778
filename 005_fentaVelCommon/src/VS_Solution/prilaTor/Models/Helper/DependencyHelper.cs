/*
 * Finds how a given table hangs off a parent table. It walks the packages in order, and in each
 * one it goes through AllTablesWithDepdencies, each table's dependencies and each dependency's
 * associations. It stops at the first association whose Table equals the requested table. That
 * match is packed into a fresh mutable settings object from DownloadRequestFactory, holding the
 * parent table, dependency and association, and returned as its immutable snapshot; no match
 * yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;

namespace fentaVel.Common.Models.Helper
{
    public static class DependencyHelper
    {
        public static IDownloadRequestDependentTableDependencySettingsSnapshot GetDependentTableDependencySettings(IEnumerable<IDownloadRequestPackageSnapshot> packages, IDownloadRequestTableSnapshot table)
        {
            if (packages == null)
                throw new ArgumentException(nameof(packages));
            if (table == null)
                throw new ArgumentException(nameof(table));

            foreach (var parentTable in packages.SelectMany(x => x.AllTablesWithDepdencies))
            {
                foreach (var dependency in parentTable.Dependencies)
                {
                    foreach (var dependencyAssociation in dependency.DependencyAssociations)
                    {
                        // The match uses the table's Equals. When a table is associated under
                        // several parents, only the first one in walk order is returned.
                        if (dependencyAssociation.Table.Equals(table))
                        {
                            var result = DownloadRequestFactory.DownloadRequestDependentTableDependencySettings();
                            result.ParentTable = parentTable;
                            result.Dependency = dependency;
                            result.DependencyAssociation = dependencyAssociation;
                            return result.ToImmutable();
                        }
                    }
                }
            }
            return null;
        }

        public static IDownloadRequestDependentTableDependencySettingsSnapshot GetDependentTableDependencySettings(IDownloadRequestPackageSnapshot package, IDownloadRequestTableSnapshot table)
        {
            // Wraps the single package in a one-element list and reuses the search above.
            return GetDependentTableDependencySettings(new List<IDownloadRequestPackageSnapshot>() { package }, table);
        }
    }
}
