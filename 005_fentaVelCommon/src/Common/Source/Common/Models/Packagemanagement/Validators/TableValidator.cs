/*
 * Checks a table definition and throws an ExporterException at the first rule it breaks. Validate
 * runs the shared data-structure check first and then requires at least one field. Next it asks
 * each filter association and each dependency to validate itself. Last come four cross-checks that
 * compare those children with each other and with the table's field list. Because each step
 * throws, this order decides which error code a table with several faults reports.
 */
namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using System.Linq;
    using Exceptions;
    using Interfaces;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="ITable" />
    /// </summary>
    public static class TableValidator
    {
        /// <summary>
        ///     Validates the <see cref="ITable" />
        /// </summary>
        /// <param name="table">The table to validate.</param>
        /// <exception cref="ExporterException">Thrown if table is not valid.</exception>
        public static void Validate(ITable table)
        {
            // Runs before the table-specific rules, so a table failing the shared structural
            // checks never reaches the checks below.
            TableDataStructureValidator.Validate(table);

            ValidateAtLeastOneFieldPresent(table);

            foreach (IFilterAssociation filterAssociation in table.FilterAssociations)
            {
                filterAssociation.Validate();
            }

            foreach (IDependency dependency in table.Dependencies)
            {
                dependency.Validate();
            }

            ValidateDependencyNameIgnoreCaseUniqueWithinTable(table);
            ValidateMappedFieldInFilterAssociationMustBeInTable(table);
            ValidateFilterMappingMustOnlyBeUsedOncePerField(table);
            ValidateDependencyFieldMustBeInTableFields(table);
        }

        private static void ValidateAtLeastOneFieldPresent(ITable table)
        {
            // An empty field list fails here, before the later checks look up mappings and
            // dependency fields in table.Fields.
            if (table.Fields.Count == 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.TableNoFields, table.ObjectId);
            }
        }

        private static void ValidateDependencyNameIgnoreCaseUniqueWithinTable(ITable table)
        {
            // Compares every ordered pair (i, j) with i different from j, so a duplicate is caught
            // when i reaches the earlier of the two, and that dependency's id is listed first.
            // Names are upper-cased with the invariant culture, so "Orders" and "ORDERS" collide.
            for (int i = 0; i < table.Dependencies.Count; i++)
            {
                IDependency dependency = table.Dependencies[i];
                var dependencyNameIgnoreCase = dependency.Name.ToUpperInvariant();
                for (int j = 0; j < table.Dependencies.Count; j++)
                {
                    if (i != j)
                    {
                        IDependency otherDependency = table.Dependencies[j];
                        if (dependencyNameIgnoreCase.Equals(otherDependency.Name.ToUpperInvariant()))
                        {
                            throw new ExporterException(true, ExceptionErrorCodes.TableDependencyNameNotUnique, new[] { dependency.ObjectId, otherDependency.ObjectId, table.ObjectId });
                        }
                    }
                }
            }
        }

        private static void ValidateMappedFieldInFilterAssociationMustBeInTable(ITable table)
        {
            foreach (IFilterAssociation filterAssociation in table.FilterAssociations)
            {
                // A mapping of exactly "ISEXPRESSION" skips the field lookup, and every other
                // mapping must appear in table.Fields. The marker comparison is ordinal and
                // case-sensitive, unlike the upper-cased duplicate check below.
                if (!filterAssociation.FieldMapping.Equals("ISEXPRESSION") && !table.Fields.Contains(filterAssociation.FieldMapping))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.TableFieldInFilterAssociationNotPresent, new[] { filterAssociation.ObjectId, table.ObjectId });
                }
            }
        }

        private static void ValidateFilterMappingMustOnlyBeUsedOncePerField(ITable table)
        {
            // Uses the same pairwise, upper-cased comparison as the dependency-name check, so
            // mappings "Amount" and "amount" are rejected together. The "ISEXPRESSION" marker is
            // compared here too, so at most one association per table can use it.
            for (int i = 0; i < table.FilterAssociations.Count; i++)
            {
                IFilterAssociation filterAssociation = table.FilterAssociations[i];
                var fieldMappingIgnoreCase = filterAssociation.FieldMapping.ToUpperInvariant();
                for (int j = 0; j < table.FilterAssociations.Count; j++)
                {
                    if (i != j)
                    {
                        IFilterAssociation otherFilterAssociation = table.FilterAssociations[j];
                        if (fieldMappingIgnoreCase.Equals(otherFilterAssociation.FieldMapping.ToUpperInvariant()))
                        {
                            throw new ExporterException(true, ExceptionErrorCodes.TableFieldInFilterMappingUsedMoreThanOnce, new[] { filterAssociation.ObjectId, otherFilterAssociation.ObjectId, table.ObjectId });
                        }
                    }
                }
            }
        }

        private static void ValidateDependencyFieldMustBeInTableFields(ITable table)
        {
            // Flattens the fields of every dependency into one sequence. The first field name
            // missing from table.Fields throws, reporting that dependency field's id and the table
            // id.
            foreach (IDependencyField dependencyField in table.Dependencies.SelectMany(x => x.DependencyFields))
            {
                if (!table.Fields.Contains(dependencyField.DependencyFieldName))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.TableDependencyFieldNotPresent, new[] { dependencyField.ObjectId, table.ObjectId });
                }
            }
        }
    }
}
