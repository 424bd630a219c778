/*
 * Flattens the table trees of packages into read-only lists. Each AllTablesAsFlatCollection
 * overload takes the top-level tables in order. After each one it recursively appends every table
 * reached through its dependencies' associations, which gives a depth-first pre-order list. The
 * four overloads do this for client packages, client snapshots, download-request packages and
 * their snapshots. AllTablesWithDependencies keeps only tables that own at least one dependency,
 * and GetPackageOfTable finds which package contains a table.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.Models.Helper
{
    public static class PackageHelper
    {
        #region Client Side

        public static ReadOnlyCollection<ITable> AllTablesAsFlatCollection(IPackage package)
        {
            var allTables = new List<ITable>();

            foreach (var table in package.Tables)
            {
                allTables.Add(table);
                // Example: A depends on B and C, and B depends on D; the result is [A, B, D, C]. A
                // table reached through several associations is added once per path.
                AddChildTablesToList(table, ref allTables);
            }

            return new ReadOnlyCollection<ITable>(allTables);
        }

        /// <summary>
        /// The recursion keeps no visited set, so it assumes the dependency graph has no cycles; a
        /// cycle would recurse until the stack overflows.
        /// </summary>
        private static void AddChildTablesToList(ITable parentTable, ref List<ITable> allTables)
        {
            foreach (var dependency in parentTable.Dependencies)
            {
                foreach (var dependencyAssociation in dependency.DependencyAssociations)
                {
                    allTables.Add(dependencyAssociation.Table);
                    AddChildTablesToList(dependencyAssociation.Table, ref allTables);
                }
            }
        }

        public static ReadOnlyCollection<ITableSnapshot> AllTablesAsFlatCollection(IPackageSnapshot package)
        {
            var allTables = new List<ITableSnapshot>();

            foreach (var table in package.Tables)
            {
                allTables.Add(table);
                AddChildTablesToList(table, ref allTables);
            }

            return new ReadOnlyCollection<ITableSnapshot>(allTables);
        }

        private static void AddChildTablesToList(ITableSnapshot parentTable, ref List<ITableSnapshot> allTables)
        {
            foreach (var dependency in parentTable.Dependencies)
            {
                foreach (var dependencyAssociation in dependency.DependencyAssociations)
                {
                    allTables.Add(dependencyAssociation.Table);
                    AddChildTablesToList(dependencyAssociation.Table, ref allTables);
                }
            }
        }

        #endregion

        #region Service Side

        /// <summary>
        /// The service-side overloads walk download-request tables in the same order as the
        /// client-side ones above.
        /// </summary>
        public static ReadOnlyCollection<IDownloadRequestTable> AllTablesAsFlatCollection(IDownloadRequestPackage package)
        {
            var allTables = new List<IDownloadRequestTable>();

            foreach (var table in package.Tables)
            {
                allTables.Add(table);
                AddChildTablesToList(table, ref allTables);
            }

            return new ReadOnlyCollection<IDownloadRequestTable>(allTables);
        }

        private static void AddChildTablesToList(IDownloadRequestTable parentTable, ref List<IDownloadRequestTable> allTables)
        {
            foreach (var dependency in parentTable.Dependencies)
            {
                foreach (var dependencyAssociation in dependency.DependencyAssociations)
                {
                    allTables.Add(dependencyAssociation.Table);
                    AddChildTablesToList(dependencyAssociation.Table, ref allTables);
                }
            }
        }

        public static ReadOnlyCollection<IDownloadRequestTableSnapshot> AllTablesAsFlatCollection(IDownloadRequestPackageSnapshot package)
        {
            var allTables = new List<IDownloadRequestTableSnapshot>();

            foreach (var table in package.Tables)
            {
                allTables.Add(table);
                AddChildTablesToList(table, ref allTables);
            }

            return new ReadOnlyCollection<IDownloadRequestTableSnapshot>(allTables);
        }

        private static void AddChildTablesToList(IDownloadRequestTableSnapshot parentTable, ref List<IDownloadRequestTableSnapshot> allTables)
        {
            foreach (var dependency in parentTable.Dependencies)
            {
                foreach (var dependencyAssociation in dependency.DependencyAssociations)
                {
                    allTables.Add(dependencyAssociation.Table);
                    AddChildTablesToList(dependencyAssociation.Table, ref allTables);
                }
            }
        }

        public static ReadOnlyCollection<IDownloadRequestTableSnapshot> AllTablesWithDependencies(IDownloadRequestPackageSnapshot package)
        {
            var allTablesWithDependencies = new List<IDownloadRequestTableSnapshot>();

            foreach (var table in package.Tables)
            {
                // A top-level table without dependencies is skipped outright. Since it has no
                // associations, no tables below it are lost.
                if (table.Dependencies.Count != 0)
                {
                    allTablesWithDependencies.Add(table);
                    AddChildTablesWithDependenciesToList(table, ref allTablesWithDependencies);
                }
            }

            return new ReadOnlyCollection<IDownloadRequestTableSnapshot>(allTablesWithDependencies);
        }

        /// <summary>
        /// Example: A depends on B and C, B depends on D, and C and D have none; the result is [A,
        /// B]. A child is skipped only when it has no dependencies, and such a child has nothing
        /// further to descend into.
        /// </summary>
        private static void AddChildTablesWithDependenciesToList(IDownloadRequestTableSnapshot parentTable, ref List<IDownloadRequestTableSnapshot> allTablesWithDependencies)
        {
            foreach (var dependency in parentTable.Dependencies)
            {
                foreach (var dependencyAssociation in dependency.DependencyAssociations)
                {
                    // A table that has dependencies but no associations is still included.
                    if (dependencyAssociation.Table.Dependencies.Count != 0)
                    {
                        allTablesWithDependencies.Add(dependencyAssociation.Table);
                        AddChildTablesWithDependenciesToList(dependencyAssociation.Table, ref allTablesWithDependencies);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first package, in enumeration order, whose HasObjectWithObjectId reports the
        /// table's ObjectId, or null when no package does. The lookup is by id, not by reference.
        /// </summary>
        public static IDownloadRequestPackageSnapshot GetPackageOfTable(IEnumerable<IDownloadRequestPackageSnapshot> packages, IDownloadRequestTableSnapshot table)
        {
            foreach (var package in packages)
            {
                if (package.HasObjectWithObjectId(table.ObjectId))
                    return package;
            }

            return null;
        }
        #endregion
    }
}
