/*
 * Checks an IPackage and throws an ExporterException carrying a specific error code at the first
 * rule it breaks. Validate runs the data-structure check, requires at least one table, and lets
 * each filter and each table validate itself. It then checks package-wide rules that single items
 * cannot see: every filter association points at a defined filter, filter names are unique
 * ignoring case, and table aliases are unique. Those package-wide checks walk
 * AllTablesAsFlatCollection, while the table-count check looks only at Tables.
 */
namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using System;
    using System.Linq;
    using Exceptions;
    using Interfaces;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IPackage" />
    /// </summary>
    public static class PackageValidator
    {
        /// <summary>
        ///     Validates the <see cref="IPackage" />
        /// </summary>
        /// <param name="obj">The package to validate.</param>
        /// <exception cref="ExporterException">Thrown if package is not valid.</exception>
        public static void Validate(IPackage obj)
        {
            PackageDataStructureValidator.Validate(obj);
            // Runs before the loops, so a package with zero tables fails with PackageNoTable even
            // if its filters are also invalid.
            ValidateAtLeastOneTablePresent(obj);
            foreach (IFilter filter in obj.Filters)
            {
                filter.Validate();
            }

            foreach (ITable table in obj.Tables)
            {
                table.Validate();
            }

            // These cross-item checks run only after every filter and table has passed its own
            // Validate.
            ValidateFiltersInFilterAssociationsAreDefined(obj);
            ValidateFilterNameIgnoreCaseUnique(obj);
            ValidateTableAliasesUnique(obj);
        }

        private static void ValidateAtLeastOneTablePresent(IPackage package)
        {
            if (package.Tables.Count == 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.PackageNoTable, package.ObjectId);
            }
        }

        /// <exception cref="ExporterException">
        ///     Thrown if a filter is referenced in a table that is not defined in the
        ///     package.
        /// </exception>
        private static void ValidateFiltersInFilterAssociationsAreDefined(IPackage package)
        {
            var filterObjectIds = package.Filters.Select(x => x.ObjectId).ToList();
            // Only the first association, in collection order, whose FilterReference is not a
            // package filter's ObjectId is reported. With filters {F1, F2} and an association
            // referencing F3, the exception carries that association's ObjectId.
            var filterAssociationInWrongTable =
                package.AllTablesAsFlatCollection().SelectMany(x => x.FilterAssociations).FirstOrDefault(x => !filterObjectIds.Contains(x.FilterReference));
            if (filterAssociationInWrongTable != null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.PackageNoFilterForFilterAssociation, filterAssociationInWrongTable.ObjectId);
            }
        }

        /// <exception cref="ExporterException">Thrown if the names of the filters are not unique.</exception>
        private static void ValidateFilterNameIgnoreCaseUnique(IPackage package)
        {
            for (int i = 0; i < package.Filters.Count; i++)
            {
                IFilter filter = package.Filters[i];
                // Names are compared after ToUpperInvariant, so "Sales" and "SALES" clash. The
                // exception reports both filters' ObjectIds for the first pair found.
                var filterNameIgnoreCase = filter.Name.ToUpperInvariant();
                for (int j = 0; j < package.Filters.Count; j++)
                {
                    if (i != j)
                    {
                        IFilter otherFilter = package.Filters[j];
                        if (filterNameIgnoreCase.Equals(otherFilter.Name.ToUpperInvariant()))
                        {
                            throw new ExporterException(true, ExceptionErrorCodes.PackageFilterNameNotUnique, new[] { filter.ObjectId, otherFilter.ObjectId });
                        }
                    }
                }
            }
        }

        /// <exception cref="ExporterException">Thrown if aliases of tables are not unique.</exception>
        private static void ValidateTableAliasesUnique(IPackage package)
        {
            var tables = package.AllTablesAsFlatCollection();
            for (int i = 0; i < tables.Count; i++)
            {
                ITable table = tables[i];
                for (int j = 0; j < tables.Count; j++)
                {
                    if (i != j)
                    {
                        ITable otherTable = tables[j];
                        // Unlike filter names, aliases are compared with plain Equals and no case
                        // folding. The comparison covers every table in the flattened collection.
                        if (table.Alias.Equals(otherTable.Alias))
                        {
                            throw new ExporterException(true, ExceptionErrorCodes.PackageTableAliasNotUnique, new[] { table.ObjectId, otherTable.ObjectId });
                        }
                    }
                }
            }
        }
    }
}
