/*
 * Checks a dependency association and throws ExporterException, carrying an error code and the ids
 * involved, at the first broken rule. The order is fixed: the linked table must exist and be
 * valid, and at least one field association must exist. Each field association must then pass its
 * own validation, their field names must be distinct, and every name must be a field of the linked
 * table.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    public static class DependencyAssociationValidator
    {
        public static void Validate(IDependencyAssociation dependencyAssociation)
        {
            // The null check comes first because the final step reads Table.Fields and would
            // otherwise dereference null.
            ValidateTableNotNull(dependencyAssociation);
            ValidateMustHaveAtLeastOneDependcyFieldAssociation(dependencyAssociation);
            ValidateFieldAssociations(dependencyAssociation);
            ValidateFieldNamesOfDependencyFieldsMustBeUnique(dependencyAssociation);
            ValidateAllDependencyFieldAssociationsMustBeInTable(dependencyAssociation);
        }

        private static void ValidateTableNotNull(IDependencyAssociation dependencyAssociation)
        {
            if (dependencyAssociation.Table == null)
                throw new ExporterException(true, ExceptionErrorCodes.DependencyAssociationTableNull, dependencyAssociation.ObjectId);
            
            // The linked table is fully validated here, so an error in the table surfaces while
            // the association is being validated.
            dependencyAssociation.Table.Validate();
        }

        private static void ValidateMustHaveAtLeastOneDependcyFieldAssociation(IDependencyAssociation dependencyAssociation)
        {
            // An empty list is rejected here, because the per-item and uniqueness loops would pass
            // vacuously on it.
            if (dependencyAssociation.DependencyFieldAssociations.Count == 0)
                throw new ExporterException(true, ExceptionErrorCodes.DependencyAssociationNoFieldAssociation, dependencyAssociation.ObjectId);
        }

        private static void ValidateFieldAssociations(IDependencyAssociation dependencyAssociation)
        {
            foreach (IDependencyFieldAssociation fieldAssociation in dependencyAssociation.DependencyFieldAssociations)
            {
                fieldAssociation.Validate();
            }
        }

        private static void ValidateFieldNamesOfDependencyFieldsMustBeUnique(IDependencyAssociation dependencyAssociation)
        {
            // Compares every ordered pair of distinct positions, so the work grows with the square
            // of the count. For example, names A, B, A match at i=0 and ii=2, and the exception
            // carries the ObjectIds of the first and third associations.
            for (int i = 0; i < dependencyAssociation.DependencyFieldAssociations.Count; i++)
            {
                IDependencyFieldAssociation dependencyField1 = dependencyAssociation.DependencyFieldAssociations[i];

                for (int ii = 0; ii < dependencyAssociation.DependencyFieldAssociations.Count; ii++)
                {
                    if (i != ii)
                    {
                        IDependencyFieldAssociation dependencyField2 = dependencyAssociation.DependencyFieldAssociations[ii];
                        if (dependencyField1.FieldName.Equals(dependencyField2.FieldName))
                            throw new ExporterException(true, ExceptionErrorCodes.DependencyAssociationDependencyFieldNameNotUnique, new[] { dependencyField1.ObjectId, dependencyField2.ObjectId });
                    }
                }
            }
        }

        private static void ValidateAllDependencyFieldAssociationsMustBeInTable(IDependencyAssociation dependencyAssociation)
        {
            ReadOnlyCollection<string> tableFields = dependencyAssociation.Table.Fields;

            foreach (IDependencyFieldAssociation dependencyFieldAssociation in dependencyAssociation.DependencyFieldAssociations)
            {
                // Contains performs an exact, case-sensitive string match against the table's
                // field names.
                if (!tableFields.Contains(dependencyFieldAssociation.FieldName))
                    throw new ExporterException(true, ExceptionErrorCodes.DependencyAssociationDependencyFieldNameNotInTable, new[] { dependencyFieldAssociation.ObjectId, dependencyAssociation.Table.ObjectId });
            }
        }
    }
}
